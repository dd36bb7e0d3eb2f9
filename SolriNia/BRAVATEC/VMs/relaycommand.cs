using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace SolriNia.BRAVATEC.VMs {
    /// <summary>
    /// A command whose sole purpose is to 
    /// relay its functionality to other
    /// objects by invoking delegates. The
    /// default return value for the CanExecute
    /// method is 'true'.
    /// </summary>
    public class RelayCommand : ICommand {
        #region Fields

        readonly Action<object> _execute;
        readonly IList<Predicate<object>> _canExecutes;

        #endregion // Fields

        #region Constructors

        public RelayCommand( Action<object> execute ) : this( execute, canExecute: null ) {
        }

        /// <summary>
        /// Creates a new command.
        /// </summary>
        /// <param name="execute">The execution logic.</param>
        /// <param name="canExecute">The execution status logic.</param>
        public RelayCommand( Action<object> execute, Predicate<object> canExecute ) {
            if( execute == null )
                throw new ArgumentNullException( "execute" );

            _execute = execute;
            if( canExecute != null ) {
                _canExecutes = new List<Predicate<object>>();
                _canExecutes.Add( canExecute );
            }
        }

        /// <summary>
        /// The list is stored by reference, so adding predicates to it later changes what
        /// CanExecute reports.
        /// </summary>
        public RelayCommand( Action<object> execute, IList<Predicate<object>> canExecutes ) {
            if( execute == null )
                throw new ArgumentNullException( "execute" );

            _execute = execute;
            _canExecutes = canExecutes;
        }

        #endregion // Constructors

        #region ICommand Members

        public bool CanExecute( object parameter ) {
            // for adding custom predicates just overwrite the ICommand of the corresponding vm
            if( _canExecutes == null || _canExecutes.Count == 0 ) {
                return true;
            }
            // All predicates must pass; the check stops at the first one that fails.
            foreach( var _canExecute in _canExecutes ) {
                if( !_canExecute( parameter ) ) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Re-evaluation depends on WPF's CommandManager requery rather than on this command
        /// raising an event itself.
        /// </summary>
        public event EventHandler CanExecuteChanged {
            add {
                CommandManager.RequerySuggested += value;
            }

            remove {
                CommandManager.RequerySuggested -= value;
            }
        }

        public void Execute( object parameter ) {
            _execute( parameter );
        }

        #endregion // ICommand Members
    }
}
