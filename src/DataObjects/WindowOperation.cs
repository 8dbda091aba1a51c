/*
 * A two-valued operation telling whether a window is hidden or shown.
 */
namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public enum WindowOperation { Hide, Show}
}
