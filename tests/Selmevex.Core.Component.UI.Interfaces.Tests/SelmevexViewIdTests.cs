/*
 * SelmevexViewId equality, ==, != and hash follow the Guid only; the display name takes no part,
 * so a renamed view is still the same view.
 */
using System;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Xunit;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    public class SelmevexViewIdTests
    {
        [Fact]
        public void IdsAreEqualByGuidWhateverTheName()
        {
            var id = Guid.NewGuid();
            var view = new SelmevexViewId(id, "3D");

            Assert.True(view == new SelmevexViewId(id, "Renamed"));
            Assert.Equal(view.GetHashCode(), new SelmevexViewId(id, "Renamed").GetHashCode());
            Assert.True(view != new SelmevexViewId(Guid.NewGuid(), "3D"));
        }
    }
}
