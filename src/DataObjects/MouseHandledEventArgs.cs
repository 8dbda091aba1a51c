using System;
using System.Windows.Forms;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// An arbitrary mouse event with a handled flag.
    /// </summary>
    public class MouseHandledEventArgs : EventArgs
    {
        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="mouseEventArgs">A .NET Forms mouse events args instance to wrap.</param>
        public MouseHandledEventArgs(MouseEventArgs mouseEventArgs)
        {
            // The wrapped args must be non-null, because Button, X and Y read from them on every
            // access.
            _mouseEventArgs = mouseEventArgs;
        }

        /// <summary>
        /// True if the mouse event has been handled.
        /// </summary>
        public bool Handled
        {
            // Handled is the only mutable state, so handlers can use it to stop later processing.
            get { return _handled; }
            set { _handled = value; }
        }

        ///<summary>
        ///Gets which mouse button was pressed
        ///</summary>
        ///<returns>
        ///One of the <see cref="T:System.Windows.Forms.MouseButtons"/> values indicating which mouse button was pressed.
        ///</returns>
        public MouseButtons Button
        {
            // These pass-through properties read the wrapped args each time and store nothing of
            // their own.
            get { return _mouseEventArgs.Button; }
        }

        ///<summary>
        ///Gets the x-coordinate of the mouse during the event.
        ///</summary>
        public int X
        {
            get { return _mouseEventArgs.X; }
        }

        ///<summary>
        ///Gets the y-coordinate of the mouse during the event.
        ///</summary>
        public int Y
        {
            get { return _mouseEventArgs.Y; }
        }

        /// <summary>
        /// The wrapped mouse event args.
        /// </summary>
        private readonly MouseEventArgs _mouseEventArgs;

        /// <summary>
        /// Set to true if the click is handled.
        /// </summary>
        private bool _handled;
    }
}
