/*
 * A workspace sub-item for an imported CAD entity, carrying that entity's id.
 */
namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class WorkspaceImportSubItem : WorkspaceSubItem
    {
        private readonly int m_EntityId;

        /// <summary>
        /// Import sub-items are always flagged as CAD entities and get a null tooltip.
        /// </summary>
        public WorkspaceImportSubItem(WorkspaceItem parent, int actionId, string name, int entityId)
            :base(parent, name, true, null, actionId)
        {
            m_EntityId = entityId;
        }

        public int EntityId => m_EntityId;
    }
}
