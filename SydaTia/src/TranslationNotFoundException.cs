/*
 * Exception that carries the missing translation key, which also appears in its message.
 */
using System;

namespace SydaTia
{
	public class TranslationNotFoundException : Exception
	{
		public TranslationNotFoundException( string key )
			: base( "No translation found for " + key )
		{
			Key = key;
		}

		public string Key { get; private set; }
	}
}
