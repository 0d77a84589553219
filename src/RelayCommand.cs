/*
 * Typed command that forwards each permitted Execute call to the delegate given at construction,
 * and lets any caller set CanExecute.
 */
using System;

namespace WpfApplication1
{
    public class RelayCommand<TParameter> : Command<TParameter>
    {
        private readonly Action<TParameter> _onExecute;

        /// <summary>
        /// Hiding with new makes the setter public only through this type; through a Command
        /// reference it stays protected.
        /// </summary>
        new public bool CanExecute
        {
            get { return base.CanExecute; }
            set { base.CanExecute = value; }
        }

        public RelayCommand(Action<TParameter> onExecute)
        {
            _onExecute = onExecute;
        }

        protected override void OnExecute(TParameter parameter)
        {
            _onExecute(parameter);
        }
    }
}
