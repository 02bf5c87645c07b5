/*
 * Exception whose message names the page that could not be found.
 */
using System;

namespace Obbera.Page
{
	public class PageNotFoundException : Exception
	{
		public PageNotFoundException(string pageName)
			: base("Page not found: " + pageName)
		{
		}
	}
}
