/*
 * Identifies the kind of handle being dragged while editing a note.
 */
namespace Selmevex.Core.Component.UI.Interfaces
{
    public enum EditHandleType
    {
        // Aligned with ECoreGeomEntityType.Rv__EditHandle
        NoteLeaderLineEnd,
        NoteResize
    };
}
