/*
 * Extends the find view model to manage saved queries. It holds two lists of query items, the
 * current selection, and command and callback slots that are set from outside. It fixes the find
 * button as hidden and the update button as shown, and adds change notification for query editing
 * and one visibility value.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class QueryViewModel : FindViewModel
    {
        #region Bookkeeping Vars

        private bool _canEditQuery;
        private QueryListItem _selectedQuery;
        private bool _initializingQueryLists;
        /// <summary>
        /// Starts Collapsed and changes only through its setter.
        /// </summary>
        private Visibility _clearGenerateInspectionCharacteristicVisibility = Visibility.Collapsed;
        /// <summary>
        /// Both lists are created once and exposed without setters, so bindings keep the same
        /// instances while their contents change in place.
        /// </summary>
        private readonly BindingList<QueryListItem> _recipeQueriesList = new BindingList<QueryListItem>();
        private readonly BindingList<QueryListItem> _viewQueriesList = new BindingList<QueryListItem>();

        #endregion

        #region Properties

        public BindingList<QueryListItem> RecipeQueries
        {
            get { return _recipeQueriesList; }
        }

        public BindingList<QueryListItem> ViewQueries
        {
            get { return _viewQueriesList; }
        }

        /// <summary>
        /// Plain flag with no change notification; nothing in this class reads it.
        /// </summary>
        public bool InitializingQueryLists
        {
            get { return _initializingQueryLists; }
            set { _initializingQueryLists = value; }
        }
        public QueryListItem SelectedQuery
        {
            get
            {
                return _selectedQuery;
            }
            set
            {
                if (_selectedQuery == value)
                {
                    return;
                }
                // Clears the selection and notifies before setting the new value, so listeners see
                // a change to null and then to the new item: two events per assignment.
                _selectedQuery = null;
                FirePropertyChanged("SelectedQuery");
                _selectedQuery = value;
                FirePropertyChanged("SelectedQuery");
            }
        }

        /// <summary>
        /// These command slots raise no PropertyChanged, so they must be assigned before a binding
        /// reads them; a later assignment won't reach the view.
        /// </summary>
        public ICommand AddRecipeQueryCommand { get; set; }

        public ICommand AddViewQueryCommand { get; set; }

        public ICommand DuplicateRecipeQueryCommand { get; set; }

        public ICommand DuplicateViewQueryCommand { get; set; }

        public ICommand RenameRecipeQueryCommand { get; set; }

        public ICommand InvokeRenameRecipeQueryCommand { get; set; }

        public ICommand RenameViewQueryCommand { get; set; }

        public ICommand InvokeRenameViewQueryCommand { get; set; }

        public ICommand ToggleLogNumberOfResultsCommand { get; set; }

        public ICommand ClearReorganizeActionCommand { get; set; }

        public ICommand ClearAttributesActionCommand { get; set; }

        public ICommand ClearSimplifyActionCommand { get; set; }

        public ICommand ClearGenerateInspectionCharacteristicCommand { get; set; }

        public ICommand DeleteQueryCommand { get; set; }

        public Visibility ClearGenerateInspectionCharacteristicVisibility
        {
            get { return _clearGenerateInspectionCharacteristicVisibility; }
            set
            {
                if (_clearGenerateInspectionCharacteristicVisibility == value)
                {
                    return;
                }
                _clearGenerateInspectionCharacteristicVisibility = value;
                FirePropertyChanged("ClearGenerateInspectionCharacteristicVisibility");
            }
        }

        /// <summary>
        /// Always false for this view model.
        /// </summary>
        public override bool FindButtonVisible
        {
            get { return false; }
        }

        public override bool UpdateButtonVisible
        {
            get { return true; }
        }

        public override bool CanEditQuery
        {
            get { return _canEditQuery; }
            set
            {
                if (_canEditQuery == value) return;
                _canEditQuery = value;
                FirePropertyChanged("CanEditQuery");
            }
        }
        /// <summary>
        /// Delegates assigned from outside; this class never invokes them, and they stay null until
        /// set.
        /// </summary>
        public Action RefreshSavedQueries { get; set; }
        public Action<QueryListItem, QueryListItem> Reorder { get; set; }

        #endregion
    }
}
