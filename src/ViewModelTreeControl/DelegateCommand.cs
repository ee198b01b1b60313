/*
 * An ICommand that forwards Execute and CanExecute to delegates given at construction, and
 * remembers the last CanExecute result.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace ViewModelTreeControl
{
    /// <summary>
    /// command that delegates to the given actions
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private Func<object, bool> canExecute;
        private Action<object> executeAction;
        /// <summary>
        /// Starts false, so the first query that returns true raises CanExecuteChanged.
        /// </summary>
        private bool canExecuteCache;

        public DelegateCommand(Action<object> executeAction, Func<object, bool> canExecute)
        {
            this.executeAction = executeAction;
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // Expects both delegates to be non-null.
            bool temp = canExecute(parameter);

            // The event is raised only when the result differs from the previous query; for
            // example, results true, true, false raise it twice, on the first and third calls.
            if (canExecuteCache != temp)
            {
                canExecuteCache = temp;
                if (CanExecuteChanged != null)
                {
                    CanExecuteChanged(this, new EventArgs());
                }
            }

            return canExecuteCache;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            executeAction(parameter);
        }
    }
}
