/*
 * The contract for a file import or export dialog. Direction selects which of the two operations
 * it performs, and it returns the user's choice and can display errors.
 */
using System;

namespace Selmevex.Core.Component.UI.Interfaces
{
    public interface IFileImportExportView
    {
        event EventHandler<EventArgs> ShowSettings;

        FileDirection Direction { get; set; }
        string FileNameFilter { get; set; }
        /// <summary>
        /// An array, so a single dialog can return more than one selected path.
        /// </summary>
        string[] FullPaths { get; set; }
        string SelectedFileTypeEntry { get; }

        ImportExportChoice GetInformationFromUser(string formatPopularName);
        string DefaultDirectoryLocation { get; set; }
        void ShowError(string errorMessage);

        void InitializeFilterIndex(string originalFormatPopularName);
    }
}
