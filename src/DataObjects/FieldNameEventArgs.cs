using System;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// Field Name EventArgs. Used for the DatabaseTrees
    /// </summary>
    public class FieldNameEventArgs : EventArgs
    {
        /// <summary>
        /// Create a new instance of a field name.
        /// </summary>
        /// <param name="fieldName">The name of the field.</param>
        public FieldNameEventArgs(string fieldName)
        {
            // The field name is stored as given, with no check for null or empty.
            _fieldName = fieldName;
        }

        /// <summary>
        /// The name of the field.
        /// </summary>
        public string FieldName
        {
            get
            {
                return _fieldName;
            }
        }

        private readonly string _fieldName;
    }
}
