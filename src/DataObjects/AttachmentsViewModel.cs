/*
 * Bindable state for an attachments panel: the list of attached files plus browse and close
 * commands. HandleFileDrop is a plain callback slot that some other code fills to take dropped
 * file paths.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class AttachmentsViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<AttachedFileItem> _attachedFiles;
        private ICommand _browseCommand;
        private ICommand _closeCommand;

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged( [System.ComponentModel.Localizable( false )] string propertyName )
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
        }

        /// <summary>
        /// The setter raises PropertyChanged even when the same collection is assigned again.
        /// Adding or removing items is reported by the ObservableCollection itself, not by this
        /// property.
        /// </summary>
        public ObservableCollection<AttachedFileItem> AttachedFiles
        {
            get { return _attachedFiles; }
            set
            {
                _attachedFiles = value;
                OnPropertyChanged( "AttachedFiles" );
            }
        }

        public ICommand BrowseCommand
        {
            get { return _browseCommand; }
            set
            {
                _browseCommand = value;
                OnPropertyChanged( "BrowseCommand" );
            }
        }

        public ICommand CloseCommand
        {
            get { return _closeCommand; }
            set
            {
                _closeCommand = value;
                OnPropertyChanged( "CloseCommand" );
            }
        }

        /// <summary>
        /// Unlike the other members, assigning this callback raises no PropertyChanged, so bindings
        /// are not told when it is replaced.
        /// </summary>
        private Action<string[]> _handleFileDrop;

        public Action<string[]> HandleFileDrop
        {
            get { return _handleFileDrop; }
            set { _handleFileDrop = value; }
        }
    }
}
