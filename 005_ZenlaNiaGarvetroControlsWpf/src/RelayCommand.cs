using System;
using System.Windows.Input;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	///<summary>RelayCommand is a recommendation for command classes as an identification of user commands. It takes care of that CanExecute changes are communicated correctly. Further Information can you find at the [MSDN](http://msdn.microsoft.com/en-us/library/ms752308.aspx "MSDN").</summary>
	public class RelayCommand : ICommand
	{
		//
		//	FIELDS
		//
		readonly Predicate<object> _canExecute;
		readonly Action<object> _execute;

		//
		//	EVENTS
		//

		///<summary>Gets or sets the RequerySuggested eventhandler.</summary>
		public event EventHandler CanExecuteChanged
		{
			// Bound controls re-query CanExecute whenever WPF's CommandManager raises
			// RequerySuggested, so this type needs no method of its own to raise the event.
			add { CommandManager.RequerySuggested += value; }
			remove { CommandManager.RequerySuggested -= value; }
		}

		//
		//	CONSTRUCTOR
		//

		///<summary>Initializes a new instance of the <see cref="RelayCommand"/> class with void execution logic.</summary>
		///<param name="execute">The logic to be executed. The RelayCommand takes care of that simple commands will always be executable.</param>
		public RelayCommand(Action<object> execute)
				: this(execute, null)
		{
		}

		///<summary>Initializes a new instance of the <see cref="RelayCommand"/> class with void execution logic.</summary>
		///<param name="execute">The logic to be executed.</param>
		///<param name="canExecute">The execution status logic. The RelayCommand takes care of that the method gets a required query suggested, triggered by the CommandManager.</param>
		public RelayCommand(Action<object> execute, Predicate<object> canExecute)
		{
			// A null action is rejected here, so Execute can call _execute without checking it.
			if (execute == null)
				throw new ArgumentNullException("execute");

			_execute = execute;
			// canExecute may be null; CanExecute then treats the command as always executable.
			_canExecute = canExecute;
		}

		//
		//	METHODS
		//

		///<summary>Defines the method that determines whether the command can execute in its current state.</summary>
		///<param name="parameter">Data used by the command. If the command does not require data to be passed, this object can be set to null.</param>
		///<returns>true, if command can be executed, false if not.</returns>
		[System.Diagnostics.DebuggerStepThrough]
		public bool CanExecute(object parameter)
		{
			// With no predicate, this returns true for any parameter, including null.
			return _canExecute == null || _canExecute(parameter);
		}

		///<summary>Executes logic defined by <see cref="RelayCommand"/> instance within this method.</summary>
		///<param name="parameter">Data used by the command.</param>
		public void Execute(object parameter)
		{
			_execute(parameter);
		}
	}
}
