using System.ComponentModel;
using Selmevex.Core.Framework.Utility;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects;

/// <summary>
/// A node in the process-planning tree. Most flag setters raise PropertyChanged so bound UI can
/// restyle the node.
/// </summary>
public class ProcessStep : INotifyPropertyChanged
{
    // This flag tells the UI that this work instruction has an associated animation.
    // Work instructions used to require either native picture or image (attr) pictures.
    // Now work instructions can have no pictures or images.
    // If there are no native pictures or image pictures, the animations identify what is occurring
    // at the work instruction level. If the work instruction has animations attached then the
    // color coding flag ( this one ) will be set true.

    // User can only collapse/expand Processes that have children.  If IsExpanded is true, then children
    // are visible in the UI.  Note: default to TRUE so step's and operation's children appear by default.
    private bool _IsExpanded = true;
    
    private bool _isSelected;
    private string _sourceColumnName;
    private LinkingText _description;
    private bool _isBadName;
    private bool _hasAnimation;
    private bool _hasAnimationProblem;
    private bool _hasBadAssignment;
    private bool _isHighlighted;
    
    private readonly int _userSpecifiedLevel;
    /// <summary>
    /// Children is exposed as a BindingList so the UI sees additions made through AddChild.
    /// </summary>
    private readonly BindingList<ProcessStep> _children = new();
    private readonly int _index;
    private int _actualLevel;
    private bool _useThisCamera;
    private bool _hasAssignments;
    private LinkingText _process;
    public event PropertyChangedEventHandler PropertyChanged;

    public ProcessStep(ProcessPlanningViewModel viewModel, LinkingText process, int userSpecifiedLevel, int index,
        bool hasAssignments, string sourceColumnName, LinkingText description, bool useThisCamera)
    {
        ViewModel = viewModel;
        _process = process;
        _userSpecifiedLevel = userSpecifiedLevel;
        _index = index;
        _hasAssignments = hasAssignments;
        _sourceColumnName = sourceColumnName;
        _description = description;
        _useThisCamera = useThisCamera;
    }

    public void AddChild(ProcessStep processStep)
    {
        Children.Add(processStep);
    }

    public BindingList<ProcessStep> Children => _children;

    public bool HasAssignments
    {
        get => _hasAssignments;
        set
        {
            _hasAssignments = value;
            OnPropertyChanged( "HasAssignments" );
        }
    }

    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            _isSelected = value;
            OnPropertyChanged( "IsSelected" );
        }
    }

    public bool IsExpanded
    {
        get => _IsExpanded;
        set
        {
            _IsExpanded = value;
            OnPropertyChanged( "IsExpanded" );
        }
    }

    private void OnPropertyChanged( string propName )
    {
        PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propName ) );
    }

    //*********************************************************************
    // For users ease of use and view of an org chart (like outline view)
    // we want to put the level they pick in a col. even though we modify
    // it when we build the tree.
    //*********************************************************************
    public LinkingText Process
    {
        get => _process;
        set
        {
            _process = value;
            OnPropertyChanged("Process");
        }
    }

    public int UserSpecifiedLevel => _userSpecifiedLevel;

    public int Index => _index;

    /// <summary>
    /// ActualLevel is set while the tree is built and raises no change notification.
    /// </summary>
    public int ActualLevel
    {
        get => _actualLevel;
        set => _actualLevel = value;
    }

    public string SourceColumnName => _sourceColumnName;

    public LinkingText Description
    {
        get => _description;
        set
        {
            _description = value;
            OnPropertyChanged( "Description" );
        }
    }

    public bool IsBadName
    {
        get => _isBadName;
        set
        {
            _isBadName = value;
            OnPropertyChanged( "IsBadName" );
        }
    }

    public bool HasAnimation
    {
        get => _hasAnimation;
        set
        {
            _hasAnimation = value;
            OnPropertyChanged( "HasAnimation" );
        }
    }

    /// <summary>
    /// This setter, and those for HasBadAssignment and IsHighlighted, skip the notification when
    /// the value is unchanged. The other setters always raise it.
    /// </summary>
    public bool UseThisCamera
    {
        get => _useThisCamera;
        set
        {
            if( _useThisCamera == value )
            {
                return;
            }
            _useThisCamera = value;
            OnPropertyChanged( "UseThisCamera" );
        }
    }

    public bool HasAnimationProblem
    {
        get => _hasAnimationProblem;
        set
        {
            _hasAnimationProblem = value;
            OnPropertyChanged( "HasAnimationProblem" );
        }
    }

    public ProcessPlanningViewModel ViewModel { get; }

    public bool HasBadAssignment
    {
        get => _hasBadAssignment;
        set
        {
            if( _hasBadAssignment == value)
            {
                return;
            }
            _hasBadAssignment = value;
            OnPropertyChanged( "HasBadAssignment" );
        }
    }

    public bool IsHighlighted
    {
        get => _isHighlighted;
        set
        {
            if( _isHighlighted == value )
            {
                return;
            }
            _isHighlighted = value;
            OnPropertyChanged( "IsHighlighted" );
        }
    }

    public override string ToString()
    {
        var levelWhiteSpace = "";

        // Indents by level minus one, so level 3 gives two tabs. Level 1 or lower gives none.
        for ( var i = 1; i < UserSpecifiedLevel; i++ )
        {
            levelWhiteSpace += "\t";
        }

        return levelWhiteSpace + Process;
    }

    public override bool Equals(object obj)
    {
        if (obj == null) return false;
        if (ReferenceEquals(this, obj)) return true;
        // An exact type match is required, so an UnboundAnimationsProcessStep never equals a plain
        // ProcessStep through this overload.
        if (obj.GetType() != typeof (ProcessStep)) return false;
        return Equals((ProcessStep) obj);
    }

    public bool Equals(ProcessStep other)
    {
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        // Identity is Process, UserSpecifiedLevel and Index. Selection, description and status
        // flags do not count.
        return Equals(other._process, _process) && other.UserSpecifiedLevel == UserSpecifiedLevel && other.Index == Index;
    }

    public override int GetHashCode()
    {
        // Hashing on Index alone is consistent with Equals, because equal steps share an Index and
        // Index is readonly.
        return Index;
    }
}
