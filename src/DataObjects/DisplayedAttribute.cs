/*
 * Represents one entry in a displayed attributes list: an attribute id, an editable name that
 * raises PropertyChanged when set, and its own remove command that passes this instance to
 * AttributeViewModel.RemoveAttributeFromAttributesList.
 */
using System.ComponentModel;
using System.Windows.Input;
using Selmevex.Core.Framework.DynamicObjectModel;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class DisplayedAttribute : INotifyPropertyChanged
    {
        private string name;
        private readonly ICommand removeAttributeFromAttributesListCommand;
        private readonly DynamicAttributeId attributeId;
        private PropertyChangedEventHandler propertyChanged;

        public DisplayedAttribute(DynamicAttributeId attributeId, string attributeName, AttributeViewModel viewModel)
        {
            this.attributeId = attributeId;
            name = attributeName;
            // Each instance builds its own command bound to itself, so a row's button needs no
            // command parameter.
            removeAttributeFromAttributesListCommand = new RemoveAttributeFromAttributesListCommand(viewModel, this);
        }

        public string Name
        {
            get 
            {
                return name;
            }
            set
            {
                // Raises on every assignment, even if the name is unchanged.
                name = value;
                OnPropertyChanged("Name");
            }
        }

        public ICommand RemoveAttributeFromAttributesListCommand
        {  
            get 
            {
                return removeAttributeFromAttributesListCommand;
            }
        }

        public DynamicAttributeId AttributeId
        {
            get
            {
                return attributeId;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public override int GetHashCode()
        {
            // Hashes by id alone while Equals also compares names, so equal objects always share a
            // hash; renaming an entry keeps its hash but can make it unequal to a copy under the
            // old name.
            return AttributeId.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as DisplayedAttribute;
            if (other == null)
                return false;
            return AttributeId == other.AttributeId && name == other.name;
        }
    }
}
