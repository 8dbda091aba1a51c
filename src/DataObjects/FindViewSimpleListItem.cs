/*
 * A named entry for choice lists whose identity is its display text. Equals, == and GetHashCode
 * all go by that text, and ToString returns it so list controls show it. IsEnabled is the only
 * mutable state and notifies bindings when set.
 */
using System.ComponentModel;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class FindViewSimpleListItem : INotifyPropertyChanged
    {
        #region Member variables

        private readonly string _displayText;
        private bool _isEnabled = true;
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Constructors & Finalizers

        public FindViewSimpleListItem(string displayText)
        {
            _displayText = displayText;
        }

        #endregion

        #region Properties

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                // Unlike the query-statement setters, there is no equality check, so every
                // assignment raises IsEnabled even when the value is unchanged.
                _isEnabled = value;
                FirePropertyChanged("IsEnabled");
            }
        }

        public string DisplayText
        {
            get { return _displayText; }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            return DisplayText;
        }


        public static bool operator ==(FindViewSimpleListItem a, FindViewSimpleListItem b)
        {
            // object.Equals(a, b) returns true for two nulls and false when only one is null;
            // otherwise it calls a.Equals(b). A null on either side therefore never throws.
            return Equals(a, b);
        }

        public static bool operator !=(FindViewSimpleListItem a, FindViewSimpleListItem b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires exactly the same runtime type, so a subclass item never equals a base item
            // with the same text.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((FindViewSimpleListItem)obj);
        }

        #endregion

        #region Private Methods

        private bool Equals(FindViewSimpleListItem item)
        {
            return DisplayText == item.DisplayText;
        }

        private void FirePropertyChanged(string property)
        {
            // Use ? to avoid race condition on checking subscribers
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }

        #endregion

        #region Hash Codes

        public override int GetHashCode()
        {
            return DisplayText.GetHashCode();
        }

        #endregion
    }
}
