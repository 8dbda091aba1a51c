namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// FieldName Event Args with a passed in value. 
    /// </summary>
    public class FieldNameValueEventArgs : FieldNameEventArgs
    {
        /// <summary>
        /// Create a new instance of a field name with a value. 
        /// </summary>
        /// <param name="fieldName">the name of the field.</param>
        /// <param name="value">the value within the field.</param>
        public FieldNameValueEventArgs(string fieldName, object value)
            : base(fieldName)
        {
            // The value is stored by reference and may be null.
            _value = value;
        }

        /// <summary>
        /// The value.
        /// </summary>
        public object Value
        {
            get
            {
                return _value;
            }
        }

        private readonly object _value;
    }
}
