using System;
using System.Windows.Input;

namespace ObveVex.Wpf.Extensions.Base
{
    /// <summary>
    /// Command over delegates whose CanExecute is asked again whenever WPF suggests a requery
    /// (CommandManager.RequerySuggested), so its owner never has to raise it.
    /// </summary>
    public class RelayCommandWithRS : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        /// <summary>Creates the command; without canExecute it can always run.</summary>
        public RelayCommandWithRS(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        /// <summary>Forwarded to CommandManager.RequerySuggested.</summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>Tells whether the command can run with the parameter.</summary>
        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        /// <summary>Runs the command.</summary>
        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
