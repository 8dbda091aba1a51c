/*
 * A workspace sub-item for a single dynamic attribute, always marked as not being a CAD entity.
 */
using Selmevex.Core.Framework.DynamicObjectModel;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class WorkspaceAttributeSubItem : WorkspaceSubItem
    {
        private readonly DynamicAttributeId m_AttributeId;

        /// <summary>
        /// The action id comes from parent.CommandArgs, so the parent and its command args must be
        /// non-null.
        /// </summary>
        public WorkspaceAttributeSubItem(WorkspaceItem parent, string name, DynamicAttributeId attributeId, string toolTip)
            : base(parent, name, false, toolTip, parent.CommandArgs.ActionId)
        {
            m_AttributeId = attributeId;
        }

        public DynamicAttributeId AttributeId => m_AttributeId;

        /// <summary>
        /// Attribute sub-items report copy-name support as true whatever the base class field
        /// holds.
        /// </summary>
        public override bool IsCopyNameSupported => true;
    }
}
