/*
 * Handles keyboard events on behalf of a particular view.
 */
using System.Windows.Forms;

namespace Selmevex.Core.Component.UI.Interfaces
{
    public interface IKeyHandler
    {
        void HandleKeys(SelmevexViewId viewId, KeyEventArgs e);
    }
}
