/*
 * Holds the import and export workspace item lists and two permission flags for a bound workspace
 * panel. Every item action is a delegate or command assigned from outside, and the class itself
 * runs none of them. CanEditSettings and CanRemoveItems start true and raise PropertyChanged only
 * when their value actually changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Selmevex.Core.Framework.Documents;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects;

public class WorkspaceViewModel : INotifyPropertyChanged
{
    private bool _canEditSettings = true;
    private bool _canRemoveItems = true;
    /// <summary>
    /// BindingList raises its own list-change events on add and remove, so the UI follows the
    /// contents without property notifications; readonly keeps the list instance the same for the
    /// bound UI.
    /// </summary>
    private readonly BindingList<WorkspaceItem> _imports = new();
    private readonly BindingList<WorkspaceItem> _exports = new();

    public BindingList<WorkspaceItem> Imports => _imports;
    public BindingList<WorkspaceItem> Exports => _exports;

    public Action<WorkspaceItem> EditSettings { get; set; }

    public Action<WorkspaceItem> RemoveItem { get; set; }
    public Action<WorkspaceItem> OpenItem { get; set; }
    public Action<WorkspaceItem> RefreshItem { get; set; }
    public Action<WorkspaceSubItem> SubItemClicked { get; set; }
    public Action<WorkspaceItem> Browse { get; set; }
    public Action<WorkspaceItem> EditImportedAttributes { get; set; }
    public Action<WorkspaceItem> ChangeToAbsolutePath { get; set; }
    public Action<WorkspaceItem> ChangeToRelativePath { get; set; }
    public Action<WorkspaceItem> ContextMenuOpened { get; set; }
    public ICommand CopyAttributeNameCommand { get; set; }
    public ICommand CopyMarkupForPdfCommand { get; set; }
    public ICommand CopyMarkupForExcelCommand { get; set; }
    public ICommand ShowWorkspaceAttributesCommand { get; set; }
    
    public bool CanEditSettings
    {
        get => _canEditSettings;
        set
        {
            // The equality check avoids a redundant notification and bound refresh when the same
            // value is assigned again.
            if( _canEditSettings == value )
            {
                return;
            }

            _canEditSettings = value;
            OnPropertyChanged( "CanEditSettings" );
        }
    }

    public bool CanRemoveItems
    {
        get => _canRemoveItems;
        set
        {
            if( _canRemoveItems == value )
            {
                return;
            }

            _canRemoveItems = value;
            OnPropertyChanged("CanRemoveItems");
        }
    }
    
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Protected and virtual so derived view models can raise or intercept notifications for their
    /// own properties.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
