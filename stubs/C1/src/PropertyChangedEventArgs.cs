// Stands in for the ComponentOne WPF controls' value-changed event arguments.
using System;

namespace C1.WPF
{
	public class PropertyChangedEventArgs<T> : EventArgs
	{
		public PropertyChangedEventArgs(T newValue)
		{
			NewValue = newValue;
		}

		public T NewValue { get; private set; }
	}
}
