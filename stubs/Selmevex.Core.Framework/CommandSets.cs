// Stand-in for the maker's framework assembly, which can't be had: the command types that src/
// uses, with only the members it calls.
namespace Selmevex.Core.Framework.CommandSets
{
    /// <summary>
    /// A command of the application, run by its instance name through an IScriptDocument.
    /// </summary>
    public interface ICommand
    {
        string InstanceName { get; }
    }

    /// <summary>
    /// The arguments of one command as it appears in the workspace.
    /// </summary>
    public interface ICadCommandArgs
    {
        int ActionId { get; }
    }

    public interface IFingerprintBasedArgs
    {
    }

    public enum TessellationType
    {
    }
}
