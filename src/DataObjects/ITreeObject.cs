/*
 * Contracts for the model tree. ITreeObject describes one node: its identity, names, counts, CAD
 * occurrence links, visibility and per-command stickers, and it raises property change
 * notifications. ITreeObjectProvider looks nodes up by ID, pauses and resumes tree updates, and
 * enumerates child entity IDs and visible occurrences.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Selmevex.Core.Framework.Documents;
using Selmevex.Core.Framework.Utility;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public interface ITreeObject : INotifyPropertyChanged
    {
        ISelectedItem CreateSelectedItem();

        int ID { get; }
        int EntityId { get; }
        int ParentID { get; }
        string DisplayName { get; }
        string SystemName { get; }
        string PublishedName { get; }
        int PostDeleteUseCount { get; }
        int FaceCount { get; }
        int PolygonCount { get; }
        int ImageIndex { get; }
       
        EntityType CadEntityType { get; }
        ICadComponentOccurrence Occurrence { get; }
        ICadInstance OccurrenceInstance { get; }
        ICadDagComponent Component { get; }
        ICoreFingerprint Fingerprint { get; }
        /// <summary>
        /// Recomputes the node's derived values. The caller passes in the ref flag and reads it
        /// back afterwards to learn whether the number of digits changed.
        /// </summary>
        void CalculateValues(ref bool numberOfDigitsChanged);
        object DataObject { get; }
        /// <summary>
        /// Stickers are kept per command type, while HasSticker takes no command type.
        /// </summary>
        bool HasActiveSticker(ECadCommandType commandType);
        bool HasSticker { get; }
        void SetHasActiveSticker(ECadCommandType commandType, bool hasSticker);
        void ClearAllStickers();

        /// <summary>
        ///  item has been deleted - we will keep it in the tree with a 'deleted' marker (icon) and in case another part is cloned
        ///  
        ///  If part - we will add a sticker to the icon
        ///  If gdt/sg - image will be different 
        /// </summary>
        bool IsDeleted { get; }

        EHideFlag Visibility { get; set; }
        double MaxSize { get; }

        void UnsubscribeFromEvents();


        /// <summary>
        /// A separate way to set visibility beside the Visibility setter, named for skipping the
        /// change notification.
        /// </summary>
        void SetVisibilityNoNotification(EHideFlag newVisibility);

    }



    public interface ITreeObjectProvider
    {
        double MaxPartSize { get; }
        ITreeObject GetTreeObject(int id);
        void PauseTreeUpdates();
        void ResumeTreeUpdates();
        /// <summary>
        /// Takes several parent IDs at once and returns the entity IDs of their children.
        /// </summary>
        IEnumerable<int> GetChildTreeObjectEntityIds(IEnumerable<int> parentIds);
        int NodeCount { get; }
        IEnumerable<int> GetVisibleOccurrenceIds();
        IEnumerable<Tuple<ICadComponentOccurrence, EHideFlag>> GetPartOccurrenceVisibility();
        IEnumerable<ICadChildOccurrence> GetVisibleChildOccurrences();
        IEnumerable<int> GetVisibleOrPartiallyVisiblePartOccurrenceIdsOrGdtOccurrenceIdsOrSupplementalGeometryOccurrenceIds();

    }
}
