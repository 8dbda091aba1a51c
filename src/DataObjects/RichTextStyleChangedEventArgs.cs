using System;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// Encapsulates the arguments to a request for the ViewModel to apply a style
    /// change.
    /// </summary>
    public class RichTextStyleFontEventArgs : EventArgs
    {
        /// <summary>
        /// New font to use
        /// </summary>
        public string font;

        /// <summary>
        /// Constructor with font.
        /// </summary>
        public RichTextStyleFontEventArgs(string font)
        {
            // The font is carried as a raw string; the receiving view model decides what it means.
            this.font = font;
        }
    }

    /// <summary>
    /// Encapsulates the arguments to a request for the ViewModel to apply a style
    /// change.
    /// </summary>
    public class RichTextStyleFontSizeEventArgs : EventArgs
    {
        /// <summary>
        /// New font size to use.
        /// </summary>
        public string size;

        /// <summary>
        /// Constructor with size.
        /// </summary>
        public RichTextStyleFontSizeEventArgs(string size)
        {
            // The size is a string, not a number, so the receiver has to parse it.
            this.size = size;
        }
    }

    /// <summary>
    /// Encapsulates the arguments to a request for the ViewModel to apply a style
    /// change.
    /// </summary>
    public class RichTextStyleColorEventArgs : EventArgs
    {
        /// <summary>
        /// New font color to use.
        /// </summary>
        public string color;

        /// <summary>
        /// Constructor with color.
        /// </summary>
        public RichTextStyleColorEventArgs(string color)
        {
            // The color is carried as a string, so parsing and any format rules are left to the
            // receiver.
            this.color = color;
        }
    }

    /// <summary>
    /// Encapsulates the arguments to a request for the ViewModel to apply a style
    /// change.
    /// </summary>
    public class RichTextStyleBoldEventArgs : EventArgs
    {
        /// <summary>
        /// Whether to set font to bold.
        /// </summary>
        public bool bold;

        /// <summary>
        /// Constructor with bold setting.
        /// </summary>
        public RichTextStyleBoldEventArgs(bool bold)
        {
            // True asks for bold and false asks for it to be removed.
            this.bold = bold;
        }
    }

    /// <summary>
    /// Encapsulates the arguments to a request for the ViewModel to apply a style
    /// change.
    /// </summary>
    public class RichTextStyleItalicEventArgs : EventArgs
    {
        /// <summary>
        /// Whether to set font to italic.
        /// </summary>
        public bool italic;

        /// <summary>
        /// Constructor with italic setting.
        /// </summary>
        public RichTextStyleItalicEventArgs(bool italic)
        {
            // True asks for italic and false asks for it to be removed.
            this.italic = italic;
        }
    }

    /// <summary>
    /// Encapsulates the arguments to a request for the ViewModel to apply a style
    /// change.
    /// </summary>
    public class RichTextStyleAlignmentEventArgs : EventArgs
    {
        /// <summary>
        /// The alignment to use,
        /// </summary>
        public string alignment;

        /// <summary>
        /// Constructor with alignment.
        /// </summary>
        public RichTextStyleAlignmentEventArgs(string alignment)
        {
            // The alignment is an unchecked string, so any text is accepted here.
            this.alignment = alignment;
        }
    }
}
