/*
 * Checks that an attached file's remove command, built over the view model's AttachedFiles
 * collection, takes out only the item passed to Execute and leaves the rest in their order.
 */
using System.Collections.ObjectModel;
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Xunit;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    public class AttachmentsTests
    {
        [Fact]
        public void FilesRemoveCommandTakesItOutOfTheList()
        {
            var viewModel = new AttachmentsViewModel { AttachedFiles = new ObservableCollection<AttachedFileItem>() };
            // Both items share this one command: which item goes comes from the Execute parameter,
            // not from the command.
            var remove = new RemoveCommand<AttachedFileItem>(viewModel.AttachedFiles);
            var drawing = new AttachedFileItem { FullPath = "/docs/drawing.pdf", RemoveCommand = remove };
            var notes = new AttachedFileItem { FullPath = "/docs/notes.txt", RemoveCommand = remove };
            viewModel.AttachedFiles.Add(drawing);
            viewModel.AttachedFiles.Add(notes);

            Assert.True(drawing.RemoveCommand.CanExecute(drawing));
            drawing.RemoveCommand.Execute(drawing);

            Assert.Equal(new[] { notes }, viewModel.AttachedFiles);
        }
    }
}
