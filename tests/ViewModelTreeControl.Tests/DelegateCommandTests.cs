/*
 * Checks that DelegateCommand hands its parameter on and reports CanExecute changes only.
 */
using System.Collections.Generic;
using Xunit;

namespace ViewModelTreeControl.Tests
{
    public class DelegateCommandTests
    {
        [Fact]
        public void ExecuteHandsTheParameterOnAndCanExecuteChangedFollowsChangesOnly()
        {
            object executedWith = null;
            // Each CanExecute call dequeues the next answer, so the three calls below see true,
            // true, false in that order.
            Queue<bool> results = new Queue<bool>(new[] { true, true, false });
            DelegateCommand command = new DelegateCommand(param => executedWith = param, param => results.Dequeue());
            int changes = 0;
            command.CanExecuteChanged += (sender, e) => changes++;

            // Execute passes its argument to the action, which stores it.
            command.Execute("parameter");
            Assert.Equal("parameter", executedWith);

            // The first answer raises CanExecuteChanged once, the repeated true raises nothing,
            // and only the switch to false raises the second event.
            Assert.True(command.CanExecute(null));
            Assert.Equal(1, changes);
            Assert.True(command.CanExecute(null));
            Assert.Equal(1, changes);
            Assert.False(command.CanExecute(null));
            Assert.Equal(2, changes);
        }
    }
}
