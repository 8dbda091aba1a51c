/*
 * Contract for a titled options dialog that edits a bound data source.
 */
namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public interface IOptionsView
    {
        bool OkToApplyChanges { get; }
        object DataSource { get; set; }
        string Title { get; set; }
        void GetUserInput();
    }
}
