// Example host: binds keyboard shortcuts for one view with KeyHandler, taken from the arguments as
// SHORTCUT=COMMAND, then reads one key combination a line (such as "Control, S") and prints the
// command that ran, or "not bound".
using System;
using System.Windows.Forms;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Selmevex.Core.Framework.CommandSets;
using Selmevex.Core.Framework.Documents;

namespace Selmevex.Core.Component.UI.Interfaces.Example
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var view = new SelmevexViewId(Guid.NewGuid(), "3D view");
            var keyHandler = new KeyHandler(new PrintingScriptDocument());

            foreach (var binding in args)
            {
                var shortcutAndCommand = binding.Split(new[] { '=' }, 2);
                try
                {
                    keyHandler.AddKeyShortcut(view, shortcutAndCommand[0], new NamedCommand(shortcutAndCommand[1]));
                }
                catch (Exception e) when (e is InvalidOperationException || e is ArgumentException)
                {
                    Console.WriteLine(e.Message);
                    return 1;
                }
            }

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var keyEvent = new KeyEventArgs((Keys)Enum.Parse(typeof(Keys), line));
                keyHandler.HandleKeys(view, keyEvent);
                if (!keyEvent.Handled)
                {
                    Console.WriteLine("not bound");
                }
            }

            return 0;
        }

        /// <summary>
        /// The host's document: it prints the name of each command it is asked to run.
        /// </summary>
        private class PrintingScriptDocument : IScriptDocument
        {
            public void ExecuteCommand(string commandInstanceName)
            {
                Console.WriteLine(commandInstanceName);
            }

            public void ExecuteCommand(ICommand command, object args)
            {
                ExecuteCommand(command.InstanceName);
            }
        }

        private class NamedCommand : ICommand
        {
            public NamedCommand(string instanceName)
            {
                InstanceName = instanceName;
            }

            public string InstanceName { get; }
        }
    }
}
