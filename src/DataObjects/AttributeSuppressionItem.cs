/*
 * Bindable pair of an attribute name and its suppression flag. The constructor sets both values
 * directly without raising events. Later changes raise PropertyChanged only when the value
 * differs.
 */
using System.ComponentModel;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class AttributeSuppressionItem : INotifyPropertyChanged
    {
        private string _attributeName;
        private bool _isSuppressed;
        public AttributeSuppressionItem(string attributeName, bool isSuppressed)
        {
            _attributeName = attributeName;
            _isSuppressed = isSuppressed;
        }

        public string AttributeName
        {
            get => _attributeName;
            set
            {
                if ( _attributeName == value )
                {
                    return;
                }

                _attributeName = value;
                OnPropertyChanged( "AttributeName" );
            }
        }

        public bool IsSuppressed
        {
            get => _isSuppressed;
            set
            {
                if ( _isSuppressed == value )
                {
                    return;
                }

                _isSuppressed = value;
                OnPropertyChanged( "IsSuppressed" );
            }
        }
        /// <summary>
        /// Ignores the call when no one is subscribed.
        /// </summary>
        private void OnPropertyChanged( string name )
        {
            if ( this.PropertyChanged != null )
                this.PropertyChanged( this, new PropertyChangedEventArgs( name ) );
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
