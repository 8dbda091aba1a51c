/*
 * Drives KeyHandler against a mocked IScriptDocument: shortcut strings parse into per-view key
 * bindings, HandleKeys runs the bound command by instance name and sets Handled, a view's own
 * binding beats a global one, adding a bound key or updating an unbound one throws, removal by
 * command name clears every view, and a copied handler owns its bindings. Each test gets a fresh
 * handler and mock.
 */
using System;
using System.Windows.Forms;
using Moq;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Selmevex.Core.Framework.CommandSets;
using Selmevex.Core.Framework.Documents;
using Xunit;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    public class KeyHandlerTests
    {
        private readonly Mock<IScriptDocument> _document = new Mock<IScriptDocument>();
        private readonly KeyHandler _handler;
        private readonly SelmevexViewId _view = new SelmevexViewId(Guid.NewGuid(), "3D");
        private readonly SelmevexViewId _otherView = new SelmevexViewId(Guid.NewGuid(), "Tree");

        public KeyHandlerTests()
        {
            _handler = new KeyHandler(_document.Object);
        }

        /// <summary>
        /// The mock answers only InstanceName, which is all the handler passes on to the document.
        /// </summary>
        private static ICommand Command(string name) => Mock.Of<ICommand>(c => c.InstanceName == name);

        /// <summary>
        /// True when a binding matched and the handler marked the event handled.
        /// </summary>
        private bool Press(SelmevexViewId view, Keys keys)
        {
            var e = new KeyEventArgs(keys);
            _handler.HandleKeys(view, e);
            return e.Handled;
        }

        [Fact]
        public void ShortcutsParseIntoBindingsThatRunTheirCommand()
        {
            // "or" separates alternatives, so both Ctrl+S and F3 run Save, twice in all below;
            // "Esc" matches Keys.Escape and "1" matches Keys.D1.
            _handler.AddKeyShortcut(_view, "Ctrl+S or F3", Command("Save"));
            _handler.AddKeyShortcut(_view, "Esc", Command("Cancel"));
            _handler.AddKeyShortcut(_view, "Ctrl+1", Command("FirstTab"));

            Assert.True(Press(_view, Keys.Control | Keys.S));
            Assert.True(Press(_view, Keys.F3));
            Assert.True(Press(_view, Keys.Escape));
            // S without Control matches no binding, stays unhandled and runs nothing.
            Assert.False(Press(_view, Keys.S));
            Assert.True(Press(_view, Keys.Control | Keys.D1));

            _document.Verify(d => d.ExecuteCommand("Save"), Times.Exactly(2));
            _document.Verify(d => d.ExecuteCommand("Cancel"), Times.Once);
            _document.Verify(d => d.ExecuteCommand("FirstTab"), Times.Once);
            // No other call shows that unmatched presses never reach the document.
            _document.VerifyNoOtherCalls();
        }

        [Fact]
        public void ViewBindingWinsAndGlobalBindingNeedsControlAndNoViewBinding()
        {
            _handler.AddKeyShortcut(SelmevexViewId.GlobalId, "Ctrl+S", Command("GlobalSave"));
            _handler.AddKeyShortcut(SelmevexViewId.GlobalId, "F5", Command("Refresh"));
            _handler.AddKeyShortcut(_view, "Ctrl+S", Command("ViewSave"));

            Assert.True(Press(_view, Keys.Control | Keys.S));
            // The other view has no Ctrl+S of its own, so the global binding runs.
            Assert.True(Press(_otherView, Keys.Control | Keys.S));
            // A global F5 without Control stays unhandled in a view: global bindings are expected
            // to need Control.
            Assert.False(Press(_otherView, Keys.F5));

            _document.Verify(d => d.ExecuteCommand("ViewSave"), Times.Once);
            _document.Verify(d => d.ExecuteCommand("GlobalSave"), Times.Once);
            _document.VerifyNoOtherCalls();
        }

        [Fact]
        public void DuplicateAddAndUpdateOfUnboundKeyThrowNamingTheCommands()
        {
            _handler.AddKeyShortcut(_view, "Ctrl+S", Command("Save"));

            // The message names both the new and the existing command in quotes.
            var duplicate = Assert.Throws<InvalidOperationException>(() => _handler.AddKeyShortcut(_view, "Ctrl+S", Command("Open")));
            Assert.Contains("'Open'", duplicate.Message);
            Assert.Contains("'Save'", duplicate.Message);

            // Bindings are looked up per view: the other view has no Ctrl+S, so the update throws
            // even though _view has one.
            var missing = Assert.Throws<InvalidOperationException>(() => _handler.UpdateKeyShortcut(_otherView, "Ctrl+S", Command("Open")));
            Assert.Contains("'Open'", missing.Message);

            _handler.UpdateKeyShortcut(_view, "Ctrl+S", Command("Open"));
            Assert.Equal("Open", _handler.GetBoundCommandInstanceNameForKey(_view, Keys.Control | Keys.S));
        }

        [Fact]
        public void RemoveKeyShortcutsForCommandClearsEveryScope()
        {
            _handler.AddKeyShortcut(SelmevexViewId.GlobalId, "Ctrl+S", Command("Save"));
            _handler.AddKeyShortcut(_view, "F2", Command("Save"));
            _handler.AddKeyShortcut(_view, "F3", Command("Open"));

            _handler.RemoveKeyShortcutsForCommand("Save");

            // Of the three bindings, only F3 for Open is left once every Save binding, global and
            // per view, is gone.
            Assert.Equal(1, _handler.KeyBindingCount);
            Assert.False(Press(_view, Keys.Control | Keys.S));
            Assert.False(Press(_view, Keys.F2));
        }

        [Fact]
        public void CopyConstructorBindingsAreIndependentOfTheOriginal()
        {
            _handler.AddKeyShortcut(_view, "F2", Command("Save"));
            // The copy is taken with one binding; afterwards the original drops to 0 and the copy
            // reaches 2, so they share no binding list.
            var copy = new KeyHandler(_handler);

            copy.AddKeyShortcut(_view, "F3", Command("Open"));
            _handler.RemoveKeyShortcutsForCommand("Save");

            Assert.Equal(0, _handler.KeyBindingCount);
            Assert.Equal("Save", copy.GetBoundCommandInstanceNameForKey(_view, Keys.F2));
            Assert.Equal(2, copy.KeyBindingCount);
        }
    }
}
