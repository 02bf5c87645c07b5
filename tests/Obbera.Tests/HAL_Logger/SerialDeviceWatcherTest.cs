/*
 * Drives SerialDeviceWatcher by calling its WndProc directly with window messages and captures the
 * SerialPortsChanged event. The watcher keeps a private list of known ports. On a device-change
 * message it compares that list with the ports it finds and reports the names added and removed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using HAL_Logger;
using NUnit.Framework;

namespace Obbera.Tests.HAL_LoggerTests
{
	[TestFixture]
	public class SerialDeviceWatcherTest
	{
		/// <summary>
		/// Windows message for device changes.
		/// </summary>
		private const int WM_DEVICECHANGE = 0x219;
		/// <summary>
		/// Device-removal value passed as wParam with every message sent below.
		/// </summary>
		private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

		/// <summary>
		/// Subscribes a fresh handler and sends one message. It returns the event's arguments, or
		/// null if no event was raised. Each call adds one more handler to the same watcher;
		/// earlier handlers write only into their own captured variable, so the return value is
		/// unaffected.
		/// </summary>
		private static SerialPortsChangedEventArgs Notify( SerialDeviceWatcher watcher, int msg )
		{
			SerialPortsChangedEventArgs args = null;
			watcher.SerialPortsChanged += ( sender, e ) => args = e;
			bool handled = false;
			// WndProc returns zero and leaves handled false, so the message still reaches other
			// handlers.
			Assert.AreEqual( IntPtr.Zero, watcher.WndProc( IntPtr.Zero, msg, (IntPtr)DBT_DEVICEREMOVECOMPLETE, IntPtr.Zero, ref handled ) );
			Assert.IsFalse( handled );
			return args;
		}

		[Test]
		public void DeviceRemoved_PortNoLongerThere_ReportedOnce()
		{
			var watcher = new SerialDeviceWatcher();
			// Reflection seeds the private known-port list with a name the scan will not find, so
			// the next device change must report it as removed.
			var known = (List<string>)typeof( SerialDeviceWatcher ).GetField( "_serialPorts", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( watcher );
			known.Add( "COM_GONE" );

			SerialPortsChangedEventArgs first = Notify( watcher, WM_DEVICECHANGE );
			SerialPortsChangedEventArgs second = Notify( watcher, WM_DEVICECHANGE );

			CollectionAssert.AreEqual( new[] { "COM_GONE" }, first.Removed );
			CollectionAssert.IsEmpty( first.Added );
			// The first notification already dropped the name from the list, so a repeat reports
			// nothing removed.
			CollectionAssert.IsEmpty( second.Removed );
		}

		[Test]
		public void OtherMessage_NoEvent()
		{
			// 0x10 is not the device-change message, so no event is raised and the captured
			// arguments stay null.
			Assert.IsNull( Notify( new SerialDeviceWatcher(), 0x10 ) );
		}
	}
}
