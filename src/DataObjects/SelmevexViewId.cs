/*
 * Identifies a view by a Guid, with a display name attached for showing and logging. Equality and
 * hashing use only the Guid, so two ids with the same Guid but different names match and fall into
 * the same hash bucket.
 */
using System;
using System.Globalization;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public struct SelmevexViewId : IEquatable<SelmevexViewId>
    {
        /// <summary>
        /// Both presets use Guid.Empty, so InvalidId == GlobalId is true, and so is
        /// default(SelmevexViewId) compared with either.
        /// </summary>
        private static readonly SelmevexViewId InvalidViewId = new SelmevexViewId(Guid.Empty, "INVALID VIEW ID");
        private static readonly SelmevexViewId GlobalView = new SelmevexViewId( Guid.Empty, "Global" );
        private readonly Guid _id;
        private readonly string _displayName;

        public SelmevexViewId( Guid id, string displayName )
        {
            _id = id;
            _displayName = displayName;
        }

        public Guid Id => _id;

        public static SelmevexViewId InvalidId => InvalidViewId;

        public string DisplayName => _displayName;

        public static SelmevexViewId GlobalId => GlobalView;

        public static bool operator ==(SelmevexViewId a, SelmevexViewId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(SelmevexViewId a, SelmevexViewId b)
        {
            return !(a == b);
        }

        public bool Equals( SelmevexViewId viewId )
        {
            return Id == viewId.Id; // NOTE: Do not check DisplayName when comparing.
        }

        public override bool Equals( object obj )
        {
            // A null or any other type fails the is test and returns false. A boxed SelmevexViewId
            // is unboxed and compared by Guid.
            if ( !(obj is SelmevexViewId) ) return false;

            return Equals( ( SelmevexViewId ) obj );
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            // For example, Guid.Empty with the name "Global" becomes
            // "00000000-0000-0000-0000-000000000000 (Global)".
            return string.Format( CultureInfo.InvariantCulture, "{0} ({1})", Id, DisplayName );
        }
    }
}
