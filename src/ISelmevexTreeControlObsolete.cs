// Defines obsolete features of the ISelmevexTreeControl interface.

namespace Selmevex.Core.Component.UI.Interfaces
{
    /// <summary>
    /// Obsolete tree control calls are split off here; BeginSort/EndSort and
    /// PauseUpdates/ResumeUpdates are meant to be called as pairs.
    /// </summary>
    public interface ISelmevexTreeControlObsolete
    {
        void BeginSort();
        void EndSort();
        void PauseUpdates();
        void ResumeUpdates();
        void AutosizeColumns();
    }
}
