/*
 * Says whether a file operation reads files in or writes them out.
 */
namespace Selmevex.Core.Component.UI.Interfaces
{
    public enum FileDirection
    {
        Import,
        Export
    }
}
