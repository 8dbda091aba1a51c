/*
 * Pairs an animation sequence with one of its frames as an immutable value that can be compared
 * and hashed. Two instances are equal only when both hold the very same sequence and frame
 * objects.
 */
using Selmevex.Core.Framework.Documents;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class AnimationSequenceFrameInfo
    {
        private readonly IAnimationSequence _sequence;
        private readonly IAnimationFrame _frame;

        public AnimationSequenceFrameInfo( IAnimationSequence sequence, IAnimationFrame frame )
        {
            _sequence = sequence;
            _frame = frame;
        }

        public override int GetHashCode()
        {
            // Nulls count as 0. For example, hashes 1 and 2 give 1*397 ^ 2 = 399. In the default
            // unchecked context, overflow from the multiply wraps around.
            return ( ( Sequence != null ? Sequence.GetHashCode() : 0 )*397 ) ^ ( Frame != null ? Frame.GetHashCode() : 0 );
        }

        /// <summary>
        /// The currently selected Animation Sequence.
        /// </summary>
        public IAnimationSequence Sequence => _sequence;

        /// <summary>
        /// The currently selected Animation Frame
        /// </summary>
        public IAnimationFrame Frame => _frame;

        public override bool Equals( object obj )
        {
            if ( ReferenceEquals( null, obj ) ) return false;
            if ( ReferenceEquals( this, obj ) ) return true;
            // An exact type match is required, so an instance of a subclass never equals a base
            // instance.
            if ( obj.GetType() != GetType() ) return false;
            AnimationSequenceFrameInfo other = ( AnimationSequenceFrameInfo ) obj;
            return ReferenceEquals(Sequence, other.Sequence) && ReferenceEquals(Frame, other.Frame);
        }
    }
}
