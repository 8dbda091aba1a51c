/*
 * Holds the state behind a find-and-replace panel for UI binding. Its lists of query statements,
 * operators, modifiers and table columns start empty and are filled by whoever owns the model. The
 * add, remove and enumerated-value actions are delegates that owner assigns, and the two commands
 * are likewise set from outside. Only CanEdit and RelationshipVisibility raise PropertyChanged.
 * Subclasses can override the button-visibility and query-editing flags.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Selmevex.Core.Framework.Documents;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// The View Model for Find and Replace logic
    /// </summary>
    public class FindViewModel : INotifyPropertyChanged
    {
        #region constructors

        /// <summary>
        /// Nothing is set up here, so the commands and delegates stay null until they are assigned.
        /// </summary>
        public FindViewModel()
        {
        }

        #endregion //constructors

        #region properties

        private bool _canEdit = true;
        public bool CanEdit
        {
            get { return _canEdit; }
            set
            {
                // Skipping equal values means setting true when it is already true raises no
                // PropertyChanged.
                if (_canEdit == value)
                    return;
                _canEdit = value;
                FirePropertyChanged("CanEdit");
            }
        }

        public IScriptDocument CommandContainer { get; set; }

        /// <summary>
        /// The list is readonly and created once, so bound controls keep following it through
        /// BindingList change events. Callers change its contents instead of replacing it.
        /// </summary>
        private readonly BindingList<FindViewQueryStatement> _queryStatements = new BindingList<FindViewQueryStatement>();
        public BindingList<FindViewQueryStatement> QueryStatements
        {
            get { return _queryStatements; }
        }

        private readonly BindingList<string> _availableLogicalOperators = new BindingList<string>();
        public BindingList<string> AvailableLogicalOperators
        {
            get { return _availableLogicalOperators; }
        }

        private readonly BindingList<string> _availableLogicalModifiers = new BindingList<string>();
        public BindingList<string> AvailableLogicalModifiers
        {
            get { return _availableLogicalModifiers; }
        }

        private readonly BindingList<string> _availableQueryOperators = new BindingList<string>();
        public BindingList<string> AvailableQueryOperators
        {
            get { return _availableQueryOperators; }
        }


        public ICommand SelectOccurrencesCommand { get; set; }
        public ICommand UpdateQueryCommand { get; set; }
        #endregion //properties

        #region event methods

        protected void FirePropertyChanged(string propertyName)
        {
            // Copying to a local avoids a null call if the last handler unsubscribes between the
            // check and the invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion //event methods

        private readonly BindingList<FindViewTableColumn> _availableTableColumns = new BindingList<FindViewTableColumn>();

        public BindingList<FindViewTableColumn> AvailableTableColumns
        {
            get { return _availableTableColumns; }
        }


        /// <summary>
        /// The statement this delegate returns comes from the owner. It is not added to
        /// QueryStatements here.
        /// </summary>
        public Func<FindViewQueryStatement> AddQueryStatement { get; set; }

        public Action<FindViewQueryStatement> RemoveQueryStatement { get; set; }

        public Action<FindViewQueryStatement> RequestEnumeratedValues { get; set; }

        /// <summary>
        /// True if the find button was visible, false otherwise. Defaults to true if not overridden.
        /// </summary>
        public virtual bool FindButtonVisible
        {
            get
            {
                // The base model always shows the find button. A subclass changes this by
                // overriding the property.
                return true;
            }
        }

        /// <summary>
        /// True if the update button was visible, false otherwise. Defaults to false if not overridden.
        /// </summary>
        public virtual bool UpdateButtonVisible
        {
            get
            {
                // The base model always hides the update button.
                return false;
            }
        }

        public virtual bool CanEditQuery
        {
            get
            {
                return true;
            }
            set
            {
                // Any write throws, so a two-way binding that sets this property fails unless a
                // subclass overrides the setter.
                throw new NotSupportedException("You should always be able to edit the 'find' query");
            }
        }

        /// <summary>
        /// The field starts at the enum's default value, which is Visible, until the setter changes
        /// it.
        /// </summary>
        private Visibility _relationshipVisibility;
        /// <summary>
        /// Used to control the visibility of the controls associated with changing the 'UE Relationship".
        /// This will get overridden to Visible when the search type is UE
        /// </summary>
        public Visibility RelationshipVisibility
        {
            get
            {
                return _relationshipVisibility;
            }
            set
            {
                if (_relationshipVisibility == value)
                    return;
                _relationshipVisibility = value;
                FirePropertyChanged("RelationshipVisibility");
            }
        }

        /// <summary>
        /// Raised only through FirePropertyChanged, with the changed property's name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
