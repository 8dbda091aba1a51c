/*
 * Wraps AttributeViewModel.AddToDeleteList as a WPF ICommand so a control can bind to it; it
 * ignores the command parameter and CanExecute always returns true.
 */
using System;
using System.Windows.Input;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class AddToDeleteListCommand : ICommand
    {
        private readonly AttributeViewModel attributeViewModel;

        public AddToDeleteListCommand(AttributeViewModel attributeViewModel)
        {
            this.attributeViewModel = attributeViewModel;

            CanExecuteChanged?.Invoke(null, null);
        }

        public void Execute(object parameter)
        {
            attributeViewModel.AddToDeleteList();
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;
    }
}
