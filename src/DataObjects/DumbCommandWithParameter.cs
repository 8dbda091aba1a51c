using System;
using System.Windows.Input;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// Wraps an Action. Ignores the CommandManager CanExecute weirdness.
    /// </summary>
    public class DumbCommandWithParameter : ICommand
    {
        /// <summary>
        /// Create a new and completely-useless-except-for-when-it's-useful command.
        /// </summary>
        /// <param name="action">The action to execute.</param>
        public DumbCommandWithParameter(Action<object> action)
        {
            _action = action;
            // No handler exists yet during construction, so this never raises.
            if (CanExecuteChanged != null)
                CanExecuteChanged(null, null);
        }

        /// <summary>
        /// Executes on the underlying Action.
        /// </summary>
        /// <param name="parameter">Passed to the action.</param>
        public void Execute(object parameter)
        {
            // The command parameter is passed to the action unchanged and may be null.
            _action(parameter);
        }

        /// <summary>
        /// Always returns true. 
        /// </summary>
        /// <param name="parameter">Ignored.</param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Raised when CanExecute() status changes. Never raised.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// The action to perform when we're executed.
        /// </summary>
        private readonly Action<object> _action;
    }
}
