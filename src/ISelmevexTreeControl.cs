using System;
using System.Windows.Forms;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Selmevex.Core.Framework.Utility;
using Selmevex.Core.Framework.Utility.CustomEventArgs;

namespace Selmevex.Core.Component.UI.Interfaces
{
    /// <summary>
    /// Tree view contract shared by the workspace tree views; columns are addressed by field name.
    /// </summary>
    public interface ISelmevexTreeControl
    {
        event EventHandler<EventArgs> TreeDragDropOccurred;
        event EventHandler<SelmevexTreeDragDropEventArgs> TreeDragOverNode;
        event EventHandler<EventArgs> FilterChanged;
        event EventHandler<EventArgs> ColumnVisibilityChange;

        ITreeObjectProvider TreeObjectProvider { get; set; }
        ImageList ColumnsImageList { set; }
        ImageList SelectImageList { set; }
        ContextMenuStrip ContextMenuStrip { get; set; }
        /// <summary>
        /// Predicate deciding which tree objects are shown; RefreshTreeFilter reapplies it after a
        /// change.
        /// </summary>
        Func<ITreeObject, bool> TreeVisibilityFilter { get; set; }
        IBasicSelection Selection { get; set; }
        /// <summary>
        /// VisibleColumns holds the column visibility as a single string, so it can be saved and
        /// restored.
        /// </summary>
        string VisibleColumns { get; set; }
        bool Enabled { get; set; }

        void ExpandAll();

        void AddNumberColumn(string caption, string fieldName, bool visible, int imageIndex);
        void AddTheImageColumn(string caption, string fieldName, bool visible, int imageIndex);
        /// <summary>
        /// Image, number and name columns are registered by field name, and ShowColumnByFieldName
        /// and HideColumnByFieldName later use that same name.
        /// </summary>
        void AddTheNameColumn(string fieldName);

        void ShowColumnByFieldName(string fieldName);
        void HideColumnByFieldName(string fieldName);

        /// <summary>
        /// The name of this method will probably change in the future. For now, it is invoked after the user invokes the "Refresh" command of the tree view.
        /// Allows the tree control to update its icons, as appropriate.
        /// </summary>
        /// <param name="newCommandType">The command type for the current file.</param>
        void UpdateImageInfo(ECadCommandType newCommandType);

        // Attempt to preserve the expand/collapse state and reapply it to a new dataset.
        void PreserveCollapsedNodeState();
        /// <summary>
        /// Call PreserveCollapsedNodeState before the data set is replaced and
        /// RestoreCollapsedNodes after, or the expand state is lost.
        /// </summary>
        void RestoreCollapsedNodes();

        CadTransformerClipboardInfo Clipboard { get; set; }
        /// <summary>
        /// Takes the same field name that was used to register the column.
        /// </summary>
        bool IsFieldVisible(string fieldName);
        void RefreshTreeFilter();

        /// <summary>
        /// Highlights a tree node in response to a query.
        /// </summary>
        /// <param name="occurrenceId">A BOM occurrence whose tree node should be highlighted.</param>
        void HighlightOccurrence(int occurrenceId);

        /// <summary>
        /// Clear highlighting on the tree.
        /// </summary>
        void ClearHighlighting();

        /// <summary>
        /// Call this if the highlight set has changed.
        /// </summary>
        void RefreshHighlighting();

        /// <summary>
        /// "Is this occurrence id highlighted in response to a query/find?"
        /// </summary>
        /// <param name="occurrenceId"></param>
        /// <returns></returns>
        bool IsOccurrenceHighlighted(int occurrenceId);
    }
}
