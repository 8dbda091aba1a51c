using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Selmevex.Core.Framework.Attributes;
using Selmevex.Core.Framework.CommandSets;
using Selmevex.Core.Framework.Documents;
using Selmevex.Core.Framework.Utility;
using Selmevex.Core.Framework.Utility.Extensions;
using Key = System.Windows.Forms.Keys;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;

namespace Selmevex.Core.Component.UI.Interfaces.DataObjects;

/// <summary>
/// Maps keyboard shortcuts to command instance names, kept per view ID. Bindings under
/// SelmevexViewId.GlobalId act as a fallback for every view, but only for key combinations that
/// include Control.
/// </summary>
public class KeyHandler : IKeyHandler
{
    private readonly IScriptDocument _scriptDocument;

    private readonly Dictionary<SelmevexViewId, Dictionary<Key, string>> _viewIdToKeyBindingsMap = new ();

    public KeyHandler([DisallowNull] IScriptDocument commandContainer)
    {
        _scriptDocument = commandContainer;
    }

    /// <summary>
    /// Copy constructor. Each inner dictionary is rebuilt, so adding or removing bindings on the
    /// copy leaves the original unchanged. The script document itself is shared.
    /// </summary>
    public KeyHandler([DisallowNull] KeyHandler original)
    {
        _scriptDocument = original._scriptDocument;

        foreach (var pair in original._viewIdToKeyBindingsMap)
        {
            var dic = new Dictionary<Key, string>(pair.Value.Count);

            foreach (var binding in pair.Value)
            {
                dic.Add(binding.Key, binding.Value);
            }

            _viewIdToKeyBindingsMap.Add(pair.Key, dic);
        }
    }

    /// <summary>
    /// Total number of bindings across all views, including the global scope.
    /// </summary>
    public int KeyBindingCount => _viewIdToKeyBindingsMap.Values.Sum(d => d.Count);

    public void HandleKeys(SelmevexViewId viewId, KeyEventArgs e)
    {
        // A view with no bindings gives null here, so the lookups below use null checks.
        var localBindings = GetKeysForView(viewId);
        var globalBindings = GetKeysForView(SelmevexViewId.GlobalId);

        var isControlPressed = IsControlPressed(e.KeyData);
        string? boundCommandInstanceName = null;
        // The view's own binding wins. The global table is checked only when nothing matched
        // locally and Control is held, so a global binding without Ctrl never fires from here.
        localBindings?.TryGetValue(e.KeyData, out boundCommandInstanceName);
        if (boundCommandInstanceName == null && isControlPressed && globalBindings != null)
        {
            globalBindings.TryGetValue(e.KeyData, out boundCommandInstanceName);
        }

        // e.Handled is set only when a command ran, so unbound keys still reach other handlers.
        if (boundCommandInstanceName != null)
        {
            _scriptDocument.ExecuteCommand(boundCommandInstanceName);
            e.Handled = true;
        }
    }

    private Dictionary<Key, string>? GetKeysForView(SelmevexViewId viewId)
    {
        return _viewIdToKeyBindingsMap.GetValueOrDefault(viewId);
    }

    /// <summary>
    ///     Parses the displayed shortcut keys and registers it with the given command instance name
    ///     Supports multiple shortcuts per command that are separated by 'or' in the display string
    /// </summary>
    /// <param name="scope">
    ///     The selmevex view ID for the keyboard shortcut. If it is SelmevexViewId.GlobalId it is enabled
    ///     application-wide and not just for a given view.
    /// </param>
    public void AddKeyShortcut(SelmevexViewId scope, string shortcutKeyDisplayString, ICommand command)
    {
        AddOrUpdateKeyShortcut(scope, shortcutKeyDisplayString, command, false);
    }

    public void UpdateKeyShortcut(SelmevexViewId scope, string shortcutKeyDisplayString, ICommand command)
    {
        AddOrUpdateKeyShortcut(scope, shortcutKeyDisplayString, command, true);
    }

