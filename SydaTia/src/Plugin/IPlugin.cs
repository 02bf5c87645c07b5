/*
 * Plugin contract: Init reports success; Name and Version are read-only.
 */
using System;

namespace SydaTia.Plugin
{
	public interface IPlugin
	{
		Boolean Init();

		string Name
		{
			get;
		}

		int Version
		{
			get;
		}
	}
}
