/*
 * Converts a CefSharp drag entering the browser into a WPF DragEventArgs that other code can read
 * back. OnDragEnter copies the dragged file names into a file-drop DataObject, builds the event
 * through reflection and stores it in _dragEvent. GetDragEventArgs returns that stored value.
 * Changes to draggable regions are ignored.
 */
using System.Windows;
using CefSharp;
using CefSharp.Enums;
using System.Reflection;
using System.Linq;
using System.Collections.Specialized;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class AcwDragHandler : IDragHandler
    {
        private DragEventArgs _dragEvent;

        public bool OnDragEnter(IWebBrowser chromium, IBrowser browser, IDragData dragData, DragOperationsMask dragOperationsMask)
        {
            StringCollection files = new StringCollection();
            files.AddRange(dragData.FileNames.ToArray());

            DataObject startingDataObject = new DataObject();
            startingDataObject.SetFileDropList(files);

            DragDropKeyStates keyState = DragDropKeyStates.LeftMouseButton;

            DragDropEffects allowedEffects = DragDropEffects.Copy;

            DependencyObject source = new DependencyObject();
            Point location = new Point();

            // DragEventArgs has no public constructor, so the one non-public instance constructor
            // is fetched; Single throws InvalidOperationException if there is none or more than
            // one.
            var dragEventConstructor = typeof(DragEventArgs)
                .GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)
                .Single();

            // The order must match that constructor's parameters, otherwise Invoke throws.
            object[] arguments = new object[] { startingDataObject, keyState, allowedEffects, source, location };
            _dragEvent = (DragEventArgs)dragEventConstructor.Invoke(arguments);

            // Returning false lets CefSharp continue its default drag handling rather than cancel
            // the drag.
            return false;
        }

        public void OnDraggableRegionsChanged(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, System.Collections.Generic.IList<DraggableRegion> regions)
        {
            return;
        }

        public DragEventArgs GetDragEventArgs()
        {
            // Null until the first OnDragEnter; each later drag replaces the value.
            return _dragEvent;
        }
    }
}
