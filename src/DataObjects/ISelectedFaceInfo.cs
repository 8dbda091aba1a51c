/*
 * Read-only face counts for one named part: current, removed and selected faces.
 */
namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public interface ISelectedFaceInfo
    {
        string PartName { get; }

        int CurrentFaceCount { get; }
        int RemovedFaceCount { get; }
        int SelectedFaceCount { get; }
    }
}
