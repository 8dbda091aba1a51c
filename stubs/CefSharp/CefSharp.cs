// Stand-in for CefSharp, which the package registry here does not serve: only the types that
// AcwDragHandler implements or is handed, with the members it uses.
using System.Collections.Generic;
using CefSharp.Enums;

namespace CefSharp
{
    /// <summary>
    /// Told by the embedded browser when a drag enters it and when its draggable regions change.
    /// </summary>
    public interface IDragHandler
    {
        bool OnDragEnter(IWebBrowser chromiumWebBrowser, IBrowser browser, IDragData dragData, DragOperationsMask mask);
        void OnDraggableRegionsChanged(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IList<DraggableRegion> regions);
    }

    public interface IWebBrowser
    {
    }

    public interface IBrowser
    {
    }

    public interface IFrame
    {
    }

    /// <summary>
    /// What is being dragged; FileNames holds the dragged files' names.
    /// </summary>
    public interface IDragData
    {
        IList<string> FileNames { get; }
    }

    public class DraggableRegion
    {
    }
}

namespace CefSharp.Enums
{
    public enum DragOperationsMask
    {
    }
}
