/*
 * A plain workspace sub-item that adds nothing to the base and passes no tooltip.
 */
namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class WorkspaceDummySubItem : WorkspaceSubItem
    {
        public WorkspaceDummySubItem(WorkspaceItem parent, int actionId, string name, bool isCadEntity) :
            base(parent, name, isCadEntity, null, actionId)
        {
        }
    }
}
