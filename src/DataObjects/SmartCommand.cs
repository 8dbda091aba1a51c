using System;
using System.ComponentModel;
using System.Windows.Input;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// Used to implement commands with bindable CanExecute(). 
    /// </summary>
    public class SmartCommand<TViewModel> : ICommand where TViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised when CanExecute changes.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { _canExecuteChanged += value; }
            remove { _canExecuteChanged -= value; }
        }

        /// <summary>
        /// Creates a new command. When viewModel fields change, this decides whether or not our delegate CanExecute, and notifies
        /// anyone who cares when the target CanExecute value changes.
        /// </summary>
        /// <param name="viewModel">The view model to watch.</param>
        /// <param name="viewModelPropertyChangeFunc">
        /// The decision function for CanExecute, which is passed in the name of the property that just changed.
        /// </param>
        /// <param name="executeAction">The action to take when executed.</param>
        public SmartCommand(TViewModel viewModel, Func<string, bool> viewModelPropertyChangeFunc, Action<object> executeAction)
        {
            _executeAction = executeAction;

            // The view model's event keeps this command alive for as long as the view model lives,
            // and the handler is never removed.
            viewModel.PropertyChanged += 
                (s, e) =>
                    {
                        // The function is only asked when some property changes, so until the
                        // first change CanExecute stays false.
                        bool canExecute = viewModelPropertyChangeFunc(e.PropertyName);
                        _setCanExecute(canExecute);
                    };
        }

        /// <summary>
        /// Sets the CanExecute state, broadcasting a change if necessary.
        /// </summary>
        /// <param name="val">The new can execute state.</param>
        private void _setCanExecute(bool val)
        {
            // Handlers are notified only on a real transition, so repeated identical results cause
            // no requery.
            if (_canExecute == val)
                return;

            _canExecute = val;
            if (_canExecuteChanged != null)
                _canExecuteChanged(this, new EventArgs());
        }

        /// <summary>
        /// Invokes our delegate in the given context.
        /// </summary>
        /// <param name="parameter">Arbitrary data.</param>
        public void Execute(object parameter)
        {
            _executeAction(parameter);
        }

        /// <summary>
        /// Returns the CanExecute state.
        /// </summary>
        /// <param name="parameter">Arbitrary data.</param>
        /// <returns>True if we can execute.</returns>
        public bool CanExecute(object parameter)
        {
            // The stored state is returned and the parameter is ignored.
            return _canExecute;
        }

        private bool _canExecute;
        private EventHandler _canExecuteChanged;
        private readonly Action<object> _executeAction;
    }
}
