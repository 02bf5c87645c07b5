using System;
using System.Collections.Generic;
using SydaTia;

namespace REP_Logger
{
	/// <summary>
	/// Store of logger templates, keyed by template type, name and device type.
	/// </summary>
	public interface IRepository
	{
		string FileName { get; set; }

		LoggerTemplateBase ReadSettingsData( Type type, string name, string deviceType );

		bool StoreSettingsData( LoggerTemplateBase settings, string name, string deviceType );

		bool RemoveSettingsData( Type type, string name, string deviceType );

		List<string> GetTemplateNames( Type type, string deviceType );
	}
}
