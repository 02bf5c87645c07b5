/*
 * Builds a DataTable schema from a measurement. The schema has an integer ID column, a local-time
 * date column, and a double value column plus a double difference column for each channel. The
 * constructor creates the logger and then generates the columns, but it adds no rows. InsertRow
 * walks the measurement row by row and channel by channel, building object arrays that it hands to
 * Rows.Add.
 */
using System;
using System.Data;
using Tcddka;
using log4net;
using NValidate;
using SydaTia;

namespace TeldaNor
{
    public class AlarmTable:DataTable
    {
        /// <summary>
        /// The logger is named after the runtime type, so a subclass logs under its own name.
        /// </summary>
        protected ILog Logger;

        public AlarmTable(IMeasurement measurement)
        {
            Logger = LogManager.GetLogger(GetType().FullName);
            GenerateDataTable(measurement);
        }

        private void GenerateDataTable(IMeasurement measurement)
        {
            string diffCaption = "";

            DataColumn idColumn = new DataColumn("ID", typeof(Int32));
            Columns.Add(idColumn);

            DataColumn dateTimeColumn = new DataColumn(Localize.GetText("DateTime"), typeof(DateTime)) {
                DateTimeMode = DataSetDateTime.Local
            };
            Columns.Add(dateTimeColumn);

            diffCaption = Localize.GetText("Value");
            diffCaption = Localize.GetText("Diff");
            for (int i = 0; i < measurement.NumberOfChannels; i++)
            {
                
                IChannel channel = measurement.GetChannel(i);
                string channelName = channel.Name;
                try
                {
                    DataColumn valueColumn = new DataColumn();
                    valueColumn.Caption = String.Format("{0}[{1}]", channelName, channel.Unit.ToString());
                    valueColumn.DataType = typeof(double);
                    // The 1-based channel position keeps names apart even when two channels share
                    // a name. For example, a channel "Temp" at index 0 gives "Temp[1]", and its
                    // diff column becomes "Temp[1](", then the localized Diff text, then ")".
                    valueColumn.ColumnName = channelName + "[" + (i + 1).ToString() + "]";
                    Columns.Add(valueColumn);
                    
                    DataColumn diffColumn = new DataColumn();
                    diffColumn.Caption = String.Format("{0}.{1}[{2}]", channelName, diffCaption, channel.Unit.ToString());
                    diffColumn.DataType = typeof(double);
                    diffColumn.ColumnName = valueColumn.ColumnName + "(" + Localize.GetText("Diff") + ")";
                    Columns.Add(diffColumn);
                
                }
                catch(DuplicateNameException ee)
                {
                    // Columns.Add throws DuplicateNameException when the name already exists, and
                    // the channel is then logged and skipped. If only the diff column collides,
                    // the value column added just before stays in the table.
                    Logger.Error("two columns have the same name: " + channelName);
                    Logger.Error(Format.Exception(ee));
                }
            }
        }

        private void InsertRow(IMeasurement measurement)
        {
            for (int row = 0; row < measurement.NumberOfRows; row++)
            {
                // Slot 0 takes a time and slots 1 to NumberOfChannels take the channel values;
                // Rows.Add assigns array items to columns by position.
                object[] rowdata = new object[measurement.NumberOfChannels + 1];
                IMeasurand val = null;
                for (int channelID = 0; channelID < measurement.NumberOfChannels; channelID++)
                {
                    val = measurement.GetMeasurand(row, channelID);
                    rowdata[channelID + 1] = val.Value;
                }
                // val stays null only when the measurement has no channels, and then no row is
                // added. Otherwise the row time comes from the last channel's measurand.
                if (val != null)
                {
                    rowdata[0] = val.Time;
                    Rows.Add(rowdata);
                }
            }
        }
    }
}
