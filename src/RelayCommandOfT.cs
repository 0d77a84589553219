/*
 * Parameterless command that runs the delegate given at construction after Command's CanExecute
 * check, ignoring the command parameter.
 */
using System;

namespace WpfApplication1
{
    public class RelayCommand : Command
    {
        private readonly Action _onExecute;

        public RelayCommand(Action onExecute)
        {
            _onExecute = onExecute;
        }

        protected override void OnExecuteInternal(object parameter)
        {
            _onExecute();
        }
    }
}
