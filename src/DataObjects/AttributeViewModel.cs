/*
 * Backs an attribute editing screen for one object type, identified by a Guid and a display name.
 * It holds three kinds of state: the rows of the editor grid, the list of attributes marked for
 * deletion, and the selection and text-box values. Commands and callbacks are assigned from
 * outside, except the add-to-delete-list command, which is built here with this instance as its
 * owner. The lookup helpers find a grid row by field name. FireAttributeModified passes changes to
 * anyone who subscribes to AttributeModified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class AttributeViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// These lists are readonly, so bindings always see the same instances. Their contents
        /// change only through BindingList, which raises ListChanged.
        /// </summary>
        private readonly BindingList<string> _deleteAttributeActionTypes = new BindingList<string>();
        private readonly BindingList<DisplayedAttribute> _deleteList = new BindingList<DisplayedAttribute>();
        private DisplayedAttribute _selectedAttribute;
        private string _selectedDeleteAttributesActionType;
        private string _editableAttributeName;
        private string _addToListText;
        private ICommand _attributeSelectedCommand;
        private bool _needsUpdate;
        private readonly BindingList<AttributeEditorRow> _editorRows = new BindingList<AttributeEditorRow>();
        private ICommand _clearAllChangesCommand;
        private ICommand _acceptChangesCommand;
        private ICommand _closeCommand;
        private readonly ICommand _addToDeleteListCommand;
        private ICommand _allowTypingCommand;
        private readonly Guid _objectTypeId;
        private readonly string _objectTypeDisplayName;
        private Action<DisplayedAttribute> _removeAttribute;
        private Action _addToDeleteList;
        private int _gridTopScrollIndex;
        private Action _preserveScrollInfo;
        private string _allowTypingForFieldName;

        public AttributeViewModel( Guid objectTypeId, string objectTypeDisplayName )
        {
            _objectTypeId = objectTypeId;
            _objectTypeDisplayName = objectTypeDisplayName;

            // Built once and passed this view model, so the getter below always returns the same
            // command object.
            _addToDeleteListCommand = new AddToDeleteListCommand( this );
        }

        public ICommand AddToDeleteListCommand => _addToDeleteListCommand;

        public ICommand AllowTypingCommand
        {
            get => _allowTypingCommand;
            // Assigning this raises no PropertyChanged, so it must be set before the view binds to
            // it.
            set => _allowTypingCommand = value;
        }

        public Guid ObjectTypeId => _objectTypeId;

        public string ObjectTypeDisplayName => _objectTypeDisplayName;

        public DisplayedAttribute SelectedAttribute
        {
            get => _selectedAttribute;
            set
            {
                // Like most setters here, this raises PropertyChanged even when the same value is
                // assigned again.
                _selectedAttribute = value;
                OnPropertyChanged( "SelectedAttribute" );
            }
        }

        /// <summary>
        /// The editable text box value for modifying an attribute name
        /// </summary>
        public string EditableAttributeName
        {
            get => _editableAttributeName;
            set
            {
                _editableAttributeName = value;
                OnPropertyChanged( "EditableAttributeName" );
            }
        }

        /// <summary>
        /// The text box value for building an attribute name to add to the list
        /// </summary>
        public string AddToListText
        {
            get => _addToListText;
            set
            {
                _addToListText = value;
                OnPropertyChanged( "AddToListText" );
            }
        }

        /// <summary>
        /// The Currently Selected Attribute "Actions"
        /// </summary>
        public string SelectedDeleteAttributesActionType
        {
            get => _selectedDeleteAttributesActionType;
            set
            {
                _selectedDeleteAttributesActionType = value;
                OnPropertyChanged( "SelectedDeleteAttributesActionType" );
            }
        }

        /// <summary>
        /// The list of possible attribute actions
        /// </summary>
        public BindingList<string> DeleteAttributesActionTypes => _deleteAttributeActionTypes;

        /// <summary>
        /// The list of attributes selected for deletion
        /// </summary>
        public BindingList<DisplayedAttribute> DeleteList => _deleteList;
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged( string name )
        {
            var handler = PropertyChanged;
            if ( handler != null )
            {
                handler( this, new PropertyChangedEventArgs( name ) );
            }
        }

        #endregion

        /// <summary>
        /// Callback to remove an attribute from the list
        /// </summary>
        public Action<DisplayedAttribute> RemoveAttributeFromAttributesList
        {
            get => _removeAttribute;
            // Callback slots like this one raise no change notification, and they stay null until
            // a caller assigns them.
            set => _removeAttribute = value;
        }

        /// <summary>
        /// Callback to add the attribute to the delete list
        /// </summary>
        public Action AddToDeleteList
        {
            get => _addToDeleteList;
            set => _addToDeleteList = value;
        }

        /// <summary>
        /// When the user clicks on the list of items available to delete,
        /// SelectedAttributesCommand gets fired
        /// </summary>
        public ICommand AttributeSelectedCommand
        {
            get => _attributeSelectedCommand;
            set
            {
                _attributeSelectedCommand = value;
                OnPropertyChanged( "AttributeSelectedCommand" );
            }
        }

        public bool NeedsUpdate
        {
            get => _needsUpdate;
            set
            {
                _needsUpdate = value;
                OnPropertyChanged( "NeedsUpdate" );
            }
        }

        public BindingList<AttributeEditorRow> EditorRows => _editorRows;

        public ICommand ClearAllChangesCommand
        {
            get => _clearAllChangesCommand;
            set
            {
                _clearAllChangesCommand = value;
                OnPropertyChanged( "ClearAllChangesCommand" );
            }
        }

        public ICommand AcceptChangesCommand
        {
            get => _acceptChangesCommand;
            set
            {
                _acceptChangesCommand = value;
                OnPropertyChanged( "AcceptChangesCommand" );
            }
        }

        public ICommand CloseCommand
        {
            get => _closeCommand;
            set
            {
                _closeCommand = value;
                OnPropertyChanged( "CloseCommand" );
            }
        }

        public void ClearRows()
        {
            // BindingList.Clear raises a single Reset ListChanged, so a bound grid redraws all its
            // rows.
            EditorRows.Clear();
        }

        public void AddEditorRow( string categoryName, string editorRowName, string editorRowCaption, string fieldName, SelmevexSpecialEditorType editorType, bool readOnly,
                                  decimal? minValue, decimal? maxValue, Type attributeTypeDataType, bool isModified, List<object> comboBoxItems, bool isDeleted,
                                  object displayedValue, ICommand editCommand )
        {
            // Each row gets this view model as its owner and is appended at the end, so rows
            // appear in the order this method is called.
            EditorRows.Add( new AttributeEditorRow( this, categoryName, editorRowName, editorRowCaption, fieldName,
                                                    editorType, readOnly, minValue, maxValue, attributeTypeDataType, isModified, comboBoxItems, isDeleted, displayedValue, editCommand ) );
        }

        private string _selectedFieldName;

        public string SelectedFieldName
        {
            get { return _selectedFieldName; }
            set
            {
                _selectedFieldName = value;
                OnPropertyChanged( "SelectedFieldName" );
            }
        }

        /// <summary>
        /// The Zero based index of the row displayed at the top of the grid.
        /// </summary>
        public int TopDisplayedRowIndex
        {
            get { return _gridTopScrollIndex; }
            set
            {
                _gridTopScrollIndex = value;
                // Stored together with the PreserveScrollInfo callback so that a view can restore
                // its scroll position after the rows are rebuilt.
                OnPropertyChanged( "TopDisplayedRowIndex" );
            }
        }

        public Action PreserveScrollInfo
        {
            get { return _preserveScrollInfo; }
            set { _preserveScrollInfo = value; }
        }

        public string AllowTypingForFieldName
        {
            get { return _allowTypingForFieldName; }
            // A plain field with no notification; setting it does not refresh any binding.
            set { _allowTypingForFieldName = value; }
        }

        public event Action<string, object> AttributeModified;

        public void FireAttributeModified( string fieldName, object value )
        {
            // Does nothing when there are no subscribers.
            AttributeModified?.Invoke( fieldName, value );
        }

        public object GetDisplayedValue( string fieldName )
        {
            // First throws InvalidOperationException when no row has this field name. If names
            // repeat, the earliest added row wins. IsModified, IsDeleted and ModifyAttribute below
            // use the same lookup and follow the same rules.
            return EditorRows.First( d => d.FieldName == fieldName ).Value;
        }

        public bool IsModified( string fieldName )
        {
            return EditorRows.First( d => d.FieldName == fieldName ).IsModified;
        }

        public bool IsDeleted( string fieldName )
        {
            return EditorRows.First( d => d.FieldName == fieldName ).IsDeleted;
        }

        public void ModifyAttribute( string fieldName, object value )
        {
            // Writes the value onto the row that was found. Whatever follows depends on that row's
            // Value setter.
            EditorRows.First( d => d.FieldName == fieldName ).Value = value;
        }
    }
}
