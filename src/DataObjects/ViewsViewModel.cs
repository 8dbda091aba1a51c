/*
 * Backs a views panel. It keeps a bindable list of ViewItem entries, the selected entry, a list of
 * available queries, and commands and callbacks that are all assigned from outside through
 * setters. The Renderer camera properties read and write straight through RenderView's
 * CameraSettings, so RenderView must be assigned before any of them is touched. Their setters do
 * nothing while ReceivingCameraSettings is true. Changes reported by the assigned renderer are
 * raised again through RendererPropertyChanged. Each ViewItem holds its own flags and a list of
 * ViewQueryItem entries, and each of those pairs an AvailableViewQueryItem with an opacity
 * percentage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Selmevex.Core.Framework.Utility;
using Selmevex.Core.Framework.Utility.Math;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
	/// <summary>
	/// Holds no command logic of its own: every ICommand and Action property is a plain field that
	/// stays null until the owner sets it.
	/// </summary>
	public class ViewsViewModel : INotifyPropertyChanged
	{
		private ViewItem selectedItem;
		/// <summary>
		/// Unlike selectedItem, this flag raises a change notification on every write, including
		/// writes of the value it already holds.
		/// </summary>
		private bool commandExecuting;
		private Action updateView;
		private Action<ViewItem> clickedSelectedAction;
		private Action<ViewItem,ViewItem> reorderAction;
		private ICommand addCommand;
		private ICommand captureCommand;
		private ICommand deleteCommand;
		private ICommand setAsDefaultCommand;
		private ICommand invokeRenameViewCommand;
		private ICommand renameCommand;
		private ICommand goToCameraPositionCommand;
		private ICommand selectPlacedOccurrencesCommand;
		private ICommand selectHiddenOccurrencesCommand;
		private ICommand resetViewCommand;
		private ICommand showNumericCameraEditorCommand;
		private ICommand closeNumericCameraEditorCommand;
		private ICommand edit3DViewCommand;
		private ICommand addQueryToViewCommand;
		private ICommand removeQueryFromViewCommand;

		private Action cleanupContextItemsAction;
		/// <summary>
		/// A plain flag with no change notification, so bindings do not refresh when it changes.
		/// </summary>
		private bool updating = false;

		private ICoreRenderer renderViewValue;
		/// <summary>
		/// Kept apart from the renderer's settings, so editing it through the CameraDir properties
		/// never moves the camera by itself.
		/// </summary>
		private Vector3d tempCameraDir;
		public event PropertyChangedEventHandler PropertyChanged;

		public Action Update
		{
			get { return updateView; }
			set { updateView = value; }
		}

		public Action<ViewItem> ClickedSelected
		{
			get { return clickedSelectedAction; }
			set { clickedSelectedAction = value; }
		}

		public Action<ViewItem,ViewItem> Reorder
		{
			get { return reorderAction; }
			set { reorderAction = value; }
		}

		/// <summary>
		/// The list instance is readonly and created with the object, so a binding made once keeps
		/// seeing later adds and removes.
		/// </summary>
		public BindingList<ViewItem> ViewItems { get { return viewItems; } }

		/// <summary>
		/// Gets/sets the currently selected view item.
		/// </summary>
		public ViewItem SelectedItem
		{
			get
			{
				return this.selectedItem;
			}
			set
			{
				// ViewItem does not override Equals, so this compares references. Setting the item
				// that is already selected raises no notification.
				if (selectedItem == value)
				{
					return;
				}
				selectedItem = value;
				RaisePropertyChanged("SelectedItem");
			}
		}

		/// <summary>
		/// Gets or sets the 'Add New View' command.
		/// </summary>
		public ICommand AddCommand
		{
			get { return addCommand; }
			set { addCommand = value; }
		}

		/// <summary>
		/// Gets or sets a command that captures a screenshot with the specified view item.
		/// </summary>
		public ICommand CaptureCommand
		{
			get { return captureCommand; }
			set { captureCommand = value; }
		}

		/// <summary>
		/// Gets or sets the 'Delete View' command.
		/// </summary>
		public ICommand DeleteCommand
		{
			get { return deleteCommand; }
			set { deleteCommand = value; }
		}

		/// <summary>
		/// Gets or sets the 'SetAsDefault View' command.
		/// </summary>
		public ICommand SetAsDefaultCommand
		{
			get { return setAsDefaultCommand; }
			set { setAsDefaultCommand = value; }
		}

		/// <summary>
		/// Gets or sets the 'InvokeRenameView' command.
		/// </summary>
		public ICommand InvokeRenameViewCommand
		{
			get { return invokeRenameViewCommand; }
			set { invokeRenameViewCommand = value; }
		}

		/// <summary>
		/// Gets or sets the 'RenameView' command
		/// </summary>
		public ICommand RenameCommand
		{
			get { return renameCommand; }
			set { renameCommand = value; }
		}

		/// <summary>
		/// Gets or sets the 'GoToCameraPosition' command
		/// </summary>
		public ICommand GoToCameraPositionCommand
		{
			get { return goToCameraPositionCommand; }
			set { goToCameraPositionCommand = value; }
		}

		/// <summary>
		/// Gets or sets the 'Select Visible Occurrences' command.
		/// </summary>
		public ICommand SelectPlacedOccurrencesCommand
		{
			get { return selectPlacedOccurrencesCommand; }
			set { selectPlacedOccurrencesCommand = value; }
		}

		/// <summary>
		/// Gets or sets the 'Select Hidden Occurrences' command.
		/// </summary>
		public ICommand SelectHiddenOccurrencesCommand
		{
			get { return selectHiddenOccurrencesCommand; }
			set { selectHiddenOccurrencesCommand = value; }
		}

		/// <summary>
		/// Gets or sets the 'Reset View' command.
		/// </summary>
		public ICommand ResetViewCommand
		{
			get { return resetViewCommand; }
			set { resetViewCommand = value; }
		}

		public ICommand ShowNumericCameraEditorCommand
		{ 
			get { return showNumericCameraEditorCommand; }
			set { showNumericCameraEditorCommand = value; }
		}

		public ICommand CloseNumericCameraEditorCommand
		{
			get { return closeNumericCameraEditorCommand; }
			set { closeNumericCameraEditorCommand = value; }
		}
		
		/// <summary>
		/// Gets or sets the 'Edit 3D View' command.
		/// </summary>
		public ICommand Edit3DViewCommand
		{
			get { return edit3DViewCommand; }
			set { edit3DViewCommand = value; }
		}

		/// <summary>
		/// Gets or sets the 'Add Query to View' command
		/// </summary>
		public ICommand AddQueryToViewCommand
		{
			get { return addQueryToViewCommand; }
			set { addQueryToViewCommand = value; }
		}

		/// <summary>
		/// Gets or sets the 'Remove Query from View' command
		/// </summary>
		public ICommand RemoveQueryFromViewCommand
		{
			get { return removeQueryFromViewCommand; }
			set { removeQueryFromViewCommand = value; }
		}


		public bool CommandExecuting
		{
			get { return commandExecuting; }
			// Unlike the view item setters, this one does not skip an unchanged value, so
			// listeners hear every assignment.
			set
			{
				commandExecuting = value;
				RaisePropertyChanged("CommandExecuting");
			}
		}

		private void RaisePropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Gets or sets the cleaning context items action.
		/// </summary>
		/// <value>
		/// The cleaning context items action.
		/// </value>
		public Action CleanupContextItemsAction
		{
			get { return cleanupContextItemsAction; }
			set { cleanupContextItemsAction = value; }
		}

		public bool Updating 
		{
			get { return updating; }
			set { updating = value; }
		}

		public ICoreRenderer RenderView
		{
			get { return renderViewValue; }
			set
			{
				// The handler is removed from the old renderer before the swap, so it no longer
				// forwards events. Assigning the same renderer again unhooks it and then hooks it
				// once, which keeps it from being subscribed twice.
				if (renderViewValue != null)
					renderViewValue.PropertyChanged -= OnRendererPropertyChanged;

				this.renderViewValue = value;

				if (renderViewValue != null)
					renderViewValue.PropertyChanged += OnRendererPropertyChanged;
			}
		}

		public event PropertyChangedEventHandler RendererPropertyChanged;

		/// <summary>
		/// Forwards the renderer as sender, not this view-model, so listeners can tell which
		/// renderer changed.
		/// </summary>
		private void OnRendererPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			RendererPropertyChanged?.Invoke(sender, e);
		}

		public event EventHandler DocumentReplaced;

		/// <summary>
		/// Allows external code to fire the DocumentReplaced event, letting all listeners know that
		/// render items and camera views are flushed.
		/// </summary>
		public void OnDocumentReplaced(object sender, EventArgs e)
		{
			DocumentReplaced?.Invoke(sender, e);
		}

		public ICameraSettings RendererCameraSettings
		{
			get
			{
				// With RenderView unset, this line, and so every camera property below, throws
				// NullReferenceException.
				return RenderView.CameraSettings;
			}
			set
			{
				RenderView.CameraSettings = value;
			}
		}

		public double RendererCameraPosX
		{
			get
			{
				return RendererCameraSettings.Position.X;
			}
			set
			{
				// While ReceivingCameraSettings is true the write is dropped, so values pushed
				// into bound fields in that window are not sent back to the renderer.
				if (ReceivingCameraSettings)
					return;
				ICameraSettings settings = RendererCameraSettings;
				settings.Position.X = value;
				// TargetDistance is reset to the position's distance from the origin. For example,
				// position (3, 4, 0) gives 5. The Y and Z setters do the same.
				settings.TargetDistance = (float)(settings.Position.Length());
				// Sends the edited settings object back through SetCameraSettingsDirect rather
				// than the CameraSettings setter.
				RenderView.SetCameraSettingsDirect(settings);
			}
		}

		public double RendererCameraPosY
		{
			get
			{
				return RendererCameraSettings.Position.Y;
			}
			set
			{
				if (ReceivingCameraSettings)
					return;
				ICameraSettings settings = RendererCameraSettings;
				settings.Position.Y = value;
				settings.TargetDistance = (float)(settings.Position.Length());
				RenderView.SetCameraSettingsDirect(settings);
			}
		}

		public double RendererCameraPosZ
		{
			get
			{
				return RendererCameraSettings.Position.Z;
			}
			set
			{
				if (ReceivingCameraSettings)
					return;
				ICameraSettings settings = RendererCameraSettings;
				settings.Position.Z = value;
				settings.TargetDistance = (float)(settings.Position.Length());
				RenderView.SetCameraSettingsDirect(settings);
			}
		}

		/// <summary>
		/// The CameraDir setters change the held vector in place, so any code that holds the same
		/// Vector3d instance sees those edits.
		/// </summary>
		public Vector3d TempCameraDir { get => tempCameraDir; set => tempCameraDir = value; }

		public double CameraDirX
		{
			get
			{
				// Reads as 0 while no direction is held, so bound fields show zero instead of
				// failing. A write then starts a new direction from zero.
				return TempCameraDir?.X ?? 0;
			}
			set
			{
				(TempCameraDir ??= new Vector3d()).X = value;
			}
		}
		/// <summary>
		/// Works like CameraDirX: reads 0 with no vector held, and a write creates one if needed.
		/// </summary>
		public double CameraDirY
		{
			get
			{
				return TempCameraDir?.Y ?? 0;
			}
			set
			{
				(TempCameraDir ??= new Vector3d()).Y = value;
			}
		}
		/// <summary>
		/// Works like CameraDirX, for the Z component.
		/// </summary>
		public double CameraDirZ
		{
			get
			{
				return TempCameraDir?.Z ?? 0;
			}
			set
			{
				(TempCameraDir ??= new Vector3d()).Z = value;
			}
		}

		public double RendererCameraWinSize
		{
			get
			{
				// One field serves both projections. In orthographic mode it shows WindowSize, and
				// in any other mode it shows FieldOfView.
				if(RendererCameraSettings.Projection == EViewProjectionMode.Orthographic)
				{
					return RendererCameraSettings.WindowSize;
				}
				else
				{
					return RendererCameraSettings.FieldOfView;
				}
			}
			set
			{
				if (ReceivingCameraSettings)
					return;
				ICameraSettings settings = RendererCameraSettings;
				// Checks the projection again, so the value lands in whichever size the current
				// mode reads back. For example, 30 under a perspective projection is stored as
				// FieldOfView.
				if (RendererCameraSettings.Projection == EViewProjectionMode.Orthographic)
				{
					settings.WindowSize = (float)value;
				}
				else
				{
					settings.FieldOfView = (float)value;
				}
				RenderView.SetCameraSettingsDirect(settings);
			}
		}

		public double RendererCameraUpX
		{
			get
			{
				return RendererCameraSettings.UpVector.X;
			}
			set
			{
				if (ReceivingCameraSettings)
					return;
				// Up vector edits leave TargetDistance alone, because only the position defines
				// it.
				ICameraSettings settings = RendererCameraSettings;
				settings.UpVector.X = value;
				RenderView.SetCameraSettingsDirect(settings);
			}
		}

		public double RendererCameraUpY
		{
			get
			{
				return RendererCameraSettings.UpVector.Y;
			}
			set
			{
				if (ReceivingCameraSettings)
					return;
				ICameraSettings settings = RendererCameraSettings;
				settings.UpVector.Y = value;
				RenderView.SetCameraSettingsDirect(settings);
			}
		}

		public double RendererCameraUpZ
		{
			get
			{
				return RendererCameraSettings.UpVector.Z;
			}
			set
			{
				if (ReceivingCameraSettings)
					return;
				ICameraSettings settings = RendererCameraSettings;
				settings.UpVector.Z = value;
				RenderView.SetCameraSettingsDirect(settings);
			}
		}

		/// <summary>
		/// The guard flag read by every Renderer camera setter above. It raises no notification.
		/// </summary>
		public bool ReceivingCameraSettings { get => receivingCameraSettings; set => receivingCameraSettings = value; }
		public BindingList<AvailableViewQueryItem> AvailableViewQueries { get => availableViewQueries; }
		private bool receivingCameraSettings;
		private readonly BindingList<ViewItem> viewItems = new BindingList<ViewItem>();
		private readonly BindingList<AvailableViewQueryItem> availableViewQueries = new BindingList<AvailableViewQueryItem>();
	}

	/// <summary>
	/// Represents an item in a drop list of available queries
	/// </summary>
	public class AvailableViewQueryItem : INotifyPropertyChanged
	{
		private string name;
		/// <summary>
		/// Readonly, so the hash code built from it never changes while the item sits in a hashed
		/// collection.
		/// </summary>
		private readonly int id;

		public int Id
		{
			get
			{
				return this.id;
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public AvailableViewQueryItem(int id, string name)
		{
			this.id = id;
			Name = name;
		}

		/// <summary>
		/// Items are equal when their Ids match, whatever their names. For example, (7, "A") equals
		/// (7, "B"). A null or a non-AvailableViewQueryItem argument gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			return Equals(obj as AvailableViewQueryItem);
		}

		private bool Equals(AvailableViewQueryItem a)
		{
			if (a == null)
			{
				return false;
			}
			return this.Id == a.Id;
		}

		/// <summary>
		/// Returns the Id itself, which keeps the hash in line with Equals: items with equal Ids
		/// share a hash.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Id;
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				// Skips unchanged names, so the constructor's first assignment notifies only
				// listeners that exist at that point, which is none.
				if (name == value)
				{
					return;
				}
				name = value;
				RaisePropertyChanged("Name");
			}
		}
		private void RaisePropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}

	/// <summary>
	/// Describes a view in the application
	/// </summary>
	public class ViewItem : INotifyPropertyChanged
	{
		private readonly ViewsViewModel viewModel;
		private string viewName;
		private bool isDefault;
		private bool isDirty;
		private bool contextItem;
		private bool renaming;
		private readonly ViewId viewId;
		public ViewsViewModel ViewModel { get => viewModel; }

		private readonly ObservableCollection<ViewQueryItem> queryList = new ObservableCollection<ViewQueryItem>();
		/// <summary>
		/// Sets fields directly and raises no notifications. IsContextItem and IsRenaming start
		/// false, and QueryList starts empty.
		/// </summary>
		public ViewItem(ViewId viewId, string viewName, bool isDefault, bool isDirty, ViewsViewModel viewModel)
		{
			this.viewModel = viewModel;
			this.isDefault = isDefault;
			this.viewId = viewId;
			this.viewName = viewName;
			this.isDirty= isDirty;
		}

		public ViewId ViewId
		{
			get
			{ 
				return this.viewId;
			}
		}

		public string ViewName
		{
			get
			{
				return this.viewName;
			}
			set
			{
				if (this.viewName == value)
				{
					return;
				}
				this.viewName = value;
				RaisePropertyChanged("ViewName");
			}
		}

		/// <summary>
		/// This setter and the flag setters below raise a notification only when the value actually
		/// changes.
		/// </summary>
		public bool IsDefault {
			get
			{
				return this.isDefault;
			}
			set
			{
				if (this.isDefault == value)
				{
					return;
				}
				this.isDefault = value;
				RaisePropertyChanged("IsDefault");
			}
		}

		public bool IsDirty
		{
			get
			{
				return this.isDirty;
			}
			set
			{
				if (this.isDirty == value)
				{
					return;
				}
				this.isDirty = value;
				RaisePropertyChanged("IsDirty");
			}
		}

		public bool IsContextItem
		{
			get
			{
				return this.contextItem;
			}
			set
			{
				if (this.contextItem == value)
				{
					return;
				}
				this.contextItem = value;
				RaisePropertyChanged("IsContextItem");
			}
		}

		/// <summary>
		/// The collection instance is readonly, so bindings follow queries added to or removed from
		/// this view in place.
		/// </summary>
		public ObservableCollection<ViewQueryItem> QueryList { get => queryList; }

		public bool IsRenaming {
			get
			{
				return renaming;
			}
			set
			{
				if (renaming == value)
				{
					return;
				}
				renaming = value;
				RaisePropertyChanged("IsRenaming");
			}
		}

		public override string ToString()
		{
			// A false flag leaves an empty slot but keeps its separator space. For example, a
			// default, clean, non-context view named Top gives "ViewItem 'Top' Default  ".
			return "ViewItem '" + ViewName + "' " + (IsDefault?"Default":"") + " " + (IsDirty?"Dirty":"")+ " " + (IsContextItem ? "Context" : "") ;
		}

		private void RaisePropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}

	/// <summary>
	/// Describes a query item in a view
	/// </summary>
	public class ViewQueryItem : INotifyPropertyChanged
	{
		private readonly ViewsViewModel viewModel;
		private readonly ViewItem parent;
		private int m_opacity;
		private AvailableViewQueryItem queryItem;
		public event PropertyChangedEventHandler PropertyChanged;

		public ViewsViewModel ViewModel { get => viewModel; }
		public ViewItem Parent { get => parent; }

		/// <summary>
		/// OpacityPercent starts at 0 and SelectedQuery starts null until they are set.
		/// </summary>
		public ViewQueryItem(ViewsViewModel viewModel, ViewItem parent)
		{
			this.viewModel = viewModel;
			this.parent = parent;
		}

		/// <summary>
		/// The percentage opacity to apply to the object
		/// </summary>
		public int OpacityPercent {
			get
			{
				return m_opacity;
			}
			// Only a changed value raises a notification, named OpacityPercent through
			// CallerMemberName.
			set
			{
				if (this.m_opacity == value)
					return;
				this.m_opacity = value;
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// The query object which represents what to apply the opacity to
		/// </summary>
		public AvailableViewQueryItem SelectedQuery
		{
			get
			{
				return this.queryItem;
			}
			set
			{
				// The == operator is not overloaded, so this compares references despite the
				// Id-based Equals. Assigning a different instance with the same Id still replaces
				// the query and notifies.
				if (this.queryItem == value)
					return;
				this.queryItem = value;

				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// CallerMemberName fills in the calling property's name, so the setters above raise
		/// "OpacityPercent" or "SelectedQuery" without passing a string.
		/// </summary>
		private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
