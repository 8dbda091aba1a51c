/*
 * Checks how ProcessStep shows itself and compares, the special UnboundAnimationsProcessStep, and
 * AnimationSequenceFrameInfo equality over a sequence and a frame.
 */
using Moq;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Selmevex.Core.Framework.Documents;
using Selmevex.Core.Framework.Utility;
using Xunit;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    public class ProcessStepTests
    {
        /// <summary>
        /// Builds a step with a null first argument and the description as linking text.
        /// </summary>
        private static ProcessStep Step(string process, int level, int index, string description = "") =>
            new ProcessStep(null, new LinkingText(process), level, index, false, "Process", new LinkingText(description), false);

        [Fact]
        public void ToStringIndentsByLevel()
        {
            // Level 3 gives two tabs and level 1 none: one tab for each level above 1.
            Assert.Equal("\t\tDrill", Step("Drill", 3, 1).ToString());
            Assert.Equal("Drill", Step("Drill", 1, 1).ToString());

            var unbound = new UnboundAnimationsProcessStep(null);
            Assert.Equal("Unbound Animations", unbound.ToString());
            Assert.True(unbound.HasAnimation);
        }

        [Fact]
        public void StepsAreEqualOnProcessTextLevelAndIndex()
        {
            var drill = Step("Drill", 2, 4, "first");

            // The description takes no part in equality.
            Assert.Equal(drill, Step("Drill", 2, 4, "other"));
            Assert.NotEqual(drill, Step("Ream", 2, 4));
            Assert.NotEqual(drill, Step("Drill", 3, 4));
            Assert.NotEqual(drill, Step("Drill", 2, 5));
            // A plain step with the same text, level 0 and index 0 is expected to differ from the
            // unbound step.
            Assert.False(Step("Unbound Animations", 0, 0).Equals((object)new UnboundAnimationsProcessStep(null)));
        }

        [Fact]
        public void FrameInfosAreEqualForTheSameSequenceAndFrame()
        {
            var sequence = Mock.Of<IAnimationSequence>();
            var frame = Mock.Of<IAnimationFrame>();
            var info = new AnimationSequenceFrameInfo(sequence, frame);

            Assert.Equal(info, new AnimationSequenceFrameInfo(sequence, frame));
            Assert.Equal(info.GetHashCode(), new AnimationSequenceFrameInfo(sequence, frame).GetHashCode());
            // The same sequence and frame mocks give equal infos and hashes; a different frame
            // mock makes them unequal.
            Assert.NotEqual(info, new AnimationSequenceFrameInfo(sequence, Mock.Of<IAnimationFrame>()));
        }
    }
}
