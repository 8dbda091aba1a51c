using System;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// Encapsulates the arguments to a request for the ViewModel to apply a style
    /// change.
    /// </summary>
    public class TextBoxStyleBoxTypeEventArgs : EventArgs
    {
        /// <summary>
        /// The box type to use.
        /// </summary>
        public string boxType;

        /// <summary>
        /// Constructor with box type.
        /// </summary>
        public TextBoxStyleBoxTypeEventArgs(string boxType)
        {
            // The box type is an unchecked string whose meaning is decided by the receiver.
            this.boxType = boxType;
        }
    }

    /// <summary>
    /// Encapsulates the arguments to a request for the ViewModel to apply a style
    /// change.
    /// </summary>
    public class TextBoxStyleLeaderLineTypeEventArgs : EventArgs
    {
        /// <summary>
        /// The leader line type to use.
        /// </summary>
        public string leaderLineType;

        /// <summary>
        /// Constructor with leader line type.
        /// </summary>
        public TextBoxStyleLeaderLineTypeEventArgs(string leaderLineType)
        {
            // The leader line type is an unchecked string.
            this.leaderLineType = leaderLineType;
        }
    }

    /// <summary>
    /// Encapsulates the arguments to a request for the ViewModel to apply a style
    /// change.
    /// </summary>
    public class TextBoxStyleBorderWidthEventArgs : EventArgs
    {
        /// <summary>
        /// The border width to use.
        /// </summary>
        public string borderWidth;

        /// <summary>
        /// Constructor with border width.
        /// </summary>
        public TextBoxStyleBorderWidthEventArgs(string borderWidth)
        {
            // The width is a string, so the receiver parses it.
            this.borderWidth = borderWidth;
        }
    }

    /// <summary>
    /// Encapsulates the arguments to a request for the ViewModel to apply a style
    /// change.
    /// </summary>
    public class TextBoxStyleBorderColorEventArgs : EventArgs
    {
        /// <summary>
        /// The border color to use.
        /// </summary>
        public string borderColor;

        /// <summary>
        /// Constructor with border color.
        /// </summary>
        public TextBoxStyleBorderColorEventArgs(string borderColor)
        {
            // The border color is a string whose format is not checked here.
            this.borderColor = borderColor;
        }
    }

    /// <summary>
    /// Encapsulates the arguments to a request for the ViewModel to apply a style
    /// change.
    /// </summary>
    public class TextBoxStyleBackgroundColorEventArgs : EventArgs
    {
        /// <summary>
        /// The color to use as a background color.
        /// </summary>
        public string backgroundColor;

        /// <summary>
        /// Constructor with background color.
        /// </summary>
        public TextBoxStyleBackgroundColorEventArgs(string backgroundColor)
        {
            // The background color is a string whose format is not checked here.
            this.backgroundColor = backgroundColor;
        }
    }

}
