/*
 * Checks SmartCommand, whose CanExecute follows a predicate over a view model and whose
 * CanExecuteChanged fires only when that result flips, and the two DumbCommand kinds, which can
 * always execute and either drop or pass on the parameter.
 */
using Selmevex.Core.Component.UI.Interfaces.DataObjects;
using Xunit;

namespace Selmevex.Core.Component.UI.Interfaces.Tests
{
    public class CommandTests
    {
        [Fact]
        public void SmartCommandFollowsTheViewModelAndRaisesOnlyOnATransition()
        {
            var viewModel = new WorkspaceViewModel { CanRemoveItems = false };
            object executedWith = null;
            var command = new SmartCommand<WorkspaceViewModel>(viewModel, property => viewModel.CanRemoveItems, p => executedWith = p);
            var raised = 0;
            command.CanExecuteChanged += (s, e) => raised++;

            // CanEditSettings changes here and below without changing the predicate's result, so
            // these changes raise nothing; only CanRemoveItems going from false to true counts,
            // giving raised 1.
            viewModel.CanEditSettings = false;
            Assert.False(command.CanExecute(null));
            viewModel.CanRemoveItems = true;
            viewModel.CanEditSettings = true;
            Assert.True(command.CanExecute(null));
            Assert.Equal(1, raised);

            command.Execute("item");
            Assert.Equal("item", executedWith);
        }

        [Fact]
        public void DumbCommandsAlwaysRunTheirAction()
        {
            var runs = 0;
            object parameter = null;
            var dumb = new DumbCommand(() => runs++);
            var withParameter = new DumbCommandWithParameter(p => parameter = p);

            Assert.True(dumb.CanExecute(null));
            // DumbCommand's action takes no parameter, so "ignored" is dropped and only the run is
            // counted.
            dumb.Execute("ignored");
            withParameter.Execute(5);

            Assert.Equal(1, runs);
            Assert.Equal(5, parameter);
        }
    }
}
