/*
 * Tests CadTransformerClipboardInfo: a new AddToClipboard replaces the contents and the operation
 * and raises Modified, an empty sequence returns false, a repeated id throws, and a
 * BinaryFormatter round trip keeps ids and operation. Occurrences are mocks that also implement
 * ICadEntity, so Occurrences can be compared as plain ids.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Moq;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Selmevex.Core.Framework.Documents;
using Xunit;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    public class ClipboardTests
    {
        private readonly CadTransformerClipboardInfo _clipboard = new CadTransformerClipboardInfo();

        private static ICadComponentOccurrence Occurrence(int id)
        {
            var occurrence = new Mock<ICadComponentOccurrence>();
            // As<ICadEntity> adds a second interface to the same mock, so casting the occurrence
            // to ICadEntity yields the given id.
            occurrence.As<ICadEntity>().Setup(e => e.Id).Returns(id);
            return occurrence.Object;
        }

        [Fact]
        public void NewCopyOrCutReplacesTheContentsAndSetsTheOperation()
        {
            _clipboard.AddToClipboard(ClipboardOperation.Copy, new[] { Occurrence(1), Occurrence(2) });
            var modified = 0;
            // Subscribing after the first copy counts only the cut's notifications; the test
            // expects that single call to raise Modified twice.
            _clipboard.Modified += (s, e) => modified++;

            Assert.True(_clipboard.AddToClipboard(ClipboardOperation.Cut, new[] { Occurrence(3) }));

            // Ids 1 and 2 are gone, so a new add replaces the contents instead of appending.
            Assert.Equal(new[] { 3 }, _clipboard.Occurrences.ToArray());
            Assert.Equal(ClipboardOperation.Cut, _clipboard.ClipboardOperationType);
            Assert.Equal(2, modified);
        }

        [Fact]
        public void SerializesItsContentsWithoutTheModifiedSubscribers()
        {
            var modified = 0;
            // The round trip must succeed with a subscriber attached; the copy is checked only for
            // its ids and operation.
            _clipboard.Modified += (s, e) => modified++;
            _clipboard.AddToClipboard(ClipboardOperation.Cut, new[] { Occurrence(5) });
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();

            formatter.Serialize(stream, _clipboard);
            stream.Position = 0;
            var copy = (CadTransformerClipboardInfo)formatter.Deserialize(stream);

            Assert.Equal(new[] { 5 }, copy.Occurrences.ToArray());
            Assert.Equal(ClipboardOperation.Cut, copy.ClipboardOperationType);
        }

        [Fact]
        public void EmptySequenceReturnsFalse()
        {
            Assert.False(_clipboard.AddToClipboard(ClipboardOperation.Copy, new ICadComponentOccurrence[0]));
            // After an empty add, ClipboardContainsValidData stays false.
            Assert.False(_clipboard.ClipboardContainsValidData);
        }

        [Fact]
        public void RepeatedIdThrows()
        {
            // Two occurrences with the same id 4 make the call throw ArgumentException.
            Assert.Throws<ArgumentException>(() => _clipboard.AddToClipboard(ClipboardOperation.Copy, new[] { Occurrence(4), Occurrence(4) }));
        }
    }
}
