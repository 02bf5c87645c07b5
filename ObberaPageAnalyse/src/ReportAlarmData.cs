/*
 * Holds the rows and column captions for an alarm report, built on the general report model in
 * ReportData. The table constructor reads channel captions from every second column, starting at
 * index 2. AlarmData starts empty, and each ReportAlarmItem in it carries a value and a limit
 * deviation for each of four channels. The four value and deviation header pairs match those item
 * fields.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Obbera.Page
{
    public class ReportAlarmData : ReportData
    {
        /// <summary>
        /// Untyped backing list, so any element type can be stored; nothing in this class reads it.
        /// </summary>
        IList _DVAlarmRecordCollection;
        public IList DVAlarmRecordCollection
        {
            get { return _DVAlarmRecordCollection; }
            set { _DVAlarmRecordCollection = value; }
        }

        private DataTable _table;

        /// <summary>
        /// The implicit base constructor runs first and sets all channel strings to empty strings.
        /// </summary>
        public ReportAlarmData()
        {
            this.AlarmData = new List<ReportAlarmItem>();
        }


        public ReportAlarmData(DataTable table)
        {
            _table = table;
            this.AlarmData = new List<ReportAlarmItem>();

            if (table != null)
            {
                // Captions sit at even indexes 2 to 14. With 9 columns, indexes 2, 4, 6 and 8 fill
                // Channel1Info to Channel4Info, and Channel5Info to Channel7Info stay empty.
                for (int index = 0; index < table.Columns.Count; index++)
                {
                    if (index == 2)
                    {
                        this.Channel1Info = table.Columns[index].Caption;
                    }
                    if (index == 4)
                    {
                        this.Channel2Info = table.Columns[index].Caption;
                    }
                    if (index == 6)
                    {
                        this.Channel3Info = table.Columns[index].Caption;
                    }
                    if (index == 8)
                    {
                        this.Channel4Info = table.Columns[index].Caption;
                    }
                    if (index == 10)
                    {
                        this.Channel5Info = table.Columns[index].Caption;
                    }
                    if (index == 12)
                    {
                        this.Channel6Info = table.Columns[index].Caption;
                    }
                    if (index == 14)
                    {
                        this.Channel7Info = table.Columns[index].Caption;
                    }
                }
            }
        }

        /// <summary>
        /// Only this class can replace the list, but callers add items to the returned list
        /// directly.
        /// </summary>
        public List<ReportAlarmItem> AlarmData { get; private set; }

        /// <summary>
        /// Nothing in this class sets these headers, so they stay null until a caller assigns them.
        /// </summary>
        public string Channel1ValueHeader { get; set; }
        public string Channel1DiffHeader { get; set; }
        public string Channel2ValueHeader { get; set; }
        public string Channel2DiffHeader { get; set; }
        public string Channel3ValueHeader { get; set; }
        public string Channel3DiffHeader { get; set; }
        public string Channel4ValueHeader { get; set; }
        public string Channel4DiffHeader { get; set; }



    }



}
