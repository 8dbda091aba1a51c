using System;
using System.Collections.Generic;
using Selmevex.Core.Framework.Documents;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    /// <summary>
    /// Provides a clipboard to the CadTransformerWindow
    /// </summary>
    [Serializable]
    public class CadTransformerClipboardInfo
    {
        /// <summary>
        /// Only the keys are used, as a set of occurrence ids; the bool values are always false.
        /// </summary>
        private readonly Dictionary<int, bool> components = new Dictionary<int, bool>();

        // Subscribers are not part of the clipboard contents, so they are left out of serialization.
        [field: NonSerialized]
        public event EventHandler<EventArgs> Modified;

        public IEnumerable<int> Occurrences
        {
            get { return components.Keys; }
        }

        public bool ContainsOccurrence(int occurrenceId)
        {
            return components.ContainsKey(occurrenceId);
        }

        public int Count
        {
            get { return components.Count; }
        }

        public ClipboardOperation ClipboardOperationType { get; private set; }

        public bool ClipboardContainsValidData
        {
            get { return Count > 0; }
        }

        /// <summary>
        /// Adds the ids of the given component occurrences to the clipboard
        /// </summary>
        public bool AddToClipboard(ClipboardOperation operationType, IEnumerable<ICadComponentOccurrence> componentOccurrences)
        {
            // The operation type is set before the clipboard is cleared, so handlers of Clear's
            // Modified event already see the new operation type.
            ClipboardOperationType = operationType;
            // Each call replaces the clipboard contents instead of adding to them. Modified fires
            // twice, once on clearing and once after filling.
            Clear();

            foreach (var occurrence in componentOccurrences)
            {
                // Each occurrence must also be an ICadEntity, or the cast throws. A duplicate id
                // throws from Dictionary.Add and leaves the clipboard half-filled, with no second
                // Modified event raised.
                components.Add(((ICadEntity)occurrence).Id, false);
            }

            RaiseModifiedEvent();
            // Returns false when the sequence was empty.
            return ClipboardContainsValidData;
        }

        public void Clear()
        {
            components.Clear();
            RaiseModifiedEvent();
        }

        private void RaiseModifiedEvent()
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }
}
