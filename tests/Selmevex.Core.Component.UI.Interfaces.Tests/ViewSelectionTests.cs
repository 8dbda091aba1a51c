/*
 * Checks how a ViewSelection records whether a view or an animation frame was chosen last, which
 * side it then marks dirty, when it resets the parent occurrence id to -1, and when it announces
 * the frame's contained view. xUnit builds a fresh instance of this class for each test, so every
 * test starts from an untouched selection and two distinct view ids.
 */
using System;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Selmevex.Core.Framework.Documents.Sequences;
using Selmevex.Core.Framework.Utility;
using Xunit;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    public class ViewSelectionTests
    {
        private readonly ViewSelection _selection = new ViewSelection();
        private readonly ViewId _front = new ViewId(Guid.NewGuid());
        private readonly ViewId _side = new ViewId(Guid.NewGuid());

        [Fact]
        public void ChoosingOneMarksTheOtherDirty()
        {
            // Assigning ViewId directly counts as a view selection, so the view side is clean and
            // the animation-frame side is dirty.
            _selection.ViewId = _front;
            Assert.Equal(ViewSelection.SelectionType.View, _selection.LatestSelectionType);
            Assert.False(_selection.IsViewDirty);
            Assert.True(_selection.IsAnimationFrameDirty);

            // Choosing a frame afterwards flips both flags and the latest type, whichever view id
            // the frame holds.
            _selection.SetSelectedAnimationFrame(new AnimationSequenceId(), _side);
            Assert.Equal(ViewSelection.SelectionType.AnimationFrame, _selection.LatestSelectionType);
            Assert.True(_selection.IsViewDirty);
            Assert.False(_selection.IsAnimationFrameDirty);
        }

        [Fact]
        public void ParentOccurrenceSurvivesSetTreeViewIdAndIsResetByViewIdAndByAFrame()
        {
            // SetTreeViewId stores the occurrence id. A later direct ViewId assignment resets it
            // to -1, and so does a frame selection made after a second SetTreeViewId with 7.
            _selection.SetTreeViewId(_front, 42);
            Assert.Equal(42, _selection.ParentOccurrenceId);

            _selection.ViewId = _side;
            Assert.Equal(-1, _selection.ParentOccurrenceId);

            _selection.SetTreeViewId(_front, 7);
            _selection.SetSelectedAnimationFrame(new AnimationSequenceId(), _side);
            Assert.Equal(-1, _selection.ParentOccurrenceId);
        }

        [Fact]
        public void ContainedViewIsAnnouncedOnlyWhenItChanges()
        {
            var sequence = new AnimationSequenceId();
            _selection.SetSelectedAnimationFrame(sequence, _front);
            // Recording starts after the first frame selection, so that setup change is not
            // counted.
            var changes = Notifications.Record(_selection);

            // This is a new ViewId built from the same Guid, so the test expects ViewId to compare
            // by its Id and no change to be announced.
            _selection.SetSelectedAnimationFrame(sequence, new ViewId(_front.Id));
            Assert.DoesNotContain("AnimationFrameContainedViewId", changes);

            _selection.SetSelectedAnimationFrame(sequence, _side);
            Assert.Contains("AnimationFrameContainedViewId", changes);
            Assert.Equal(_side, _selection.AnimationFrameContainedViewId);
        }
    }
}