    /// <summary>
    /// Every parsed shortcut is processed in order. If one throws, the shortcuts before it stay
    /// added or updated.
    /// </summary>
    private void AddOrUpdateKeyShortcut(SelmevexViewId scope, string shortcutKeyDisplayString, ICommand command, bool overwriteExisting)
    {
        var keysList = GetKeysFromString(shortcutKeyDisplayString);

        foreach (var keys in keysList)
        {
            var existingBindingDic = GetKeysForView(scope);

            // Update mode never creates bindings. Each key combination must already be bound in
            // this scope, or an exception is thrown.
            if (overwriteExisting)
            {
                if (existingBindingDic == null || !existingBindingDic.ContainsKey(keys))
                {
                    throw new InvalidOperationException($"Attempted to update the non-existent key binding '{keys}' for command instance '{command.InstanceName}'.");
                }

                existingBindingDic[keys] = command.InstanceName;
            }
            else
            {
                if (existingBindingDic == null)
                {
                    existingBindingDic = new Dictionary<Key, string>();
                    _viewIdToKeyBindingsMap.Add(scope, existingBindingDic);
                }

                // Dictionary.Add throws ArgumentException on a duplicate key. It is rethrown with
                // the name of the command that already owns the shortcut.
                try
                {
                    existingBindingDic.Add(keys, command.InstanceName);
                }
                catch (ArgumentException)
                {
                    throw new InvalidOperationException($"Attempted to add a duplicate key binding for command instance '{command.InstanceName}'. The shortcut '{keys}' is already bound to command instance '{existingBindingDic[keys]}'.");
                }
            }
        }
    }

    /// <summary>
    ///     Parses a keyboard binding string and converts it to a list of Key enums
    ///     Supports multiple possible bindings per keyboard shortcut when they are split with an 'or'
    ///     Also supports multiple keys right now. These are split with '+'
    /// </summary>
    private static IEnumerable<Key> GetKeysFromString(string shortcutKeyDisplayString)
    {
        var boundKeysSets = new List<Key>();

        // A null display string yields no keys, so nothing is registered.
        if (shortcutKeyDisplayString == null)
        {
            return boundKeysSets;
        }

        // "Ctrl+S or Ctrl+Shift+S" yields two shortcuts. Empty pieces are dropped.
        var keyStrings = shortcutKeyDisplayString.Split(new[] { "or" }, StringSplitOptions.RemoveEmptyEntries);

        foreach (var shortcutKeys in keyStrings)
        {
            // The parts of one shortcut are OR-ed into a single Keys value, since modifiers are
            // flag bits. For example, "Ctrl+S" becomes Keys.Control | Keys.S.
            var boundKeys = Key.None;
            var splitKeys = shortcutKeys.Trim().Split(new[] { "+" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var key in splitKeys)
            {
                var keyToParse = ConvertToParsableKeyString(key);
                var parsedKey = ParseStringToKeyEnum(keyToParse);
                boundKeys |= parsedKey;
            }

            boundKeysSets.Add(boundKeys);
        }

        return boundKeysSets;
    }

    /// <summary>
    ///     Many of our hotkeys contain symbols that do not match the enum strings.
    ///     This function makes them parsable.
    /// </summary>
    private static string ConvertToParsableKeyString(string key)
    {
        // Maps display names that differ from the Keys enum names. Any other text is passed on
        // unchanged.
        var keyToParse = key.Trim();

        switch (keyToParse)
        {
            case "Esc":
                keyToParse = nameof(Key.Escape);
                break;
            case "Ctrl":
                keyToParse = nameof(Key.Control);
                break;
        }

        return keyToParse;
    }

    private static Key ParseStringToKeyEnum(string key)
    {
        // Enum.Parse is case-sensitive and throws for names it does not recognise, so an unknown
        // shortcut text aborts the whole add or update. A single digit is the digit key (D0 to
        // D9), since Enum.Parse would read it as a numeric value such as LButton.
        if (key.Length == 1 && char.IsDigit(key[0])) key = "D" + key;
        return (Key)Enum.Parse(typeof(Key), key);
    }

    public string? GetBoundCommandInstanceNameForKey(SelmevexViewId scope, Key keys)
    {
        var keys2Command = GetKeysForView(scope);

        return keys2Command?.GetValueOrDefault(keys);
    }

    /// <summary>
    ///     Checks if the control key is pressed
    /// </summary>
    private static bool IsControlPressed(Key keyData)
    {
        // Control is a modifier bit inside KeyData, so it is tested with a mask rather than
        // equality. Ctrl+S passes, S alone does not.
        return (keyData & Key.Control) == Key.Control;
    }

    public void RemoveKeyShortcutsForCommand(string commandInstanceName)
    {
        foreach (var keyValuePair in _viewIdToKeyBindingsMap)
        {
            // The keys are copied into a list first, because removing entries from a dictionary
            // while enumerating it throws. The command is unbound from every scope.
            var keysFor1Command = new List<Key>(keyValuePair.Value.Where(kvp => kvp.Value == commandInstanceName).Select(kvp => kvp.Key));

            foreach (var key in keysFor1Command)
            {
                keyValuePair.Value.Remove(key);
            }
        }
    }
}
