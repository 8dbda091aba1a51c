/*
 * Holds the bindable state of a process-planning panel: the process steps and the datasource they
 * come from, view filters, the selected step, the expand level, flags that enable assignment
 * actions, and a collection of animation sequences with a selected frame. The class does no work
 * of its own. Each user action is forwarded through an ICommand, Action or Func that outside code
 * assigns. Those members raise no change notification, so a binding that has already read one will
 * not see a later assignment. Value properties raise PropertyChanged only when the new value
 * differs from the stored one. Collections are exposed as readonly instances that callers fill or
 * clear in place.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Selmevex.Core.Framework.Documents;
using Selmevex.Core.Framework.Utility;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
	public class ProcessPlanningViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// IsUserDefinedDataSource compares against this exact string, using ordinal and
		/// case-sensitive equality. Choosing a datasource with this name marks the plan as one the
		/// user builds by hand.
		/// </summary>
		public const string UserCreatedProcessPlanDatasourceName = "Create Process Steps Here";
		#region Data Members

		#region Properties

		private string m_viewFilter;
		private string m_visibilityLabelText;
		private bool m_canAssignAdditive;
		private bool m_canAssignSubtractive;
		/// <summary>
		/// Readonly, so a binding to ProcessPlanDataSources keeps watching the same instance.
		/// BindingList raises ListChanged when items are added or removed.
		/// </summary>
		private readonly BindingList<string> m_processPlanDatasources = new BindingList<string>();
		private readonly BindingList<ProcessStep> m_processPlan = new BindingList<ProcessStep>();
		private bool m_isReadOnly = false;
		private bool m_isDescriptionReadOnly = false;
		private bool m_isEditMode;
		/// <summary>
		/// Stored separately and not derived from m_processPlan.Count. It changes only when
		/// ProcessPlanItemsCount is assigned, so whoever edits the plan must keep the two in step.
		/// </summary>
		private int m_processPlanCount;
		private readonly BindingList<string> m_viewFilters = new BindingList<string>();
		private ProcessStep m_selectedProcessStep;
		private Action m_assignCurrentPartVisibilityToSelectedStep;
		private Action m_assignToSelectedStepAdditive;
		private Action m_assignToSelectedStepSubtractive;
		private string m_processPlanDatasource;
		private int m_expandedLevel;
		private bool m_canAssignCurrentPartVisibility;
		private Action m_toggleEditing;
		private ICommand m_selectMatchedOccurrencesAdd;
		private ICommand m_selectMatchedOccurrencesRemove;
		private ICommand m_expandMore;
		private ICommand m_expandLess;
		private ICommand m_selectOrphanedAssignment;
		private ICommand m_renameStep;
		private ICommand m_refreshFilter;
		private ICommand m_fixAssignments;
		private ICommand m_insertDuplicateAnimationFrameCommand;
		private ICommand m_gotoCameraCommand;
		private ICommand m_selectMoversCommand;
		private ICommand m_selectShowersCommand;
		private ICommand m_selectHidersCommand;
		private ICommand m_resetViewCommand;
		private ICommand m_makeVisibleInSequenceCommand;
		private ICommand m_makeHiddenInSequenceCommand;
		private ICommand m_highlightStepsWhereOccurrencesAreAddedOrRemovedCommand;
		private ICommand m_selectOccurrencesNotInBuildoutCommand;
		/// <summary>
		/// Starts as an empty string rather than null, so TableText reads as "" before anything is
		/// assigned.
		/// </summary>
		private string m_tableText = "";
		private ICommand m_moveAnimationUpCommand;
		private ICommand m_moveAnimationDownCommand;
		private ICommand m_setPlacementToEndCommand;
		/// <summary>
		/// The animation callbacks below stay null until outside code assigns them. This class
		/// never invokes them itself.
		/// </summary>
		private Action<IAnimationSequence, IAnimationFrame> m_removeFrame;
		private Action<IAnimationSequence> m_nullItemPressed;
		private Action<IAnimationSequence> m_playButtonPressed;
		private Action m_stopButtonPressed;
		private Action<IAnimationSequence> m_removeSequencePressed;
		private Action<IAnimationSequence> m_workInstructionBrowsePressed;
		private Action m_addSequencePressed;
		private Action<AnimationSequenceFrameInfo> m_animationFrameClicked;
		private Action<AnimationSequenceFrameInfo> m_animationFrameDoubleClicked;
		private Action<AnimationSequenceFrameInfo> m_animationFrameUpdatePressed;
		private Action<AnimationSequenceFrameInfo> m_animationContextItemSet;
		private readonly ObservableCollection<IAnimationSequence> m_animationSequences = new ObservableCollection<IAnimationSequence>();
		private Func<bool> m_isOkToMoveSelectionWithDownArrow;
		private bool m_canAddAnimations;
		private bool m_isPlaying;
		private IScriptDocument m_commandContainer;
		private AnimationSequenceFrameInfo m_selectedAnimationFrameInfo;
		private readonly BindingList<LinkingText> m_orphanedStepAssignments = new BindingList<LinkingText>();
		private bool m_isOrphanedStepAssignmentsEnabled;
		private Color m_selectedOccurrenceColor;

		#endregion

		#endregion

		#region Events

		/// <summary>
		/// Raised only through NotifyPropertyChanged, always with this instance as sender and the
		/// changed property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region Properties

		public bool IsReadOnly
		{
			get => m_isReadOnly;
			set
			{
				// Returning early on an unchanged value avoids a redundant PropertyChanged event.
				// The other notifying setters follow the same pattern.
				if (m_isReadOnly == value) return;
				m_isReadOnly = value;
				NotifyPropertyChanged(nameof(IsReadOnly));
			}
		}
		public bool IsDescriptionReadOnly
		{
			get => m_isDescriptionReadOnly;
			set
			{
				if (m_isDescriptionReadOnly == value) return;
				m_isDescriptionReadOnly = value;
				NotifyPropertyChanged(nameof(IsDescriptionReadOnly));
			}
		}
		public bool IsEditMode
		{
			get => m_isEditMode;
			set
			{
				if (m_isEditMode == value) return;
				this.m_isEditMode = value;
				NotifyPropertyChanged(nameof(IsEditMode));
			}
		}

		/// <summary>
		/// This property has no backing field, so it can raise no event of its own. The
		/// ProcessPlanDataSource setter raises its change on its behalf.
		/// </summary>
		public bool IsUserDefinedDataSource => ProcessPlanDataSource == UserCreatedProcessPlanDatasourceName;

		#endregion

		#region Properties

		public string VisibilityLabelText
		{
			get => m_visibilityLabelText;
			set
			{
				if (m_visibilityLabelText == value) return;
				m_visibilityLabelText = value;
				NotifyPropertyChanged(nameof(VisibilityLabelText));
			}
		}
		public BindingList<string> ProcessPlanDataSources => m_processPlanDatasources;

		public string ProcessPlanDataSource
		{
			get => m_processPlanDatasource;
			set
			{
				if (m_processPlanDatasource == value) return;
				m_processPlanDatasource = value;
				NotifyPropertyChanged(nameof(ProcessPlanDataSource));
				// Without this second notification, controls bound to IsUserDefinedDataSource
				// would keep a stale value. For example, changing the datasource from "A" to
				// "Create Process Steps Here" raises ProcessPlanDataSource and then
				// IsUserDefinedDataSource, which now reads true.
				NotifyPropertyChanged(nameof(IsUserDefinedDataSource));
			}
		}
		public BindingList<ProcessStep> ProcessPlan => m_processPlan;

		public int ProcessPlanItemsCount
		{
			get => m_processPlanCount;
			set
			{
				if (m_processPlanCount == value) return;
				m_processPlanCount = value;
				NotifyPropertyChanged(nameof(ProcessPlanItemsCount));
			}
		}
		public BindingList<string> ViewFilters => m_viewFilters;

		public string SelectedViewFilter
		{
			get => m_viewFilter;
			set
			{
				if (m_viewFilter == value) return;
				m_viewFilter = value;
				NotifyPropertyChanged(nameof(SelectedViewFilter));
			}
		}

		public ProcessStep SelectedProcessStep
		{
			get => m_selectedProcessStep;
			set
			{
				// Returning early when the same step is assigned again keeps its IsSelected flag
				// from being cleared and then set.
				if (m_selectedProcessStep == value) return;
				// The previous step's flag is cleared before the field is reassigned. Doing it
				// afterwards would clear the new step instead. Assigning null clears the old step
				// and leaves no step marked selected through this property.
				if (m_selectedProcessStep != null) m_selectedProcessStep.IsSelected = false;
				m_selectedProcessStep = value;
				if (m_selectedProcessStep != null) m_selectedProcessStep.IsSelected = true;
				NotifyPropertyChanged(nameof(SelectedProcessStep));
			}
		}

		/// <summary>
		/// A plain pass-through with no notification. Setting it to null leaves nothing to run.
		/// </summary>
		public Action AssignCurrentPartVisibilityToSelectedStep
		{
			get => m_assignCurrentPartVisibilityToSelectedStep;
			set => m_assignCurrentPartVisibilityToSelectedStep = value;
		}

		public Action AssignToSelectedStepAdditive
		{
			get => m_assignToSelectedStepAdditive;
			set => m_assignToSelectedStepAdditive = value;
		}

		public Action AssignToSelectedStepSubtractive
		{
			get => m_assignToSelectedStepSubtractive;
			set => m_assignToSelectedStepSubtractive = value;
		}

		public Action ToggleEditing
		{
			get => m_toggleEditing;
			set => m_toggleEditing = value;
		}

		/// <summary>
		/// The command properties are storage only. Their CanExecute and Execute behaviour comes
		/// entirely from whatever ICommand outside code assigns.
		/// </summary>
		public ICommand SelectOccurrencesAddedCommand
		{
			get => m_selectMatchedOccurrencesAdd;
			set => m_selectMatchedOccurrencesAdd = value;
		}

		public ICommand SelectOccurrencesRemovedCommand
		{
			get => m_selectMatchedOccurrencesRemove;
			set => m_selectMatchedOccurrencesRemove = value;
		}

		public ICommand ExpandMoreCommand
		{
			get => m_expandMore;
			set => m_expandMore = value;
		}

		public ICommand ExpandLessCommand
		{
			get => m_expandLess;
			set => m_expandLess = value;
		}

		public ICommand SelectOrphanedAssignmentCommand
		{
			get => m_selectOrphanedAssignment;
			set => m_selectOrphanedAssignment = value;
		}

		public ICommand RenameStepCommand
		{
			get => m_renameStep;
			set => m_renameStep = value;
		}

		public ICommand RefreshFilterCommand
		{
			set => m_refreshFilter = value;
			get => m_refreshFilter;
		}

		public ICommand FixAssignmentsCommand
		{
			set => m_fixAssignments = value;
			get => m_fixAssignments;
		}

		public ICommand HighlightStepsWhereOccurrencesAreAddedOrRemovedCommand
		{
			set => m_highlightStepsWhereOccurrencesAreAddedOrRemovedCommand = value;
			get => m_highlightStepsWhereOccurrencesAreAddedOrRemovedCommand;
		}

		public string TableText
		{
			get => m_tableText;
			set
			{
				if (m_tableText == value) return;
				m_tableText = value;
				NotifyPropertyChanged(nameof(TableText));
			}
		}

		public int ExpandedLevel
		{
			get => m_expandedLevel;
			set
			{
				if (m_expandedLevel == value) return;
				m_expandedLevel = value;
				NotifyPropertyChanged(nameof(ExpandedLevel));
			}
		}

		public bool CanAssignAdditive
		{
			get => m_canAssignAdditive;
			set
			{
				if (m_canAssignAdditive == value) return;
				m_canAssignAdditive = value;
				NotifyPropertyChanged(nameof(CanAssignAdditive));
			}
		}

		public bool CanAssignSubtractive
		{
			get => m_canAssignSubtractive;
			set
			{
				if (m_canAssignSubtractive == value) return;
				m_canAssignSubtractive = value;
				NotifyPropertyChanged(nameof(CanAssignSubtractive));
			}
		}

		public bool CanAssignCurrentPartVisibility
		{
			get => m_canAssignCurrentPartVisibility;
			set
			{
				if (m_canAssignCurrentPartVisibility == value) return;
				m_canAssignCurrentPartVisibility = value;
				NotifyPropertyChanged(nameof(CanAssignCurrentPartVisibility));
			}
		}

		/// <summary>
		/// The null-conditional call means nothing happens, and no exception is thrown, when no
		/// handler is subscribed.
		/// </summary>
		private void NotifyPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public ICommand InsertDuplicateAnimationFrameCommand
		{
			set => m_insertDuplicateAnimationFrameCommand = value;
			get => m_insertDuplicateAnimationFrameCommand;
		}

		public ICommand GotoCameraCommand
		{
			set => m_gotoCameraCommand = value;
			get => m_gotoCameraCommand;
		}

		public ICommand SelectMoversCommand
		{
			set => m_selectMoversCommand = value;
			get => m_selectMoversCommand;
		}

		public ICommand SelectShowersCommand
		{
			set => m_selectShowersCommand = value;
			get => m_selectShowersCommand;
		}

		public ICommand SelectHidersCommand
		{
			set => m_selectHidersCommand = value;
			get => m_selectHidersCommand;
		}

		public ICommand ResetViewCommand
		{
			set => m_resetViewCommand = value;
			get => m_resetViewCommand;
		}

		public ICommand MakeVisibleInSequenceCommand
		{
			set => m_makeVisibleInSequenceCommand = value;
			get => m_makeVisibleInSequenceCommand;
		}

		public ICommand MakeHiddenInSequenceCommand
		{
			set => m_makeHiddenInSequenceCommand = value;
			get => m_makeHiddenInSequenceCommand;
		}

		public ICommand SelectOccurrencesNotInBuildoutCommand
		{
			set => m_selectOccurrencesNotInBuildoutCommand = value;
			get => m_selectOccurrencesNotInBuildoutCommand;
		}

		public ICommand MoveAnimationUpCommand
		{
			set => m_moveAnimationUpCommand = value;
			get => m_moveAnimationUpCommand;
		}

		public ICommand MoveAnimationDownCommand
		{
			set => m_moveAnimationDownCommand = value;
			get => m_moveAnimationDownCommand;
		}

		public ICommand SetPlacementToEndCommand
		{
			set => m_setPlacementToEndCommand = value;
			get => m_setPlacementToEndCommand;
		}

		#endregion

		#region Callbacks

		public Action<IAnimationSequence, IAnimationFrame> RemoveFrame
		{
			get => m_removeFrame;
			set => m_removeFrame = value;
		}

		public Action<IAnimationSequence> NullItemPressed
		{
			get => m_nullItemPressed;
			set => m_nullItemPressed = value;
		}

		public Action<IAnimationSequence> PlayButtonPressed
		{
			get => m_playButtonPressed;
			set => m_playButtonPressed = value;
		}

		public Action StopButtonPressed
		{
			get => m_stopButtonPressed;
			set => m_stopButtonPressed = value;
		}

		public Action<IAnimationSequence> RemoveSequencePressed
		{
			get => m_removeSequencePressed;
			set => m_removeSequencePressed = value;
		}

		public Action<IAnimationSequence> WorkInstructionBrowsePressed
		{
			get => m_workInstructionBrowsePressed;
			set => m_workInstructionBrowsePressed = value;
		}

		public Action AddSequencePressed
		{
			get => m_addSequencePressed;
			set => m_addSequencePressed = value;
		}

		public Action<AnimationSequenceFrameInfo> AnimationFrameClicked
		{
			get => m_animationFrameClicked;
			set => m_animationFrameClicked = value;
		}

		public Action<AnimationSequenceFrameInfo> AnimationFrameDoubleClicked
		{
			get => m_animationFrameDoubleClicked;
			set => m_animationFrameDoubleClicked = value;
		}

		public Action<AnimationSequenceFrameInfo> AnimationFrameUpdatePressed
		{
			get => m_animationFrameUpdatePressed;
			set => m_animationFrameUpdatePressed = value;
		}

		public Action<AnimationSequenceFrameInfo> AnimationContextItemSet
		{
			get => m_animationContextItemSet;
			set => m_animationContextItemSet = value;
		}

		public Func<bool> IsOkToMoveSelectionWithDownArrow
		{
			get => m_isOkToMoveSelectionWithDownArrow;
			set => m_isOkToMoveSelectionWithDownArrow = value;
		}

		/// <summary>
		/// An ObservableCollection raises CollectionChanged on insert, remove and move, so a bound
		/// list view updates without replacing the collection.
		/// </summary>
		public ObservableCollection<IAnimationSequence> AnimationSequences => m_animationSequences;

		public bool CanAddAnimations
		{
			get => m_canAddAnimations;
			set
			{
				if (value != m_canAddAnimations)
				{
					m_canAddAnimations = value;
					NotifyPropertyChanged(nameof(CanAddAnimations));
				}
			}
		}

		public bool IsPlaying
		{
			get => m_isPlaying;
			set
			{
				if (value != m_isPlaying)
				{
					m_isPlaying = value;
					NotifyPropertyChanged(nameof(IsPlaying));
				}
			}
		}

		/// <summary>
		/// This is stored without notification, so it must be assigned before anything that reads
		/// it.
		/// </summary>
		public IScriptDocument CommandContainer
		{
			get => m_commandContainer;
			set => m_commandContainer = value;
		}

		public AnimationSequenceFrameInfo SelectedAnimationFrameInfo
		{
			set
			{
				// The static object.Equals handles null on either side and uses the frame info
				// type's own Equals. If a new instance compares equal to the stored one, the
				// stored instance is kept and no event is raised.
				if (!Equals(m_selectedAnimationFrameInfo, value))
				{
					m_selectedAnimationFrameInfo = value;
					NotifyPropertyChanged(nameof(SelectedAnimationFrameInfo));
				}
			}
			get => m_selectedAnimationFrameInfo;
		}

		/// <summary>
		/// Readonly like the other lists. Its contents are replaced in place, and
		/// IsOrphanedStepAssignmentsEnabled is set separately, with no link to the list's count.
		/// </summary>
		public BindingList<LinkingText> OrphanedStepAssignments => m_orphanedStepAssignments;

		public bool IsOrphanedStepAssignmentsEnabled
		{
			get => m_isOrphanedStepAssignmentsEnabled;
			set
			{
				if (value != m_isOrphanedStepAssignmentsEnabled)
				{
					m_isOrphanedStepAssignmentsEnabled = value;
					NotifyPropertyChanged(nameof(IsOrphanedStepAssignmentsEnabled));
				}
			}
		}

		public Color SelectedOccurrenceColor
		{
			get => m_selectedOccurrenceColor;
			set
			{
				// Color is a struct, so this compares channel values rather than references.
				if (m_selectedOccurrenceColor == value) return;
				m_selectedOccurrenceColor = value;
				NotifyPropertyChanged(nameof(SelectedOccurrenceColor));
			}
		}

		#endregion
	}
}
