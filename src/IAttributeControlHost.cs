/*
 * The contract for a view that hosts attribute view models. It tracks which view model is active
 * and signals when that changes, shows or hides views by object type id, and binds an apply
 * command.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Threading;

namespace Selmevex.Core.Component.UI.Interfaces
{
    public interface IAttributeControlHost
    {
        bool SupportsClearAction { get; }
        AttributeViewModel ActiveAttributeViewModel { get; set; }
        event EventHandler<EventArgs> ActiveAttributeViewChanged;
        /// <summary>
        /// This exposes the host's WPF dispatcher, which callers can use to run work on the thread
        /// that owns the host's controls.
        /// </summary>
        Dispatcher Dispatcher { get; }
        IEnumerable<AttributeViewModel> GetViewModels();
        IEnumerable<AttributeViewModel> GetVisibleViewModels();
        void AddViewModel(AttributeViewModel viewModel);
        void GetUserInput();
        void HideShowView(Guid objectTypeId, bool show);
        void BindApplyButton(ICommand command);
        void Close();
    }
}
