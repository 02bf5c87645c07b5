/*
 * Builds a filled DataTable from a measurement in one pass. The columns are an ID column, a
 * local-time date column, and one double column per channel. Channel display names are made unique
 * before their columns are created. Rows are then filled from the bulk date and value arrays
 * between BeginLoadData and EndLoadData. The WPF dispatcher is pumped before and after the fill so
 * pending UI work can run.
 */
using System.Collections.Generic;
using System;
using SydaTia;
using Tcddka;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using log4net;
using NValidate;
using SydaTia;
using System.Linq;

namespace TeldaNor
{
    public class MeasurementTable:DataTable
    {
        protected ILog Logger;
        public MeasurementTable(IMeasurement measurement)
        {
            Logger = LogManager.GetLogger(GetType().FullName);
            GenerateDataTable(measurement);
        }

        /// <summary>
        /// Returns the name unchanged if the list does not yet hold it. Otherwise it appends the
        /// first free "(n)", counting from 2: with "Temp" already listed, "Temp" becomes "Temp(2)".
        /// A null or empty name becomes "(2)", then "(3)". Every returned name is added to the
        /// list.
        /// </summary>
        private static string MakeUniqueColumnName(string column, IList<string> list)
        {
            if (!(String.IsNullOrEmpty(column)) && !list.Contains(column))
            {
                list.Add(column);
                return column;
            }

            int i;
            for (i = 2; list.Contains(column + "(" + i.ToString() + ")"); i++)
                ;
            var result = column + "(" + i.ToString() + ")";
            list.Add(result);
            return result;
        }

        private void GenerateDataTable(IMeasurement measurement)
        {
			// Suspends notifications, index maintenance and constraint checks until EndLoadData,
			// which speeds up the bulk inserts below.
			BeginLoadData ();
            DataColumn idColumn = new DataColumn("ID", typeof(Int32));
            Columns.Add(idColumn);

            DataColumn dateTimeColumn = new DataColumn( Localize.GetText( "DateTime" ), typeof( DateTime ) )
            {
	            DateTimeMode = DataSetDateTime.Local
            };
            Columns.Add(dateTimeColumn);

			// Seeded with the two fixed column names so that a channel with one of those names
			// gets a suffix.
			List<string> columnNameList = new List<string>{"ID", Localize.GetText("DateTime")};
            int channelcount = measurement.NumberOfChannels;
            for (int i = 0; i < channelcount; i++)
            {
                
                IChannel channel = measurement.GetChannel(i);
                string channelName = MakeUniqueColumnName(channel.Name, columnNameList);
                try
                {
					// ColumnName packs unit, unique name and precision separated by '$'. For
					// example, unit text "U", name "Temp" and precision 1 give "U$Temp$1", with
					// the caption "Temp [U]".
					DataColumn channelColumn = new DataColumn 
					{
						Caption = channelName + " [" + channel.Unit.ToString () + "]",
						DataType = typeof( double ),
						ColumnName = channel.Unit + "$" + channelName + "$" + channel.Precision
					};
					Columns.Add(channelColumn);
                }
                catch (DuplicateNameException ee)
                {
                    Logger.Error("two columns have the same name: " + channelName);
                    Logger.Error(Format.Exception(ee));
                }
            }
            EventHelper.DoEvents(Application.Current);
            int rowscount = measurement.NumberOfRows;
            MinimumCapacity = rowscount;
            Trace.WriteLine("Start reading Protocol...");
            var sw = new Stopwatch();
            sw.Start();
            DateTime[] dateArray = measurement.DateArray;
            var measurementValueArrays = measurement.MeasurementValueArrayAsDoubleArrays;
            // Cells are filled by position: ID gets the 0-based row index, column 1 the date, and
            // channel chi goes to chi+2. DateArray and each channel array must hold at least
            // rowscount entries.
            for (int rowi = 0; rowi < rowscount; rowi++)
            {
                DataRow datarow = NewRow();
                datarow[0] = rowi;
                datarow[1] = dateArray[rowi];
                for (int chi = 0; chi < measurement.NumberOfChannels; chi++)
                {
                    datarow[chi + 2] = measurementValueArrays[chi][rowi];
                }
                Rows.Add(datarow);
            }
            sw.Stop();
            Trace.WriteLine("Finished reading Protocol... Time: " + sw.ElapsedMilliseconds.ToString());
            EndLoadData();
            EventHelper.DoEvents(Application.Current);
        }
    }

    public static class EventHelper
    {
        delegate void VoidHandler();

        /// <summary>
        /// Synchronously invokes an empty delegate at Background priority on the calling thread's
        /// dispatcher. Queued work of higher priority, such as rendering and input, therefore runs
        /// first. The application argument itself is not used.
        /// </summary>
        public static void DoEvents(this Application application)
        {
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Background,
                new VoidHandler(() => { }));
        }
    }
}
