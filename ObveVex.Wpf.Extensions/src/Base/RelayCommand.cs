using System;
using System.Windows.Input;

namespace ObveVex.Wpf.Extensions.Base
{
    /// <summary>
    /// Command over delegates; its owner calls OnCanExecuteChanged when CanExecute may differ.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        /// <summary>Creates the command; without canExecute it can always run.</summary>
        public RelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        /// <summary>Raised by OnCanExecuteChanged.</summary>
        public event EventHandler CanExecuteChanged;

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

        /// <summary>Tells the bound controls to ask CanExecute again.</summary>
        public void OnCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
