using global::System;
using global::System.Windows.Input;
using global::System.Diagnostics;

namespace SydaTia
{
	/// <summary>
	/// A command whose sole purpose is to 
	/// relay its functionality to other
	/// objects by invoking delegates. The
	/// default return value for the CanExecute
	/// method is 'true'.
	/// <remarks>mind that command isn't typeless; execution and canExecute do take an object as a parameter</remarks>
	/// </summary>
	public class RelayCommand : ICommand
	{
		private readonly Action<object> _execute;
		private readonly Predicate<object> _canExecute;

		/// <summary>
		/// Creates a new command that can always execute.
		/// </summary>
		/// <param name="execute">The execution logic.</param>
		public RelayCommand( Action<object> execute )
			: this( execute, null )
		{
		}

		/// <summary>
		/// Creates a new command.
		/// </summary>
		/// <param name="execute">The execution logic.</param>
		/// <param name="canExecute">The execution status logic.</param>
		public RelayCommand( Action<object> execute, Predicate<object> canExecute )
		{
			// execute is mandatory. canExecute may be null, and then the command is always
			// enabled.
			if ( execute == null )
				throw new ArgumentNullException( "execute" );

			_execute = execute;
			_canExecute = canExecute;
		}

		/// <summary>
		/// Determines whether this command can execute in its current state.
		/// </summary>
		/// <param name="parameter">
		/// Data used by the command.
		/// If the command does not require 
		/// data to be passed, this object can be set to null.
		/// </param>
		/// <returns>True if this command can be executed; otherwise, false.</returns>
		[DebuggerStepThrough]
		public bool CanExecute( object parameter )
		{
			return _canExecute == null ? true : _canExecute( parameter );
		}

		/// <summary>
		/// Occurs when changes occur that affect whether 
		/// or not the command should execute.
		/// </summary>
		public event EventHandler CanExecuteChanged
		{
			// There is no event of its own. Handlers go to the WPF-wide RequerySuggested, so
			// re-evaluation happens whenever WPF requeries, or after
			// CommandManager.InvalidateRequerySuggested, for all commands at once.
			add { CommandManager.RequerySuggested += value; }
			remove { CommandManager.RequerySuggested -= value; }
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		/// <param name="parameter">
		/// Data used by the command.
		/// If the command does not require 
		/// data to be passed, this object can be set to null.
		/// </param>
		public void Execute( object parameter )
		{
			// Does not check CanExecute first, so a direct caller can run the delegate while the
			// command is disabled.
			_execute( parameter );
		}


	}
}
