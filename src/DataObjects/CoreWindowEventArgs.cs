using System;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// Arguments for core window events.
    /// </summary>
    public class CoreWindowEventArgs : EventArgs
    {
        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="windowName">The name of the window.</param>
        public CoreWindowEventArgs(string windowName)
        {
            // The name is stored as given; null is not rejected.
            _windowName = windowName;
        }

        /// <summary>
        /// The name of the window.
        /// </summary>
        public string WindowName
        {
            get
            {
                return _windowName;
            }
        }

        private readonly string _windowName;
    }
}
