/*
 * Chooses which special in-cell editor to use for a value, with None meaning no special editor.
 */
namespace Selmevex.Core.Component.UI.Interfaces
{
    public enum SelmevexSpecialEditorType
    {
        None,
        ComboBoxWithTextEditing,
        ComboBoxWithoutTextEditing,
        Checkbox,
        TristateCheckbox,
        Ellipsis,
        Color,
        DateTime,
        FloatSpinner,
        IntSpinner,
        WordWrapText
    }
}
