using Selmevex.Core.Framework.Documents;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// These are simple tree filters to use for when we're animating through the tree and trying to discover everything
    /// </summary>
    public static class SimpleTreeFilters
    {
        /// <summary>
        /// If the object is null or deleted then return false. else true.
        /// </summary>
        /// <param name="treeObject">calling object.</param>
        /// <returns>True or False.</returns>
        public static bool ExcludeDeleted(ITreeObject treeObject)
        {
            // Null counts as deleted, so the filter never passes null on.
            return treeObject != null && !treeObject.IsDeleted;
        }

        /// <summary>
        /// If the tree object isn't null and if the object is visible or has partial visibility return true. else return false.
        /// </summary>
        /// <param name="treeObject">Calling Tree Object.</param>
        /// <returns>True or False.</returns>
        public static bool ExcludeHidden(ITreeObject treeObject)
        {
            // Only Visible and HalfHidden pass; every other EHideFlag value, and null, is
            // excluded.
            return treeObject != null && (treeObject.Visibility == EHideFlag.Visible || treeObject.Visibility == EHideFlag.HalfHidden);
        }
    }
}
