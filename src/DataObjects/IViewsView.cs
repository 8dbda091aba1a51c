/*
 * Contract for a view bound to a ViewsViewModel that exposes its WPF Dispatcher.
 */
using System.Windows.Threading;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public interface IViewsView
    {
        ViewsViewModel ViewModel { get; set; }
        Dispatcher Dispatcher { get; }
    }
}
