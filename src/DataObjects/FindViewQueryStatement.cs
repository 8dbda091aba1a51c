/*
 * Holds the state of one condition row in a find query: the chosen object type, relationship,
 * attribute, negation, operator and search text, plus flags that tell a bound view which inputs
 * and parentheses to show. Each settable property stores its value and raises PropertyChanged
 * under its own name only when the value changes, so data bindings follow the row. The type and
 * relationship choice lists come in from the caller, while the attribute and enumerated-value
 * lists are created empty for each row. The view model passed in is kept and exposed read-only.
 */
using System.ComponentModel;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class FindViewQueryStatement : INotifyPropertyChanged
    {
        #region Member Variables

        /// <summary>
        /// Supplied by the constructor and stored as the same reference, not copied, so changes
        /// made through the caller's list show up here.
        /// </summary>
        private readonly BindingList<FindViewSimpleListItem> _availableTypes;
        private readonly BindingList<FindViewAttribute> _availableAttributes = new BindingList<FindViewAttribute>();
        private readonly BindingList<FindViewSimpleListItem> _availableRelationships;
        /// <summary>
        /// AllowEdit false tells bound list controls not to edit entries in place; code can still
        /// add and remove values.
        /// </summary>
        private readonly BindingList<string> _availableEnumeratedValues = new BindingList<string> { AllowEdit = false };

        private readonly FindViewModel _viewModel;
        public event PropertyChangedEventHandler PropertyChanged;
        private FindViewSimpleListItem _relationship;
        private FindViewSimpleListItem _selectedObjectType;
        private bool _isFirst;
        private string _logicalOperator;
        private FindViewAttribute _attribute;
        private string _not;
        private string _queryOperator;
        private string _searchText;
        private bool _showSearchText;
        private bool _showTableColumns;
        private FindViewTableColumn _columnSpecification;
        private bool _showLeftParenthesis;
        private bool _showRightParenthesis;
        /// <summary>
        /// Independent of _attribute; setting one never updates the other.
        /// </summary>
        private string _attributeName;

        #endregion

        #region Constructors & Finalizers

        /// <summary>
        /// Only the two passed-in lists and the view model are set here. Every other property
        /// starts at its default (null or false) and raises no change event until it is first
        /// assigned a different value.
        /// </summary>
        public FindViewQueryStatement(
            FindViewModel viewModel,
            BindingList<FindViewSimpleListItem> availableTypes,
            BindingList<FindViewSimpleListItem> availableRelationships)
        {
            _viewModel = viewModel;
            _availableTypes = availableTypes;
            _availableRelationships = availableRelationships;
        }

        #endregion

        #region Properties

        public FindViewSimpleListItem Relationship
        {
            get { return _relationship; }
            set
            {
                // FindViewSimpleListItem overloads == to compare display text. Assigning a
                // different instance with the same text is therefore treated as no change and
                // raises no event.
                if (_relationship == value)
                {
                    return;
                }
                _relationship = value;
                FirePropertyChanged("Relationship");
            }
        }

        public FindViewSimpleListItem SelectedObjectType
        {
            get { return _selectedObjectType; }
            set
            {
                // As with Relationship, an item with equal display text counts as no change.
                if (_selectedObjectType == value)
                {
                    return;
                }
                _selectedObjectType = value;
                FirePropertyChanged("SelectedObjectType");
            }
        }

        public BindingList<FindViewSimpleListItem> AvailableTypes
        {
            get { return _availableTypes; }
        }

        public BindingList<FindViewSimpleListItem> AvailableRelationships
        {
            get { return _availableRelationships; }
        }

        public BindingList<FindViewAttribute> AvailableAttributes
        {
            get { return _availableAttributes; }
        }

        public BindingList<string> EnumeratedValues
        {
            get { return _availableEnumeratedValues; }
        }

        public bool ShowLeftParenthesis
        {
            get { return _showLeftParenthesis; }
            set
            {
                if (_showLeftParenthesis == value)
                {
                    return;
                }
                _showLeftParenthesis = value;
                FirePropertyChanged("ShowLeftParenthesis");
            }
        }

        public bool ShowRightParenthesis
        {
            get { return _showRightParenthesis; }
            set
            {
                if (_showRightParenthesis == value)
                {
                    return;
                }
                _showRightParenthesis = value;
                FirePropertyChanged("ShowRightParenthesis");
            }
        }

        /// <summary>
        /// Plain flag for bindings; this class does not derive it from the row's position or from
        /// other properties.
        /// </summary>
        public bool IsFirst
        {
            get { return _isFirst; }
            set
            {
                if (_isFirst == value)
                {
                    return;
                }
                _isFirst = value;
                FirePropertyChanged("IsFirst");
            }
        }

        public string LogicalOperator
        {
            get { return _logicalOperator; }
            set
            {
                // String == compares by value and ordinally, so a difference only in letter case
                // still counts as a change.
                if (_logicalOperator == value)
                {
                    return;
                }
                _logicalOperator = value;
                FirePropertyChanged("LogicalOperator");
            }
        }

        public FindViewAttribute Attribute
        {
            get
            {
                return _attribute;
            }
            set
            {
                // FindViewAttribute does not overload ==, so this compares references. A new
                // instance with the same identifier still replaces the old one and raises the
                // event, unlike the list-item properties.
                if (_attribute == value)
                {
                    return;
                }
                _attribute = value;
                FirePropertyChanged("Attribute");
            }
        }

        public string Not
        {
            get { return _not; }
            set
            {
                if (_not == value)
                {
                    return;
                }
                _not = value;
                FirePropertyChanged("Not");
            }
        }

        public string QueryOperator
        {
            get { return _queryOperator; }
            set
            {
                if (_queryOperator == value)
                {
                    return;
                }
                _queryOperator = value;
                FirePropertyChanged("QueryOperator");
            }
        }

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                // Null and the empty string are different values here, so switching between them
                // raises the event.
                if (_searchText == value)
                {
                    return;
                }
                _searchText = value;
                FirePropertyChanged("SearchText");
            }
        }

        public bool ShowSearchText
        {
            get { return _showSearchText; }
            set
            {
                if (_showSearchText == value)
                {
                    return;
                }
                _showSearchText = value;
                FirePropertyChanged("ShowSearchText");
            }
        }

        public bool ShowTableColumns
        {
            get { return _showTableColumns; }
            set
            {
                if (_showTableColumns == value)
                {
                    return;
                }
                _showTableColumns = value;
                FirePropertyChanged("ShowTableColumns");
            }
        }

        public FindViewTableColumn ColumnSpecification
        {
            get { return _columnSpecification; }
            set
            {
                // Compares references, as for Attribute, because FindViewTableColumn overrides
                // Equals but not ==.
                if (_columnSpecification == value)
                {
                    return;
                }
                _columnSpecification = value;
                FirePropertyChanged("ColumnSpecification");
            }
        }

        public string AttributeName
        {
            get { return _attributeName; }
            set
            {
                if (_attributeName == value)
                {
                    return;
                }
                _attributeName = value;
                FirePropertyChanged("AttributeName");
            }
        }

        public FindViewModel ViewModel
        {
            get { return _viewModel; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The name passed must match the property name exactly, because bindings match on that
        /// string; a misspelt name raises an event no binding listens for.
        /// </summary>
        private void FirePropertyChanged(string property)
        {
            // Use ? to avoid race condition on checking subscribers
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }

        #endregion
    }
}
