/*
 * WPF command that runs a supplied action and asks an optional predicate whether it may run.
 */
using System;
using System.Windows.Input;

namespace Calmevia.NSIIR.Utilities
{
    public class DelegateCommand : ICommand
    {
        private readonly Predicate<object> vCanExecute;
        private readonly Action<object> vExecute;

        public DelegateCommand(Action<object> pExecute) : this(pExecute, null)
        {
        }

        public DelegateCommand(Action<object> pExecute, Predicate<object> pCanExecute)
        {
            vExecute = pExecute;
            vCanExecute = pCanExecute;
        }

        #region Miembros de ICommand

        public event EventHandler CanExecuteChanged
        {
            // Handlers are attached to CommandManager.RequerySuggested, so WPF re-queries
            // CanExecute on its own input events and after RaiseCanExecuteChanged.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object pParameter)
        {
            // Without a predicate the command is always enabled.
            if (vCanExecute == null)
                return true;

            return vCanExecute(pParameter);
        }

        /// <summary>
        ///     Ejecuta la acción asociada al comando.
        /// </summary>
        /// <param name="pParameter"></param>
        public void Execute(object pParameter)
        {
            vExecute(pParameter);
        }

        public void RaiseCanExecuteChanged()
        {
            // This makes WPF re-query every command that relies on CommandManager, not only this
            // one.
            CommandManager.InvalidateRequerySuggested();
        }
        #endregion
    }
}
