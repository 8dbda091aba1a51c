using System;
using System.Collections.Generic;
using Selmevex.Core.Framework.Documents;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// Visibility changed event arguments.
    /// </summary>
    public class EntityVisibilityChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="affectedIds">The key are the ID and the value.</param>
        /// <param name="changingView">True if we're changing the entire view, False for one or more entities.</param>
        public EntityVisibilityChangedEventArgs(Dictionary<int, EHideFlag> affectedIds, bool changingView)
        {
            // The dictionary is kept by reference, so later changes by the caller are visible to
            // handlers.
            _affectedIds = affectedIds;
            _changingView = changingView;
        }

        /// <summary>
        /// True if we're changing the view, False if one or more entities.
        /// </summary>
        public bool ChangingView
        {
            get
            {
                return _changingView;
            }
        }

        /// <summary>
        /// The IDs that have been changed.
        /// </summary>
        public Dictionary<int, EHideFlag> AffectedIds
        {
            get
            {
                // Handlers receive the same mutable dictionary and can change it for later
                // handlers.
                return _affectedIds;
            }
        }

        private readonly bool _changingView;
        private readonly Dictionary<int, EHideFlag> _affectedIds;
    }
}
