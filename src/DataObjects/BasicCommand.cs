/*
 * Base for commands whose enabled state subclasses push: CanExecute returns false until
 * SetCanExecute(true) is called, and CanExecuteChanged fires only when the stored flag actually
 * changes.
 */
using System;
using System.Windows.Input;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public abstract class BasicCommand : ICommand
    {
        private bool canExecute;
        public abstract void Execute(object parameter);

        public event EventHandler CanExecuteChanged;
        protected void SetCanExecute(bool value)
        {
			if(this.canExecute != value)
			{
				this.canExecute = value;
				
				if(this.CanExecuteChanged != null)
				{
					this.CanExecuteChanged(this, new EventArgs());
				}
			}
        }

        public bool CanExecute(object parameter)
        {
            return canExecute;
        }
    }
}
