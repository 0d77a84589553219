/*
 * Base for commands that are both a WPF ICommand and a bindable object. Callers run Execute, which
 * checks the CanExecute flag and then passes the parameter to the subclass's OnExecuteInternal.
 * Changing the flag raises PropertyChanged. CanExecuteChanged subscriptions are forwarded to
 * CommandManager.RequerySuggested, so WPF re-queries controls on its own schedule rather than on
 * each flag change.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;

namespace WpfApplication1
{
    public abstract class Command : INotifyPropertyChanged, ICommand
    {
        private bool _canExecute = true;

        protected Command()
        {
        }

        protected abstract void OnExecuteInternal(object parameter);

        void ICommand.Execute(object parameter)
        {
            Execute(parameter);
        }

        public void Execute(object parameter)
        {
            // A disabled command ignores the call silently instead of throwing, so a direct caller
            // cannot tell that nothing ran.
            if (!CanExecute) return;
            OnExecuteInternal(parameter);
        }

        bool ICommand.CanExecute(object parameter)
        {
            return CanExecute;
        }

        public bool CanExecute
        {
            get { return _canExecute; }

            protected set
            {
                // Assigning the current value returns early, so PropertyChanged fires only on a
                // real change.
                if (_canExecute == value) return;
                _canExecute = value;
                OnPropertyChanged(this, vm => vm.CanExecute);
            }
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged<TSource, TKey>(TSource source, Expression<Func<TSource, TKey>> propertySelector)
        {
            var handler = PropertyChanged;
            if (handler == null) return;
            // The selector must be a direct property access such as vm => vm.CanExecute; any other
            // body makes this cast throw InvalidCastException.
            var expression = (MemberExpression)propertySelector.Body;
            handler(source, new PropertyChangedEventArgs(expression.Member.Name));
        }
    }

    public abstract class Command<TParameter> : Command
    {
        protected abstract void OnExecute(TParameter parameter);

        protected sealed override void OnExecuteInternal(object parameter)
        {
            // A parameter of another type throws InvalidCastException, and null throws when
            // TParameter is a value type.
            OnExecute((TParameter)parameter);
        }
    }
}
