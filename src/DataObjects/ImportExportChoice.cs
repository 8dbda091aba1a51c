/*
 * A two-valued choice to commit or cancel an import or export change.
 */
namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public enum ImportExportChoice { CommitChange, CancelChange }
}
