/*
 * Tracks whether the latest selection is a view or an animation frame, and raises change
 * notifications so bound UI can follow it. Choosing a view, through the ViewId setter or
 * SetTreeViewId, clears the view dirty flag and marks the animation frame dirty. Choosing a frame
 * does the reverse. ParentOccurrenceId is reset to -1 by the ViewId setter and by
 * SetSelectedAnimationFrame, while SetTreeViewId stores the parent occurrence it is given before
 * running the same view-selection steps.
 */
using System.ComponentModel;
using Selmevex.Core.Framework.Documents;
using Selmevex.Core.Framework.Documents.Sequences;
using Selmevex.Core.Framework.Utility;
using Selmevex.Core.Framework.Utility.Extensions;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects;

public class ViewSelection : INotifyPropertyChanged
{
    public enum SelectionType
    {
        View,
        AnimationFrame
    }

    private ViewId _ViewId;
    private bool _isViewDirty = false;
    /// <summary>
    /// -1 stands for no parent occurrence and is the value every selection path except
    /// SetTreeViewId restores.
    /// </summary>
    private int _parentOccurrenceId = -1;
    private SelectionType _selectionType;
    private bool _isAnimationFrameDirty = false;
    private AnimationSequenceId _animationSequenceId;
    private ViewId _animationFrameContainedViewId;
    public event PropertyChangedEventHandler PropertyChanged;

    public SelectionType LatestSelectionType
    {
        get => _selectionType;
        private set => _selectionType = value;
    }

    public ViewId ViewId
    {
        get => _ViewId;
        set
        {
            // Cleared before SetViewId so a plain view selection drops any earlier tree parent;
            // SetTreeViewId skips this step so its own value survives.
            _parentOccurrenceId = -1;
            SetViewId( value );
        }
    }

    private void SetViewId(ViewId vId)
    {
        _isViewDirty = false;
        LatestSelectionType = SelectionType.View;
        _ViewId = vId;
        OnPropertyChanged( "ViewId" );
        // Raised by hand because the field was cleared directly rather than through the
        // IsViewDirty setter.
        OnPropertyChanged( "IsViewDirty" );
        // Going through the property both marks the frame stale and raises its notification, since
        // a view is now the latest selection.
        IsAnimationFrameDirty = true;
    }
    
    public bool IsViewDirty
    {
        get => _isViewDirty;
        set
        {
            _isViewDirty = value;
            OnPropertyChanged( "IsViewDirty" );
        }
    }

    public AnimationSequenceId AnimationSequenceId
    {
        get => _animationSequenceId;
        private set { _animationSequenceId = value; }
    }

    public ViewId AnimationFrameContainedViewId
    {
        get => _animationFrameContainedViewId;
        private set { _animationFrameContainedViewId = value; }
    }

    public void SetSelectedAnimationFrame (AnimationSequenceId sequenceId, ViewId containedViewId)
    {
        LatestSelectionType = SelectionType.AnimationFrame;
        _parentOccurrenceId = -1;
        AnimationSequenceId = sequenceId;
        _isAnimationFrameDirty = false;

        // Only a real change of contained view is announced; the sequence ID above is replaced
        // without any notification.
        if(AnimationFrameContainedViewId != containedViewId)
        {
            AnimationFrameContainedViewId = containedViewId;
            OnPropertyChanged( "AnimationFrameContainedViewId" );
        }

        // Raised by hand because the dirty field was written directly instead of through its
        // setter.
        OnPropertyChanged( "IsAnimationFrameDirty" );
        IsViewDirty = true;
    }

    public bool IsAnimationFrameDirty
    {
        get => _isAnimationFrameDirty;
        set
        {
            _isAnimationFrameDirty = value;
            OnPropertyChanged ( "IsAnimationFrameDirty" );
        }
    }

    public int ParentOccurrenceId
    {
        get => _parentOccurrenceId;
        private set { _parentOccurrenceId = value; }
    }

    private void OnPropertyChanged(string propertyName )
    {
        if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public void SetTreeViewId(ViewId vId, int parentOccId)
    {
        _parentOccurrenceId = parentOccId;
        SetViewId( vId );
    }
}
