/*
 * Wraps one animation sequence for display. The selected sequence and frame are read from and
 * written to the parent, so every wrapper under the same parent shares one selection.
 */
using Selmevex.Core.Framework.Documents;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class AnimationSequenceViewModel
    {
        private readonly IAnimationSequence _sequence;
        private readonly ProcessPlanningViewModel _parent;

        public AnimationSequenceViewModel( ProcessPlanningViewModel parent, IAnimationSequence sequence )
        {
            _parent = parent;
            _sequence = sequence;
        }

        public IAnimationSequence Sequence => _sequence;

        /// <summary>
        /// The currently selected Animation Sequence / Frame to display.
        /// </summary>
        public AnimationSequenceFrameInfo SelectedAnimationFrameInfo
        {
            // Throws NullReferenceException if the wrapper was built with a null parent.
            get => Parent.SelectedAnimationFrameInfo;
            set => Parent.SelectedAnimationFrameInfo = value;
        }

        public ProcessPlanningViewModel Parent => _parent;
    }
}
