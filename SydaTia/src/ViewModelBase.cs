using System;
using System.ComponentModel;
using System.Diagnostics;
using global::System.Windows.Input;

namespace SydaTia
{
	/// <summary>
	/// Basic implementation of a presentation model.
	/// This is first and foremost a member of Obbera's MVP pattern.
	/// It's also the parent to any ViewModel that needs it,
	/// providing basic ways for two-way data binding.
	/// </summary>
	public abstract class ViewModelBase : INotifyPropertyChanged, IViewModel
	{
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Uses the logger named after Unit, so entries from here appear under that logger name.
		/// </summary>
		static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(Unit).FullName);

		public ViewModelBase()
		{
			// Verify that the user typed in the wright property name.
			// Disable this only when absolutely positively required.
			this.ThrowOnInvalidPropertyName = true;
		}
		/// <summary>
		/// Set to true in the constructor. A subclass can only turn it off by overriding the
		/// getter.
		/// </summary>
		protected virtual bool ThrowOnInvalidPropertyName { get; private set; }

		/// <summary>
		/// When DEBUG is undefined, calls to this method and the evaluation of their arguments are
		/// dropped entirely.
		/// </summary>
		[Conditional( "DEBUG" )]
		[DebuggerStepThrough]
		protected void VerifyPropertyName( string propertyName )
		{
			if ( TypeDescriptor.GetProperties( this )[ propertyName ] == null )
			{
				string msg = "Invalid property name: " + propertyName;
				Logger.Error( msg );
				if ( this.ThrowOnInvalidPropertyName )
					throw new Exception( msg );
			}
		}

		/// <summary>
		/// Does not call VerifyPropertyName, so names are checked only where a subclass calls it
		/// itself.
		/// </summary>
		public void OnPropertyChanged( string propertyName )
		{

			if ( PropertyChanged != null )
			{
				PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
			}
		}
	}
}
