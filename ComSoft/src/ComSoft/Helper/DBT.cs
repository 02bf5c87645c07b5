namespace Obbera.Helper
{
	/// <summary>
	/// wParam codes of the WM_DEVICECHANGE message.
	/// </summary>
	public static class DBT
	{
		public const int DBT_DEVICEARRIVAL = 0x8000;
		public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
	}
}
