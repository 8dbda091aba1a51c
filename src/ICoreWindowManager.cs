/*
 * Shows, hides and focuses windows by their string name, raising WindowChange when the state of a
 * window changes.
 */
using System;
using Selmevex.Core.Component.UI.Interfaces;

namespace Selmevex.Core.Component.UI.Interfaces
{
    public interface ICoreWindowManager
    {
        event EventHandler<CoreWindowEventArgs> WindowChange;
        bool IsWindowHidden(string windowName);
        void ShowWindow(string windowName);
        void HideWindow(string windowName);
        void FocusWindow(string windowName);
    }
}
