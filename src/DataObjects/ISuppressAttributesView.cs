/*
 * Contract for a view that lists attribute suppression items by category and reports whether to
 * commit.
 */
using System.ComponentModel;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public interface ISuppressAttributesView
    {
        bool CommitChanges { get; }
        void AddCategory(string categoryName, BindingList < AttributeSuppressionItem> items);
    }
}
