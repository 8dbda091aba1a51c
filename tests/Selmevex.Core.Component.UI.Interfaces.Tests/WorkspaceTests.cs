/*
 * Tests WorkspaceItem's Details text and the change notifications that accompany it, and checks
 * that sub-items take their action id from their parent item.
 */
using System;
using Moq;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Selmevex.Core.Framework.CommandSets;
using Selmevex.Core.Framework.DynamicObjectModel;
using Selmevex.Core.Framework.Formats;
using Xunit;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    public class WorkspaceTests
    {
        private readonly WorkspaceViewModel _viewModel = new WorkspaceViewModel();

        /// <summary>
        /// Builds an item whose mocked command args report the given ActionId and adds it to the
        /// view model's Imports.
        /// </summary>
        private WorkspaceItem Import(string fullName, int actionId)
        {
            var item = new WorkspaceItem(_viewModel, "a.stp", fullName, Mock.Of<ICadCommandArgs>(a => a.ActionId == actionId), false, null, true);
            _viewModel.Imports.Add(item);
            return item;
        }

        [Fact]
        public void DetailsShowTheFormatWhenOneIsSelectedAndAreAnnouncedWithWhatFeedsThem()
        {
            var item = Import("/data/a.stp", 1);
            // With no format selected, Details is just the full name.
            Assert.Equal("/data/a.stp", item.Details);
            var changes = Notifications.Record(item);
            var step = new WorkspaceFormat(Mock.Of<IFormat>(), "STEP");

            // The second assignment repeats the same format and raises nothing. Each real change
            // to SelectedFormat or FullName is followed by a Details notification.
            item.SelectedFormat = step;
            item.SelectedFormat = step;
            item.FullName = "/data/b.stp";

            // Details is the full name followed by the format's name in parentheses.
            Assert.Equal("/data/b.stp (STEP)", item.Details);
            Assert.Equal(new[] { "SelectedFormat", "Details", "FullName", "Details" }, changes);
        }

        [Fact]
        public void AttributeSubItemTakesItsActionIdFromTheParentAndSupportsCopyingItsName()
        {
            var item = Import("/data/a.stp", 7);

            // The attribute sub-item is given no action id, so the 7 asserted below must come from
            // the parent item.
            var attribute = new WorkspaceAttributeSubItem(item, "Mass", new DynamicAttributeId(Guid.NewGuid()), "kg");
            var dummy = new WorkspaceDummySubItem(item, 3, "Body", true);

            Assert.Equal(7, attribute.ActionId);
            Assert.True(attribute.IsCopyNameSupported);
            Assert.False(dummy.IsCopyNameSupported);
            Assert.Equal("Mass", attribute.ToString());
        }
    }
}
