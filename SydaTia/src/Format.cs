using System;
using System.Text;

namespace SydaTia
{
	public static class Format
	{
		/// <summary>
		/// Type, message and stack trace of an exception and of each inner exception.
		/// </summary>
		public static string Exception( Exception e )
		{
			var text = new StringBuilder();
			for ( Exception ex = e; ex != null; ex = ex.InnerException )
			{
				if ( ex != e )
					text.AppendLine( "--- inner exception ---" );
				text.AppendLine( ex.GetType().FullName + ": " + ex.Message );
				if ( ex.StackTrace != null )
					text.AppendLine( ex.StackTrace );
			}
			return text.ToString();
		}
	}
}
