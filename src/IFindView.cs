/*
 * A find view that holds a settable FindViewModel.
 */
using System.Windows;

namespace Selmevex.Core.Component.UI.Interfaces
{
    public interface IFindView
    {
        FindViewModel ViewModel { get; set; }
    }
}
