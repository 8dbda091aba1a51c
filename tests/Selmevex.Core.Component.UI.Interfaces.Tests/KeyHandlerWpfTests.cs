/*
 * Tests KeyHandlerWpf, which binds shortcuts without a view and runs either a delegate or a
 * command through the document. HandleKeys reports the key handled at once but queues the work on
 * the dispatcher, so each test pumps it with ProcessQueue before checking effects. The dispatcher
 * is the test thread's own.
 */
using System;
using System.Windows.Forms;
using System.Windows.Threading;
using Moq;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Selmevex.Core.Framework.CommandSets;
using Selmevex.Core.Framework.Documents;
using Xunit;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    public class KeyHandlerWpfTests
    {
        private readonly Mock<IScriptDocument> _document = new Mock<IScriptDocument>();
        private readonly Dispatcher _dispatcher = Dispatcher.CurrentDispatcher;
        private readonly KeyHandlerWpf _handler;

        public KeyHandlerWpfTests()
        {
            _handler = new KeyHandlerWpf(_document.Object, _dispatcher);
        }

        /// <summary>
        /// Lets the dispatcher run what is queued so far, as a host's message loop would.
        /// </summary>
        private void ProcessQueue()
        {
            var frame = new DispatcherFrame();
            // The frame ends when this Background item runs; work queued earlier at the same or a
            // higher priority runs before it.
            _dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
            Dispatcher.PushFrame(frame);
        }

        [Fact]
        public void BoundActionIsQueuedAndRunsWhenTheDispatcherProcessesItsQueue()
        {
            var runs = 0;
            _handler.AddKeyShortcut("Ctrl+F or F3", () => runs++);
            _handler.AddKeyShortcut("Ctrl+1", () => runs += 10);
            var e = new KeyEventArgs(Keys.Control | Keys.F);

            // The view is passed but the bindings have none; Ctrl+F matches "Ctrl+F or F3".
            _handler.HandleKeys(new SelmevexViewId(Guid.NewGuid(), "3D"), e);

            Assert.True(e.Handled);
            // Still 0: the action is only queued until the dispatcher runs.
            Assert.Equal(0, runs);
            ProcessQueue();
            Assert.Equal(1, runs);
            // The Keys overload returns whether the key was handled; after the second pump runs is
            // 1 + 10 = 11.
            Assert.True(_handler.HandleKeys(Keys.Control | Keys.D1));
            ProcessQueue();
            Assert.Equal(11, runs);
        }

        [Fact]
        public void CommandBindingRunsThroughTheDocumentWithNullArguments()
        {
            var command = Mock.Of<ICommand>();
            _handler.AddKeyShortcut("F3", command);

            Assert.True(_handler.HandleKeys(Keys.F3));
            ProcessQueue();

            // A command binding goes to the document with null arguments.
            _document.Verify(d => d.ExecuteCommand(command, null), Times.Once);
        }

        [Fact]
        public void KeyBoundToNullStaysUnhandled()
        {
            // The key counts as bound for IsKeyHandled, yet HandleKeys returns false and queues
            // nothing.
            _handler.AddKeyShortcut("F4", (Action)null);

            Assert.True(_handler.IsKeyHandled(Keys.F4));
            Assert.False(_handler.HandleKeys(Keys.F4));
        }

        [Fact]
        public void DuplicateAddAndUpdateOfMissingKeyThrow()
        {
            _handler.AddKeyShortcut("F2", () => { });

            // F2 is already bound, so the whole add throws even though Esc is free; whether Esc
            // got bound is not checked.
            Assert.Throws<InvalidOperationException>(() => _handler.AddKeyShortcut("Esc or F2", () => { }));
            Assert.Throws<InvalidOperationException>(() => _handler.UpdateKeyShortcut("F5", () => { }));
        }
    }
}
