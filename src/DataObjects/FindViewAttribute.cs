/*
 * Pairs a dynamic attribute identifier with the text shown for it. Equality and hashing use the
 * identifier alone, so two instances with different display text still compare equal and fall in
 * the same hash bucket.
 */
using System;
using Selmevex.Core.Framework.DynamicObjectModel;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class FindViewAttribute
    {
        #region Member Variables

        private readonly DynamicAttributeId _attributeId;
        private readonly string _displayText;

        #endregion

        #region Constructors & Finalizers

        public FindViewAttribute(DynamicAttributeId attributeId, string displayText)
        {
            _attributeId = attributeId;
            _displayText = displayText;
        }

        #endregion

        #region Properties

        public DynamicAttributeId AttributeId
        {
            get { return _attributeId; }
        }

        public string DisplayText
        {
            get { return _displayText; }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            return DisplayText;
        }

        /// <summary>
        /// Equal only to an object of exactly the same runtime type, so a subclass instance never
        /// equals a base instance even when the identifiers match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((FindViewAttribute)obj);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// DisplayText takes no part in the comparison.
        /// </summary>
        private bool Equals(FindViewAttribute attribute)
        {
            return AttributeId.Equals(attribute.AttributeId);
        }

        #endregion

        #region Hash Codes

        /// <summary>
        /// Matches Equals by hashing only the identifier.
        /// </summary>
        public override int GetHashCode()
        {
            return AttributeId.GetHashCode();
        }

        #endregion
    }
}
