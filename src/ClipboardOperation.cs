/*
 * Tells a clipboard action apart as either a copy or a cut.
 */
namespace Selmevex.Core.Component.UI.Interfaces
{
    public enum ClipboardOperation
    {
        Copy,
        Cut
    }    
}
