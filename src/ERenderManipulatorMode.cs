/*
 * The camera manipulation modes used by the renderer, plus marquee selection.
 */
namespace Selmevex.Core.Component.UI.Interfaces
{
    public enum ERenderManipulatorMode
    {
        None,
        PanCamera,
        RotateCamera,
        DollyCamera,
        Marquee
    }
}
