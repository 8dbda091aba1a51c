using System;
using System.Windows.Input;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// Wraps an Action. Ignores the CommandManager CanExecute weirdness.
    /// </summary>
    public class DumbCommand : ICommand
    {
        /// <summary>
        /// Create a new and completely-useless-except-for-when-it's-useful command.
        /// </summary>
        /// <param name="action">The action to execute.</param>
        public DumbCommand(Action action)
        {
            // No handler can be attached while the constructor is running, so this check is always
            // false and nothing is raised.
            _action = action;
            if (CanExecuteChanged != null)
                CanExecuteChanged(null, null);
        }

        /// <summary>
        /// Executes on the underlying Action.
        /// </summary>
        /// <param name="parameter">Ignored.</param>
        public void Execute(object parameter)
        {
            // A null action throws a NullReferenceException here, not at construction.
            _action();
        }

        /// <summary>
        /// Always returns true. 
        /// </summary>
        /// <param name="parameter">Ignored.</param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            // The command is always enabled, so the parameter does not matter to CommandManager
            // requery.
            return true;
        }

        /// <summary>
        /// Raised when CanExecute() status changes. Never raised.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// The action to perform when we're executed.
        /// </summary>
        private readonly Action _action;
    }
}
