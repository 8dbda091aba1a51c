/*
 * Bindable row for one attached file, holding its path, a remove command and an error flag. Each
 * setter raises PropertyChanged only when the value really changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class AttachedFileItem : INotifyPropertyChanged
    {
        private string _fullPath;
        private ICommand _removeCommand;
        private bool _hasError;

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged( [System.ComponentModel.Localizable( false )] string propertyName )
        {
            // The handler is copied to a local first, so a subscriber removed on another thread
            // between the null check and the call cannot cause a null invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
        }

        public string FullPath
        {
            get => _fullPath;
            set
            {
                // Strings are compared by value, so setting the same path text again raises no
                // event.
                if ( _fullPath == value )
                {
                    return;
                }

                _fullPath = value;
                OnPropertyChanged( "FullPath" );
            }
        }

        public ICommand RemoveCommand
        {
            get => _removeCommand;
            set
            {
                // Commands are compared by reference; a different command object that behaves the
                // same still raises the event.
                if ( ReferenceEquals( _removeCommand, value ) )
                {
                    return;
                }

                _removeCommand = value;
                OnPropertyChanged( "RemoveCommand" );
            }
        }

        public bool HasError
        {
            get => _hasError;
            set
            {
                if ( _hasError == value )
                {
                    return;
                }

                _hasError = value;
                OnPropertyChanged( "HasError" );
            }
        }
    }
}
