/*
 * Tests ModelLogger's import and logger switching on a stub 174 driver. The stub's import raises
 * its completion event from another thread before it returns its empty measurement. ModelLogger
 * must raise ImportDataCompletedEvent with that same measurement set as its Measurement, and
 * record the import time. A second test swaps the driver while connected and checks that the next
 * Connect goes to the new driver.
 */
using System;
using System.Threading;
using HAL_Logger;
using NUnit.Framework;
using Obbera.Model;
using SydaTia;
using Tcddka;
using TeldaNor;

namespace Obbera.Tests.ObberaModelLoggerTests
{
	[TestFixture]
	public class ModelLoggerImportTest
	{
		/// <summary>
		/// A 174 driver whose readout gives an empty protocol; as with the drivers without a
		/// synchronization context, the completion comes from another thread, here while the
		/// import call has not yet returned.
		/// </summary>
		private class ReadOutLogger : IObberaLogger174
		{
			/// <summary>
			/// Raised only from the extra thread started in ImportDataFromLogger.
			/// </summary>
			public event EventHandler<EventArgs> CompletedEvent;
			public short ComPort { get { return 1; } }
			public bool IsConnected { get { return true; } }
			public string DeviceType { get { return "174"; } }
			public LoggerMode Mode { get { return LoggerMode.STOP; } }
			/// <summary>
			/// Counts Connect calls, so a test can see which of two drivers was connected.
			/// </summary>
			public int Connects;
			public bool Connect( int port ) { Connects++; return true; }
			public bool Disconnect() { return true; }
			public void StoreConfigurationDataToLogger( LoggerSettingsBase settings ) { }
			public LoggerSettingsBase ReadConfigurationDataFromLogger() { return null; }
			public LoggerSettingsBase CreateEmptyLoggerSettings() { return null; }
			public void StopMeasuring() { }
			public void StartMeasuring() { }
			public ProtocolMeasurement ImportDataFromLogger() { return ImportDataFromLogger( null ); }

			public ProtocolMeasurement ImportDataFromLogger( Action<short, short> action )
			{
				// The completion thread starts and the 200 ms sleep gives it time to fire before
				// this call returns. ModelLogger therefore gets the completion before it holds the
				// returned measurement.
				new Thread( () => CompletedEvent( this, EventArgs.Empty ) ).Start();
				Thread.Sleep( 200 );
				return new ProtocolMeasurement( new Protocol() );
			}
		}

		[Test]
		public void ImportDataFromLogger_RaisesCompletedWithTheMeasurementSet()
		{
			var model = new ModelLogger();
			model.ChangeLoggerTo( new ModelLogger174( new ReadOutLogger() ) );
			model.Connect();
			IMeasurement seen = null;
			var completed = new ManualResetEventSlim();
			// Reads Measurement from the sender at event time; if the event came before the
			// measurement was stored, this would not be the returned object.
			model.ImportDataCompletedEvent += ( sender, e ) => { seen = ( (ModelLogger)sender ).Measurement; completed.Set(); };

			ProtocolMeasurement measurement = model.ImportDataFromLogger();

			// The event may come on another thread, so the test waits up to 5 s instead of
			// checking at once.
			Assert.IsTrue( completed.Wait( 5000 ) );
			Assert.AreSame( measurement, seen );
			Assert.AreNotEqual( DateTime.MinValue, model.LastDataImport );
		}

		[Test]
		public void ChangeLoggerTo_WhileConnected_NextConnectConnectsTheNewLogger()
		{
			var model = new ModelLogger();
			model.ChangeLoggerTo( new ModelLogger174( new ReadOutLogger() ) );
			model.Connect();
			var next = new ReadOutLogger();
			// Swapped while the first driver is still connected.
			model.ChangeLoggerTo( new ModelLogger174( next ) );

			Assert.IsTrue( model.Connect() );
			// Exactly one Connect reached the new driver.
			Assert.AreEqual( 1, next.Connects );
		}
	}
}
