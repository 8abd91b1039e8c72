/*
 * Wraps a delegate as an ICommand that can always run; Execute passes the command parameter
 * straight to that delegate.
 */
using System;
using System.Windows.Input;

namespace CybeVel.Wpf.Extensions.Base
{
    /// <summary>
    /// A command that runs an action with its parameter.
    /// </summary>
    public class RelayCommandWithRS : ICommand
    {
        private readonly Action<object> _execute;

        public RelayCommandWithRS(Action<object> execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// Adding or removing handlers does nothing, so bound controls are never told to re-query
        /// CanExecute.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
