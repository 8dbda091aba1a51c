/*
 * Binds one DisplayedAttribute to its view model as a WPF command: Execute ignores its parameter
 * and asks AttributeViewModel.RemoveAttributeFromAttributesList to drop the attribute captured at
 * construction, and CanExecute always returns true.
 */
using System;
using System.Windows.Input;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class RemoveAttributeFromAttributesListCommand : ICommand
    {
        private readonly AttributeViewModel attributeViewModel;
        private readonly DisplayedAttribute attribute;

        public RemoveAttributeFromAttributesListCommand(AttributeViewModel attributeViewModel, DisplayedAttribute displayedAttribute)
        {
            this.attributeViewModel = attributeViewModel;
            attribute = displayedAttribute;

            CanExecuteChanged?.Invoke(null, null);
        }

        public void Execute(object parameter)
        {
            // The captured row, not the parameter, decides what is removed.
            attributeViewModel.RemoveAttributeFromAttributesList(attribute);
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;
    }
}
