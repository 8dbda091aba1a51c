/*
 * Identifies one column of a table-valued attribute by attribute identifier and column name.
 * Equality and hashing use those two values, and the display form joins the attribute name and
 * column name.
 */
using System;
using Selmevex.Core.Framework.DynamicObjectModel;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class FindViewTableColumn
    {
        #region Member Variables

        private readonly DynamicAttributeId _attributeId;
        private readonly string _attributeName;
        private readonly string _columnName;

        #endregion

        #region Constructors & Finalizers

        public FindViewTableColumn(DynamicAttributeId attributeId, string attributeName, string columnName)
        {
            _attributeId = attributeId;
            _attributeName = attributeName;
            _columnName = columnName;
        }

        #endregion

        #region Properties

        public string AttributeName
        {
            get { return _attributeName; }
        }

        public string ColumnName
        {
            get { return _columnName; }
        }

        public DynamicAttributeId AttributeId
        {
            get { return _attributeId; }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            // For AttributeName "Part" and ColumnName "Length" this gives "Part.Length". A null
            // name becomes an empty part, as in ".Length".
            return AttributeName + "." + ColumnName;
        }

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

            return Equals((FindViewTableColumn)obj);
        }

        #endregion

        #region Private Methods

        private bool Equals(FindViewTableColumn b)
        {
            // AttributeName is ignored. Column names compare ordinally, and two null names count
            // as equal.
            return AttributeId.Equals(b.AttributeId) &&
                   string.Equals(ColumnName, b.ColumnName);
        }

        #endregion

        #region Hash Codes

        public override int GetHashCode()
        {
            // Combines the two values Equals uses. A null column name contributes 0, so the result
            // is then the identifier's hash times 397, wrapping on overflow in the default
            // unchecked context.
            return (AttributeId.GetHashCode() * 397) ^ (ColumnName != null ? ColumnName.GetHashCode() : 0);
        }

        #endregion
    }
}
