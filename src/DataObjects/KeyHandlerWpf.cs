/*
 * Maps key combinations to actions and runs the matching action when a key event arrives from
 * Windows Forms or WPF. Shortcuts are registered from display strings such as "Ctrl+S or
 * Ctrl+Shift+S", which are parsed into Keys values with one binding per alternative. Every
 * incoming event ends up in ProcessKeys, which looks up the combination and queues the action on
 * the dispatcher rather than running it inline. Command shortcuts execute through the script
 * document given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Threading;
using Selmevex.Core.Framework.CommandSets;
using Selmevex.Core.Framework.Documents;
using Keys = System.Windows.Forms.Keys;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects
{
    public class KeyHandlerWpf : IKeyHandler
    {
        #region Member variables

        private readonly IScriptDocument _commandContainer;
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// Keyed by the combined key code including modifier bits, such as Keys.Control | Keys.S; a
        /// stored action may be null.
        /// </summary>
        private readonly Dictionary<Keys, Action> _keyBindings = new Dictionary<Keys, Action>();

        #endregion

        #region Private Functions

        /// <summary>
        /// The action is posted at Background priority and runs later, so true means a binding was
        /// found and queued, not that it has run or succeeded. A key bound to a null action returns
        /// false and leaves the event unhandled, even though IsKeyHandled reports it as bound.
        /// </summary>
        private bool ProcessKeys(Keys keys)
        {
            Action action;
            if (_keyBindings.TryGetValue(keys, out action))
            {
                if (action != null)
                {
                    _dispatcher.BeginInvoke(DispatcherPriority.Background, action);
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Constructors & Finalizers

        public KeyHandlerWpf(IScriptDocument commandContainer, Dispatcher dispatcher)
        {
            _commandContainer = commandContainer;
            _dispatcher = dispatcher;
        }

        /// <summary>
        /// Copies the binding table into a new dictionary, so later adds or updates on either
        /// handler don't affect the other; the action delegates themselves are shared.
        /// </summary>
        public KeyHandlerWpf(KeyHandlerWpf original)
        {
            _commandContainer = original._commandContainer;
            _dispatcher = original._dispatcher;
            _keyBindings = new Dictionary<Keys, Action>(original._keyBindings.Count);
            foreach (KeyValuePair<Keys, Action> kvp in original._keyBindings)
            {
                _keyBindings.Add(kvp.Key, kvp.Value);
            }
        }

        #endregion

        #region Properties

        public int KeyBindingCount
        {
            get { return _keyBindings.Count; }
        }

        #endregion

        #region IKeyHandler Members

        #region Handle Key Functions

        /// <summary>
        /// viewId is not used, so the view makes no difference to the lookup.
        /// </summary>
        public void HandleKeys(SelmevexViewId viewId, System.Windows.Forms.KeyEventArgs e)
        {
            HandleKeys(e);
        }

        public void HandleKeys(System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = ProcessKeys(e.KeyData);
        }

        public bool HandleKeys(Keys keys)
        {
            return ProcessKeys(keys);
        }

        public void HandleKeys(System.Windows.Input.KeyEventArgs e)
        {
            // Only the Control modifier is added to the key code; Shift and Alt are not, so a
            // binding that includes them can't be matched through this overload.
            Keys keys = unchecked((Keys)System.Windows.Input.KeyInterop.VirtualKeyFromKey(e.Key));
            if ((System.Windows.Input.Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Control) == System.Windows.Input.ModifierKeys.Control)
            {
                keys |= Keys.Control;
            }
            e.Handled = ProcessKeys(keys);
        }

        #endregion

        #region Key Binding Functions

        public bool IsKeyHandled(Keys key)
        {
            return _keyBindings.ContainsKey(key);
        }

        public void AddKeyShortcut(string shortcutKeyDisplayString, ICommand coreCommand)
        {
            // The command runs at key time, not at registration, and receives null as its
            // argument.
            AddKeyShortcut(shortcutKeyDisplayString, () => _commandContainer.ExecuteCommand(coreCommand, null));
        }

        public void AddKeyShortcut(string shortcutKeyDisplayString, Action action)
        {
            CreateKeyBinding(shortcutKeyDisplayString, action, false);
        }

        public void UpdateKeyShortcut(string shortcutKeyDisplayString, Action action)
        {
            CreateKeyBinding(shortcutKeyDisplayString, action, true);
        }

        /// <summary>
        /// Works through the alternatives in order with no rollback: if a later one throws,
        /// bindings for earlier ones stay added or updated. A null shortcut string resolves to no
        /// keys and changes nothing.
        /// </summary>
        private void CreateKeyBinding(string shortcutKeyDisplayString, Action action, bool update)
        {
            IEnumerable<Keys> keyCodes = ResolveShortcutKeyString(shortcutKeyDisplayString);

            foreach (Keys keyCode in keyCodes)
            {
                if (update)
                {
                    if (_keyBindings == null || !_keyBindings.ContainsKey(keyCode))
                    {
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Attempted to update the non-existent key binding '{0}'.", keyCode));
                    }

                    _keyBindings[keyCode] = action;
                }
                else
                {
                    // Dictionary.Add throws ArgumentException for a key that already exists; it is
                    // rethrown as InvalidOperationException naming the shortcut.
                    try
                    {
                        _keyBindings.Add(keyCode, action);
                    }
                    catch (ArgumentException)
                    {
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Attempted to add a duplicate key binding. The shortcut '{0}' is already bound.", keyCode));
                    }
                }
            }
        }

        private static IEnumerable<Keys> ResolveShortcutKeyString(string shortcutKeyDisplayString)
        {
            var keyCodes = new List<Keys>();

            if (shortcutKeyDisplayString == null)
            {
                return keyCodes;
            }

            // Splits first on the substring "or" and then on "+". For example, "Ctrl+S or
            // Ctrl+Shift+S" gives "Ctrl+S " and " Ctrl+Shift+S", which become Control|S and
            // Control|Shift|S.
            var equivalentKeysDisplayString = shortcutKeyDisplayString.Split(new[] { "or" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var equivalentString in equivalentKeysDisplayString)
            {
                // Starts from None (zero) so that OR-ing each part's code builds the combination;
                // a string made only of "+" signs yields a binding for None.
                Keys equivalentShortcutFinalKeycode = Keys.None;

                var shortcutKeys = equivalentString.Trim().Split(new[] { "+" }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var shortcutKey in shortcutKeys)
                {
                    string shortcutKeyDisplayName = ConfirmShortcutKeyDisplayString(shortcutKey);

                    Keys keycode = DecodeKeyString(shortcutKeyDisplayName);

                    equivalentShortcutFinalKeycode = equivalentShortcutFinalKeycode | keycode;
                }

                keyCodes.Add(equivalentShortcutFinalKeycode);
            }

            return keyCodes;
        }

        private static string ConfirmShortcutKeyDisplayString(string shortcutKeyDisplayString)
        {
            var shortcutKeyDisplayStringTrimmed = shortcutKeyDisplayString.Trim();

            // Maps the short forms Esc and Ctrl to the Keys enum names. Any other text passes
            // through trimmed and must already be an exact enum name.
            switch (shortcutKeyDisplayStringTrimmed)
            {
                case "Esc":
                    shortcutKeyDisplayStringTrimmed = "Escape";
                    break;
                case "Ctrl":
                    shortcutKeyDisplayStringTrimmed = "Control";
                    break;
            }

            return shortcutKeyDisplayStringTrimmed;
        }

        private static Keys DecodeKeyString(string keyString)
        {
            // Enum.Parse is case-sensitive here and throws for unknown names, so a bad shortcut
            // string fails the whole binding call. A single digit is the digit key (D0 to D9),
            // since Enum.Parse would read it as a numeric value such as LButton.
            if (keyString.Length == 1 && char.IsDigit(keyString[0])) keyString = "D" + keyString;
            return (Keys)Enum.Parse(typeof(Keys), keyString);
        }

        #endregion

        #endregion
    }
}
