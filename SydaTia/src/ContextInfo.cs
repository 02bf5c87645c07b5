using System;

namespace SydaTia
{
	/// <summary>
	/// State of the current device, shared by all pages.
	/// </summary>
	public class ContextInfo
	{
		static readonly ContextInfo Instance = new ContextInfo();

		public static ContextInfo GetInstance()
		{
			return Instance;
		}

		/// <summary>Raised when a device is connected or disconnected.</summary>
		public event EventHandler<EventArgs> DeviceChangedEvent;

		/// <summary>Raised when the kind of device or its data changed.</summary>
		public event EventHandler<EventArgs> DeviceModelChangedEvent;

		public bool IsConnected { get; set; }
		public string DeviceType { get; set; }
		public string DeviceName { get; set; }
		public string DeviceID { get; set; }
		public string MeasuringLocation { get; set; }
		public int NumberRecords { get; set; }
		public bool NumberMeasurementSupported { get; set; }

		public void CallDeviceChangedEvent( object sender )
		{
			if ( DeviceChangedEvent != null )
				DeviceChangedEvent( sender, EventArgs.Empty );
		}

		public void CallDeviceModelChangedEvent( object sender )
		{
			if ( DeviceModelChangedEvent != null )
				DeviceModelChangedEvent( sender, EventArgs.Empty );
		}
	}
}
