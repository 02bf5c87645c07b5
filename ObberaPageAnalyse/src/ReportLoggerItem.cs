/*
 * Defines the row objects used in reports. ReportLoggerItem holds one record's ID, timestamp and
 * four ObberaDouble channel readings. ReportAlarmItem extends it with a plain double value and a
 * deviation from the limit for each of the four channels, and is stored in
 * ReportAlarmData.AlarmData.
 */
using System;

using SydaTia;

namespace Obbera.Page
{
    public class ReportLoggerItem
    {
        public ReportLoggerItem() {}

        public int ID { get; set; }
        public DateTime Date { get; set; }
        public ObberaDouble Channel1 { get; set; }
        public ObberaDouble Channel2 { get; set; }
        public ObberaDouble Channel3 { get; set; }
        public ObberaDouble Channel4 { get; set; }
    }

    public class ReportAlarmItem : ReportLoggerItem
    {
        public ReportAlarmItem() {}

        /// <summary>
        /// Plain doubles default to 0 when unassigned, so 0 cannot be told apart from no value.
        /// </summary>
        public double Channel1Value { get; set; }
        public double Channel1DeviationFromLimit { get; set; }
        public double Channel2Value { get; set; }
        public double Channel2DeviationFromLimit { get; set; }
        public double Channel3Value { get; set; }
        public double Channel3DeviationFromLimit { get; set; }
        public double Channel4Value { get; set; }
        public double Channel4DeviationFromLimit { get; set; }
    }
}
