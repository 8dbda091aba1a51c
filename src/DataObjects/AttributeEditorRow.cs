/*
 * Holds one row of an attribute editor grid: fixed metadata about the attribute (category,
 * captions, editor kind, limits, combo items, flags) plus a mutable value. Reads of Value hand WPF
 * a media color in place of a drawing color. Writes pass through ConvertValue, which coerces the
 * input to the row's dataType, and the stored result is then reported to the owning
 * AttributeViewModel through FireAttributeModified. Every field but value is readonly, so a row's
 * metadata is fixed once built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Input;
using System.Windows.Media;
using Color = System.Drawing.Color;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class AttributeEditorRow
    {
        private readonly string categoryName;
        private readonly string editorRowName;
        private readonly string editorRowCaption;
        private readonly string fieldName;
        private readonly AttributeViewModel viewModel;
        private readonly SelmevexSpecialEditorType editorType;
        private readonly bool readOnly;
        private readonly decimal? minValue;
        private readonly decimal? maxValue;
        /// <summary>
        /// Target type for ConvertValue and GetDefault; input is compared against it by exact type,
        /// so a boxed int never counts as a match for a long row.
        /// </summary>
        private readonly Type dataType;
        private readonly bool isModified;
        private readonly List<object> comboBoxItems;
        private readonly bool isDeleted;
        /// <summary>
        /// The only mutable field; after a write through Value it holds the model-side type, such
        /// as System.Drawing.Color rather than the WPF color.
        /// </summary>
        private object value;
        private readonly ICommand editCommand;

        public string CategoryName { get { return categoryName; } }
        public string EditorRowName { get { return editorRowName; } }
        public string EditorRowCaption { get { return editorRowCaption; } }
        public string FieldName { get { return fieldName; } }
        public SelmevexSpecialEditorType EditorType { get { return editorType; } }
        public bool ReadOnly { get { return readOnly; } }
        public decimal? MinValue { get { return minValue; } }
        public decimal? MaxValue { get { return maxValue; } }
        public bool IsModified { get { return isModified; } }
        public List<object> ComboBoxItems { get { return comboBoxItems; } }
        public bool IsDeleted { get { return isDeleted; } }
        public object Value
        {
            get
            {
                // Note: WPF color picker doesn't currently support the color interface (System.Windows.Media.Color) so we have
                // to dance around our implementations...
                if (this.value is Color)
                {
                    var color = (Color)this.value;
                    // Alpha is copied too, so transparency survives; when the binding writes this
                    // WPF color back, ConvertValue turns it into a drawing color again.
                    return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
                }
                else
                {
                    return value;
                }
            }
            // The notification runs on every assignment, even when the converted value equals the
            // old one, and only after conversion succeeds; a Convert.To* exception leaves value
            // unchanged and skips FireAttributeModified.
            set
            {
                // Always convert back to the native (ie model (C#)) type to ensure JavaScript api endpoints to this method are handled correctly those
                // who might be working with mix-matched types
                this.value = ConvertValue(value);


                // Send out the event
                viewModel.FireAttributeModified(FieldName, this.value);
            }
        }

        public AttributeEditorRow(AttributeViewModel viewModel, string categoryName, string editorRowName, string editorRowCaption,
                                  string fieldName, SelmevexSpecialEditorType editorType, bool readOnly, decimal? minValue,
                                  decimal? maxValue, Type dataType, bool isModified, List<object> comboBoxItems,
                                  bool isDeleted, object value, ICommand editCommand)
        {
            this.categoryName = categoryName;
            this.editorRowName = editorRowName;
            this.editorRowCaption = editorRowCaption;
            this.fieldName = fieldName;
            this.viewModel = viewModel;
            this.editorType = editorType;
            this.readOnly = readOnly;
            this.minValue = minValue;
            this.maxValue = maxValue;
            this.dataType = dataType;
            this.isModified = isModified;
            this.comboBoxItems = comboBoxItems;
            this.isDeleted = isDeleted;
            // Stored as given, without ConvertValue and without firing FireAttributeModified, so
            // the initial value keeps whatever type the caller passed.
            this.value = value;
            this.editCommand = editCommand;
        }

        public ICommand EditCommand
        {
            get { return editCommand; }
        }

        private object ConvertValue(object value)
        {
            // Null never reaches the Convert calls below: an int row stores 0, a string row stays
            // null.
            if (value == null)
            {
                return GetDefault(dataType);
            }

            var type = value.GetType();
            // A boxed int assigned to a long row fails this test and goes on to Convert.ToInt64.
            if (type == dataType)
            {
                return value;
            }
            else
            {
                // Special conversion for colors so we don't get stuck in the assembly check
                if (dataType == typeof(Color) && value is System.Windows.Media.Color)
                {
                    var v = (System.Windows.Media.Color)value;
                    return Color.FromArgb(v.A, v.R, v.G, v.B);
                }

                // Parameter literals (can occur when edited through the parameter window with parameters placed in the text boxes)
                var str = value as string;
                // A string wrapped in three braces at both ends is stored as the raw string
                // whatever dataType is, so an int row can end up holding "{{{x}}}" rather than a
                // number.
                if (str != null)
                {
                    if (str.StartsWith("{{{") && str.EndsWith("}}}"))
                    {
                        return str;
                    }
                }

                // Standard c# types
                if (dataType == typeof(bool)) return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                // This chain uses the invariant culture, so "1.5" becomes 1.5 for a double row on
                // any locale; it sits outside the try, so bad input throws to the caller, e.g.
                // "300" for a byte row raises OverflowException out of the Value setter.
                if (dataType == typeof(byte)) return Convert.ToByte(value, CultureInfo.InvariantCulture);
                if (dataType == typeof(sbyte)) return Convert.ToSByte(value, CultureInfo.InvariantCulture);
                if (dataType == typeof(char)) return Convert.ToChar(value, CultureInfo.InvariantCulture);
                if (dataType == typeof(decimal)) return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                if (dataType == typeof(double)) return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                if (dataType == typeof(float)) return Convert.ToSingle(value, CultureInfo.InvariantCulture);
                if (dataType == typeof(int)) return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                if (dataType == typeof(uint)) return Convert.ToUInt32(value, CultureInfo.InvariantCulture);
                if (dataType == typeof(long)) return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                if (dataType == typeof(ulong)) return Convert.ToUInt64(value, CultureInfo.InvariantCulture);
                if (dataType == typeof(short)) return Convert.ToInt16(value, CultureInfo.InvariantCulture);
                // Only non-string input reaches this line for a string row, e.g. an int 5 becomes
                // "5".
                if (dataType == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);

                // Anything else, ask the system type converters
                try
                {
                    // Enums, Color from non-WPF input and other unlisted types land here; the
                    // type's converter is used only when it accepts the input's runtime type.
                    var converter = TypeDescriptor.GetConverter(dataType);
                    if (converter.CanConvertFrom(type))
                    {
                        return converter.ConvertFrom(value);
                    }
                }
                catch { }

                // Reached when no converter applies or the converter threw, which the empty catch
                // swallows; the input is then stored unconverted, so value need not be of
                // dataType.
                return value;
            }
        }

        /// <summary>
        /// Each default is boxed as the row's own type, so a null assignment stores a zero of that
        /// type.
        /// </summary>
        private static object GetDefault(Type type)
        {
            if (type == typeof(bool)) return false;
            if (type == typeof (byte)) return (byte) 0;
            if (type == typeof (sbyte)) return (sbyte) 0;
            if (type == typeof (char)) return (char) 0;
            if (type == typeof (decimal)) return (decimal) 0;
            if (type == typeof (double)) return 0.0d;
            if (type == typeof (float)) return 0.0f;
            if (type == typeof (int)) return 0;
            if (type == typeof (uint)) return (uint) 0;
            if (type == typeof (long)) return (long) 0;
            if (type == typeof (ulong)) return (ulong) 0;
            if (type == typeof (short)) return (short) 0;
            // Nullable numerics, enums, Color and every other unlisted type also fall through to
            // null, since the checks above compare exact types.
            if (type == typeof (string)) return null; 
            return null;
        }
    }
}
