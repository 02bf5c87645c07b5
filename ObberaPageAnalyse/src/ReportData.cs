/*
 * Carries everything one logger report needs: the source DataTable, plus text captions, statistics
 * and limits for seven channels. It also keeps per-channel enabled flags and display precision,
 * table header captions and an optional chart bitmap. The table constructor takes the seven
 * channel captions from consecutive columns starting at index 2. initMembers gives the per-channel
 * statistic strings and Comments an empty-string start. Other strings begin as null, flags as
 * false and precisions as 0. Dispose releases only the chart.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Obbera.Page
{
    public class ReportData : IDisposable
    {
        /// <summary>
        /// Backs LoggerData and is set by the table constructor or that property.
        /// </summary>
        private DataTable _table;
        /// <summary>
        /// Backs the arrayList property; this class never fills it.
        /// </summary>
        private ArrayList _arrayList;
        /// <summary>
        /// Untyped record list that only its property reads and writes.
        /// </summary>
        private IList _DVRecordCollection;
        public IList DVRecordCollection
        {
            get { return _DVRecordCollection; }
            set { _DVRecordCollection = value; }
        }

        /// <summary>
        /// Leaves LoggerData null; only the empty-string defaults are applied.
        /// </summary>
        public ReportData()
        {
            initMembers();
        }

        public ReportData(DataTable table)
        {

            _table = table;
            // Must run before the caption loop, because it resets every ChannelNInfo to an empty
            // string and would erase captions read first.
            initMembers();

            // A null table leaves all seven channel captions as empty strings.
            if (table != null)
            {
                // Channel N takes the caption of column N+1, for example column 2 for Channel1 and
                // column 8 for Channel7. A table with 6 columns fills Channel1Info to Channel4Info
                // only, and later channels stay empty.
                for (int index = 0; index < table.Columns.Count; index++)
                {
                    if (index == 2)
                    {
                        this.Channel1Info = table.Columns[index].Caption;
                    }
                    if (index == 3)
                    {
                        this.Channel2Info = table.Columns[index].Caption;
                    }
                    if (index == 4)
                    {
                        this.Channel3Info = table.Columns[index].Caption;
                    }
                    if (index == 5)
                    {
                        this.Channel4Info = table.Columns[index].Caption;
                    }
                    if (index == 6)
                    {
                        this.Channel5Info = table.Columns[index].Caption;
                    }
                    if (index == 7)
                    {
                        this.Channel6Info = table.Columns[index].Caption;
                    }
                    if (index == 8)
                    {
                        this.Channel7Info = table.Columns[index].Caption;
                    }
                }
            }
        }

        /// <summary>
        /// Sets six strings for each of the seven channels (caption, min, max, average, lower and
        /// upper limit), 42 in all, plus Comments. ID, dates, device fields and the shared labels
        /// are not set here and remain null.
        /// </summary>
        void initMembers()
        {
            this.Channel1AverageInfo = "";
            this.Channel1Info = "";
            this.Channel1LimitLowerInfo = "";
            this.Channel1LimitUpperInfo = "";
            this.Channel1MaxInfo = "";
            this.Channel1MinInfo = "";
            this.Channel2AverageInfo = "";
            this.Channel2Info = "";
            this.Channel2LimitLowerInfo = "";
            this.Channel2LimitUpperInfo = "";
            this.Channel2MaxInfo = "";
            this.Channel2MinInfo = "";
            this.Channel3AverageInfo = "";
            this.Channel3Info = "";
            this.Channel3LimitLowerInfo = "";
            this.Channel3LimitUpperInfo = "";
            this.Channel3MaxInfo = "";
            this.Channel3MinInfo = "";
            this.Channel4AverageInfo = "";
            this.Channel4Info = "";
            this.Channel4LimitLowerInfo = "";
            this.Channel4LimitUpperInfo = "";
            this.Channel4MaxInfo = "";
            this.Channel4MinInfo = "";
            this.Channel5AverageInfo = "";
            this.Channel5Info = "";
            this.Channel5LimitLowerInfo = "";
            this.Channel5LimitUpperInfo = "";
            this.Channel5MaxInfo = "";
            this.Channel5MinInfo = "";
            this.Channel6AverageInfo = "";
            this.Channel6Info = "";
            this.Channel6LimitLowerInfo = "";
            this.Channel6LimitUpperInfo = "";
            this.Channel6MaxInfo = "";
            this.Channel6MinInfo = "";
            this.Channel7AverageInfo = "";
            this.Channel7Info = "";
            this.Channel7LimitLowerInfo = "";
            this.Channel7LimitUpperInfo = "";
            this.Channel7MaxInfo = "";
            this.Channel7MinInfo = "";
            this.Comments = "";
        }

        /// <summary>
        /// Hands out and replaces the table reference itself, so changes made through it affect the
        /// caller's table.
        /// </summary>
        public DataTable LoggerData
        {
            get { return _table; }
            set { _table = value; }
        }

        /// <summary>
        /// Property name starts lowercase and does no more than read and write the backing field.
        /// </summary>
        public ArrayList arrayList
        {
            get { return _arrayList; }
            set { _arrayList = value; }
        }


        public string ID { get; set; }
        public string DateCreated { get; set; }
        public string DeviceName { get; set; }
        public string Comments { get; set; }
        public string Conditions { get; set; }
        public string Page { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string ChannelsInfo { get; set; }
        public string MeasuringPoints { get; set; }
        public string DeviceSerialNumber { get; set; }
        public string Channel1Info { get; set; }
        public string Channel2Info { get; set; }
        public string Channel3Info { get; set; }
        public string Channel4Info { get; set; }
        public string Channel5Info { get; set; }
        public string Channel6Info { get; set; }
        public string Channel7Info { get; set; }
        /// <summary>
        /// Shared labels for all channels, not reset by initMembers, so null until assigned.
        /// </summary>
        public string ChannelMinInfo { get; set; }
        public string ChannelMaxInfo { get; set; }
        public string ChannelAverageInfo { get; set; }
        public string ChannelLimitsInfo { get; set; }

        /// <summary>
        /// Statistic and limit texts are strings, already formatted by the caller; this class does
        /// no number formatting.
        /// </summary>
        public string Channel1MinInfo { get; set; }
        public string Channel1MaxInfo { get; set; }
        public string Channel1AverageInfo { get; set; }
        public string Channel1LimitLowerInfo { get; set; }
        public string Channel1LimitUpperInfo { get; set; }

        public string Channel2MinInfo { get; set; }
        public string Channel2MaxInfo { get; set; }
        public string Channel2AverageInfo { get; set; }
        public string Channel2LimitLowerInfo { get; set; }
        public string Channel2LimitUpperInfo { get; set; }

        public string Channel3MinInfo { get; set; }
        public string Channel3MaxInfo { get; set; }
        public string Channel3AverageInfo { get; set; }
        public string Channel3LimitLowerInfo { get; set; }
        public string Channel3LimitUpperInfo { get; set; }

        public string Channel4MinInfo { get; set; }
        public string Channel4MaxInfo { get; set; }
        public string Channel4AverageInfo { get; set; }
        public string Channel4LimitLowerInfo { get; set; }
        public string Channel4LimitUpperInfo { get; set; }

        public string Channel5MinInfo { get; set; }
        public string Channel5MaxInfo { get; set; }
        public string Channel5AverageInfo { get; set; }
        public string Channel5LimitLowerInfo { get; set; }
        public string Channel5LimitUpperInfo { get; set; }

        public string Channel6MinInfo { get; set; }
        public string Channel6MaxInfo { get; set; }
        public string Channel6AverageInfo { get; set; }
        public string Channel6LimitLowerInfo { get; set; }
        public string Channel6LimitUpperInfo { get; set; }

        public string Channel7MinInfo { get; set; }
        public string Channel7MaxInfo { get; set; }
        public string Channel7AverageInfo { get; set; }
        public string Channel7LimitLowerInfo { get; set; }
        public string Channel7LimitUpperInfo { get; set; }

        /// <summary>
        /// Default to false; nothing here sets them from the table.
        /// </summary>
        public bool Channel1Enabled { get; set; }
        public bool Channel2Enabled { get; set; }
        public bool Channel3Enabled { get; set; }
        public bool Channel4Enabled { get; set; }
        public bool Channel5Enabled { get; set; }
        public bool Channel6Enabled { get; set; }
        public bool Channel7Enabled { get; set; }


        /// <summary>
        /// Header captions exist for four channels only, matching the four channel values in
        /// ReportLoggerItem.
        /// </summary>
        public string HeaderCellID { get; set; }
        public string HeaderCellDate { get; set; }
        public string HeaderCellTime { get; set; }
        public string HeaderCellChannel1 { get; set; }
        public string HeaderCellChannel2 { get; set; }
        public string HeaderCellChannel3 { get; set; }
        public string HeaderCellChannel4 { get; set; }

        /// <summary>
        /// Default to 0; no shown code reads them to format values.
        /// </summary>
        public int Channel1Precision { get; set; }
        public int Channel2Precision { get; set; }
        public int Channel3Precision { get; set; }
        public int Channel4Precision { get; set; }
        public int Channel5Precision { get; set; }
        public int Channel6Precision { get; set; }
        public int Channel7Precision { get; set; }

        /// <summary>
        /// Owned by this object once assigned, because Dispose releases it.
        /// </summary>
        public Bitmap Chart { get; set; }


        /// <summary>
        /// Only the chart is released. The DataTable and lists are left untouched, and Chart stays
        /// assigned afterward, so it must not be drawn after Dispose.
        /// </summary>
        public void Dispose()
        {
            if (this.Chart != null)
            {
                this.Chart.Dispose();
            }
        }
    }
}
