/*
 * String names for the application's dockable windows, suitable for the windowName arguments that
 * ICoreWindowManager takes.
 */
namespace Selmevex.Core.Component.UI.Interfaces
{
    public static class CadTransformerWindowNames
    {
        /// <summary>
        /// Each constant's value is spelled exactly like its own name, so renaming a constant does
        /// not change the string that other code compares against.
        /// </summary>
        public const string TransformationInspector = "TransformationInspector";
        public const string Workspace = "Workspace";
        public const string ProductStructure = "ProductStructure";
        public const string Find = "Find";
        public const string AddAttributes = "AddAttributes";
        public const string Views = "Views";
        public const string AnnotationSettings = "AnnotationSettings";
        public const string Queries = "Queries";
        public const string ViewQueries = "ViewQueries";
        public const string ThreeD = "ThreeD";
        public const string TableViewer = "TableViewer";
        public const string DocumentViewer = "DocumentViewer";
        public const string DocumentStructure = "DocumentStructure";
        public const string AnimationTools = "AnimationTools";
    }
}
