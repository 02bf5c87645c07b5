/*
 * Holds a fixed model number and a settable, initially null, version string.
 */
namespace SydaTia
{
	public static class PluginVersion
	{
		public const int Model = 1;
	}

	public static class ProgramInfo
	{
		public static string CurrentVersion { get; set; }
	}
}
