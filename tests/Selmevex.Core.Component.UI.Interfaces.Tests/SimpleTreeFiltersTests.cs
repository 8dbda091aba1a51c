/*
 * A filter returns true to keep a tree object: ExcludeDeleted drops null and deleted objects
 * whatever their visibility, and ExcludeHidden drops null and Hidden objects.
 */
using Moq;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Selmevex.Core.Framework.Documents;
using Xunit;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    public class SimpleTreeFiltersTests
    {
        private static ITreeObject Node(bool isDeleted, EHideFlag visibility) =>
            Mock.Of<ITreeObject>(t => t.IsDeleted == isDeleted && t.Visibility == visibility);

        [Fact]
        public void NullDeletedHiddenAndHalfHiddenObjects()
        {
            Assert.False(SimpleTreeFilters.ExcludeDeleted(null));
            Assert.False(SimpleTreeFilters.ExcludeHidden(null));
            Assert.False(SimpleTreeFilters.ExcludeDeleted(Node(true, EHideFlag.Visible)));
            Assert.True(SimpleTreeFilters.ExcludeDeleted(Node(false, EHideFlag.Hidden)));
            Assert.True(SimpleTreeFilters.ExcludeHidden(Node(false, EHideFlag.Visible)));
            Assert.True(SimpleTreeFilters.ExcludeHidden(Node(false, EHideFlag.HalfHidden)));
            // Only Hidden is dropped; HalfHidden passes, as the line above shows.
            Assert.False(SimpleTreeFilters.ExcludeHidden(Node(false, EHideFlag.Hidden)));
        }
    }
}
