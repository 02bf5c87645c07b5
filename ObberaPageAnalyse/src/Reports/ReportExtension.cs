/*
 * Writes the rows bound to a report into CSV or HTML files, and hides some export commands in the
 * report's print preview. Both CSV exporters build one semicolon-separated UTF-8 line per record
 * from the report's DataSource. When 65000 or more records were written, they pass the finished
 * file to CreateMultiColumnCSV, which reads it back and places long data side by side in blocks of
 * 65000 rows in a second file. The HTML exporter takes the head, style sheet and summary table
 * from CreateHtmlHeaderTable, which leaves the body open, then adds a data table and closes the
 * document itself. It writes at most 50000 rows per file and calls itself for each further page
 * under a numbered file name.
 */
using TeldaNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.IO;


namespace Obbera.Page.Reports
{
    /// <summary>
    /// Erweiterungsmethoden für Reports: Export nach CSV und HTML
    /// </summary>
    public static class ReportExtension
    {
        /// <summary>
        /// Entfernt unerwünschte Export-Befehle aus der Druckvorschau
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public static IObberaReport RemoveUnwantedItems(this XtraReport report)
        {
            // Every command in the static list is hidden in this report's printing system, so only
            // the preview of the report passed in is affected.
            foreach (var item in _unwantedExtensions)
            {
                report.PrintingSystem.SetCommandVisibility(item, CommandVisibility.None);
            }
            // The cast throws InvalidCastException if the report does not implement
            // IObberaReport, and by then the commands have already been hidden.
            return (IObberaReport)report;
        }

        /// <summary>
        /// Erstellt eine CSV-Datei für Obbera-Messdaten
        /// </summary>
        /// <param name="report"></param>
        /// <param name="filename"></param>
        /// <param name="measurement"></param>        
        public static void ExportToObberaCSV(this XtraReport report, String filename, IMeasurement measurement)
        {
            // Counts written records plus one. It starts at 1 and rises once per DVRecord, so
            // after N records it holds N + 1. The test after the writer is closed therefore calls
            // CreateMultiColumnCSV once at least 65000 records were written.
            Int32 iLineID = 1;        
            // The file is created or overwritten, because append is false, and written as UTF-8.
            // The writer must be disposed before CreateMultiColumnCSV reopens the same file, which
            // is why that call comes after this block.
            using (StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.UTF8))
            {
                // The header line holds localized captions for the id and time columns, then one
                // 'Name[Unit]' column per channel. Every field is followed by ';', so each line of
                // the file ends with a trailing separator.
                StringBuilder sb = new StringBuilder();
                sb.Append(SydaTia.Localize.GetText("LineID"));
                sb.Append(';');
                sb.Append(SydaTia.Localize.GetText("Date"));
                sb.Append(';');
                // Channel indices run from 0 to NumberOfChannels - 1. With zero channels the
                // header holds only the two fixed columns.
                for (Int32 i = 0; i < measurement.NumberOfChannels; i++)
                {
                    IChannel channel = measurement.GetChannel(i);
                    sb.Append(channel.Name + "[" + channel.Unit.ToString() + "]");
                    sb.Append(';');
                }
                sw.WriteLine(sb.ToString());
                DVRecord record;
                // Every DataSource item is visited, but only DVRecord items produce a line; other
                // items are skipped and do not advance iLineID. If DataSource is not enumerable,
                // the 'as' cast gives null and the foreach throws a NullReferenceException.
                foreach (object dvRecord in report.DataSource as System.Collections.IEnumerable)
                {
                    record = dvRecord as DVRecord;
                    if (null != record)
                    {
                        // A new builder per record, so no text from the previous line carries
                        // over.
                        sb = new StringBuilder();
                        sb.Append(record.id);
                        sb.Append(';');
                        // The 'G' format is the current culture's short date plus long time, so
                        // this column depends on the machine's regional settings.
                        sb.Append(record.time.ToString("G"));
                        sb.Append(';');
                        //append channel 1
                        if (record.value1.Equals(Double.NaN))
                        {
                            // Double.Equals treats NaN as equal to NaN, unlike the == operator, so
                            // this branch catches missing samples. They are written as '----'
                            // instead of the culture's NaN symbol.
                            sb.Append("----");
                        }
                        else
                        {
                            // Appending a double uses the current culture; for example, 12.5
                            // becomes '12,5' under a German culture. The semicolon separator keeps
                            // such a value in one field.
                            sb.Append(record.value1);
                        }
                        sb.Append(';');
                        // Channel 1 is written for every record, whatever NumberOfChannels is.
                        // Each further value k, up to value7, is written only when
                        // NumberOfChannels > k - 1. For example, with three channels value1 to
                        // value3 are written and value4 to value7 are not.
                        if (measurement.NumberOfChannels > 1)
                        {
                            if (record.value2.Equals(Double.NaN))
                            {
                                sb.Append("----");
                            }
                            else
                            {
                                sb.Append(record.value2);
                            }
                            sb.Append(';');
                        }
                        if (measurement.NumberOfChannels > 2)
                        {
                            if (record.value3.Equals(Double.NaN))
                            {
                                sb.Append("----");
                            }
                            else
                            {
                                sb.Append(record.value3);
                            }
                            sb.Append(';');
                        }
                        if (measurement.NumberOfChannels > 3)
                        {
                            if (record.value4.Equals(Double.NaN))
                            {
                                sb.Append("----");
                            }
                            else
                            {
                                sb.Append(record.value4);
                            }
                            sb.Append(';');
                        }
                        if (measurement.NumberOfChannels > 4)
                        {
                            if (record.value5.Equals(Double.NaN))
                            {
                                sb.Append("----");
                            }
                            else
                            {
                                sb.Append(record.value5);
                            }
                            sb.Append(';');
                        }
                        if (measurement.NumberOfChannels > 5)
                        {
                            if (record.value6.Equals(Double.NaN))
                            {
                                sb.Append("----");
                            }
                            else
                            {
                                sb.Append(record.value6);
                            }
                            sb.Append(';');
                        }
                        if (measurement.NumberOfChannels > 6)
                        {
                            if (record.value7.Equals(Double.NaN))
                            {
                                sb.Append("----");
                            }
                            else
                            {
                                sb.Append(record.value7);
                            }
                            sb.Append(';');
                        }
                        // Each accepted record becomes exactly one line, so the file has one
                        // header line plus one line per DVRecord. That is the layout
                        // CreateMultiColumnCSV expects when it reads the file back.
                        sw.WriteLine(sb.ToString());
                        iLineID++;
                    }
                }
                // The writer is closed before the using block ends; the Dispose that follows has
                // no further effect on the file.
                sw.Close();
            }
            // Example: 70000 records leave iLineID at 70001, so the multi-column file is produced,
            // while 64999 records leave 65000 and nothing more happens. At exactly 65000 records
            // the method is called but returns after reading, because it needs more than 65000
            // data lines.
            if (iLineID > 65000)
                CreateMultiColumnCSV(filename);
        }

        /// <summary>
        /// Erstelle einer mehrspaltigen csv datei
        /// </summary>
        /// <param name="filename">Filename of csv-File</param>
        private static void CreateMultiColumnCSV(String filename)
        {
            // The output file sits next to the input, with '.MultiColumn.csv' replacing the
            // extension; for example, 'log.csv' in folder 'data' becomes
            // 'data\log.MultiColumn.csv'. The input file itself is left unchanged.
            String mcFilename = Path.GetDirectoryName(filename) + @"\" + Path.GetFileNameWithoutExtension(filename) + ".MultiColumn.csv";
            String Header = String.Empty;
            List<String> dataLines = new List<string>();
            //Datei lesen
            using (StreamReader sr = new StreamReader(filename))
            {
                // The first line is taken as the header and every remaining line as one data row.
                // The input must therefore have the layout the CSV exporters write: one header
                // line, then one line per record.
                Header = sr.ReadLine();
                while (!sr.EndOfStream)
                    dataLines.Add(sr.ReadLine());
            }
            Int32 dLines = dataLines.Count;
            // Files with 65000 or fewer data lines need no split and produce no output file.
            if (dLines < 65001)
                return;
            // Number of side-by-side blocks. For example, 65001 lines give 65001 / 65000 + 1 = 2
            // blocks, and 150000 lines give 2 + 1 = 3 blocks holding 65000, 65000 and 20000 lines.
            Int32 Columns = (dLines / 65000) + 1;
            String outString = String.Empty;
            //schreiben
            File.Delete(mcFilename);
            using (StreamWriter sw = new StreamWriter(mcFilename, false, System.Text.Encoding.UTF8))
            {
                // The header row repeats the original header once per block. Each copy is followed
                // by ';|' and copies are joined by ';'. Because the original header already ends
                // in ';', each block boundary reads ';;|;'.
                for (Int32 i = 0; i < Columns; i++)
                {
                    if (i > 0)
                        outString += ';';
                    outString += Header + ";|";
                }
                sw.WriteLine(outString);
                for (Int32 i = 0; i < 65000; i++)
                {
                    outString = String.Empty;
                    for (Int32 j = 0; j < Columns; j++)
                    {
                        if (j > 0)
                            outString += ';';
                        // Blocks past the end of the data add only their separator. A short last
                        // block therefore leaves bare ';' characters at the end of the lower rows.
                        if (j * 65000 + i < dLines)
                            outString += dataLines[j * 65000 + i] + ";|";
                    }
                    sw.WriteLine(outString);
                }
            }
        }

        /// <summary>
        /// Erstellt eine CSV-Datei für Obbera-Alarmdaten
        /// </summary>
        /// <param name="report"></param>
        /// <param name="pFilename"></param>
        /// <param name="pAlarmTable"></param>        
        public static void ExportToObberaAlarmCSV(this XtraReport report, String pFilename, DataTable pAlarmTable)
        {
            // Same counting as in the measurement export: after N written alarm records iLineID is
            // N + 1, which decides the multi-column step at the end.
            Int32 iLineID = 1;

            using (StreamWriter sw = new StreamWriter(pFilename, false, System.Text.Encoding.UTF8))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(SydaTia.Localize.GetText("LineID")); //ID - Spalte 1
                sb.Append(';');
                sb.Append(SydaTia.Localize.GetText("Date"));   // Zeit - Spalte 2 im CSV
                sb.Append(';');
                // Columns 0 and 1 of the alarm table are replaced by the localized id and date
                // captions, and every column from index 2 on adds its Caption. colCount also
                // decides below how many value fields each record line gets.
                Int32 colCount = pAlarmTable.Columns.Count;
                for (Int32 i = 2; i < colCount; i++)
                {
                    sb.Append(pAlarmTable.Columns[i].Caption);
                    sb.Append(';');
                }
                sw.WriteLine(sb.ToString());

                // DataSource must be a DVAlarmRecordCollection; any other type makes the 'as' cast
                // null, and reading Count then throws a NullReferenceException. An empty
                // collection yields a file holding only the header line.
                if ((report.DataSource as DVAlarmRecordCollection).Count > 0)
                {
                    DVAlarmRecord record;
                    foreach (object dvRecord in report.DataSource as System.Collections.IEnumerable)
                    {
                        // Items that are not DVAlarmRecord are skipped and are not counted.
                        record = dvRecord as DVAlarmRecord;
                        if (null != record)
                        {
                            sb = new StringBuilder();
                            sb.Append(record.id);
                            sb.Append(';');
                            sb.Append(record.time.ToString("G"));
                            sb.Append(';');

                            //append channel 1
                            if (record.value1.Equals(Double.NaN))
                            {
                                // A missing alarm value (NaN, found with Double.Equals) leaves the
                                // field empty, where the measurement export writes '----'. The
                                // separator is still appended, so the fields after it keep their
                                // positions.
                                sb.Append("");
                            }
                            else
                            {
                                sb.Append(record.value1);
                            }
                            sb.Append(';');

                            //append channel 2
                            if (record.value2.Equals(Double.NaN))
                            {
                                sb.Append("");
                            }
                            else
                            {
                                sb.Append(record.value2);
                            }
                            sb.Append(';');

                            // value1 and value2 are always written; further values follow in pairs
                            // gated by colCount, which counts two leading columns plus the value
                            // columns. For example, 8 columns mean 6 value captions: colCount > 4
                            // and > 6 hold, so value1 to value6 are written, and the > 8 test
                            // fails. value13 and value14 are reached only when colCount exceeds
                            // 14.
                            if (colCount > 4)
                            {
                                if (record.value3.Equals(Double.NaN))
                                {
                                    sb.Append("");
                                }
                                else
                                {
                                    sb.Append(record.value3);
                                }
                                sb.Append(';');

                                if (record.value4.Equals(Double.NaN))
                                {
                                    sb.Append("");
                                }
                                else
                                {
                                    sb.Append(record.value4);
                                }
                                sb.Append(';');
                            }
                            if (colCount > 6)
                            {
                                if (record.value5.Equals(Double.NaN))
                                {
                                    sb.Append("");
                                }
                                else
                                {
                                    sb.Append(record.value5);
                                }
                                sb.Append(';');
                                if (record.value6.Equals(Double.NaN))
                                {
                                    sb.Append("");
                                }
                                else
                                {
                                    sb.Append(record.value6);
                                }
                                sb.Append(';');
                            }
                            if (colCount > 8)
                            {
                                if (record.value7.Equals(Double.NaN))
                                {
                                    sb.Append("");
                                }
                                else
                                {
                                    sb.Append(record.value7);
                                }
                                sb.Append(';');
                                if (record.value8.Equals(Double.NaN))
                                {
                                    sb.Append("");
                                }
                                else
                                {
                                    sb.Append(record.value8);
                                }
                                sb.Append(';');
                            }
                            if (colCount > 10)
                            {
                                if (record.value9.Equals(Double.NaN))
                                {
                                    sb.Append("");
                                }
                                else
                                {
                                    sb.Append(record.value9);
                                }
                                sb.Append(';');
                                if (record.value10.Equals(Double.NaN))
                                {
                                    sb.Append("");
                                }
                                else
                                {
                                    sb.Append(record.value10);
                                }
                                sb.Append(';');
                            }
                            if (colCount > 12)
                            {
                                if (record.value11.Equals(Double.NaN))
                                {
                                    sb.Append("");
                                }
                                else
                                {
                                    sb.Append(record.value11);
                                }
                                sb.Append(';');
                                if (record.value12.Equals(Double.NaN))
                                {
                                    sb.Append("");
                                }
                                else
                                {
                                    sb.Append(record.value12);
                                }
                                sb.Append(';');
                            }
                            if (colCount > 14)
                            {
                                if (record.value13.Equals(Double.NaN))
                                {
                                    sb.Append("");
                                }
                                else
                                {
                                    sb.Append(record.value13);
                                }
                                sb.Append(';');
                                if (record.value14.Equals(Double.NaN))
                                {
                                    sb.Append("");
                                }
                                else
                                {
                                    sb.Append(record.value14);
                                }
                                sb.Append(';');
                            }
                            sw.WriteLine(sb.ToString());
                            iLineID++;
                        }
                    }
                }
                sw.Close();
            }
            // Same threshold as the measurement export: 65000 or more written alarm records make
            // CreateMultiColumnCSV read this file back.
            if (iLineID > 65000)
                CreateMultiColumnCSV(pFilename);
        }

        /// <summary>
        /// Erstellt eine HTML-Datei für Obbera-Messdaten; bei vielen Zeilen werden Folgedateien angelegt
        /// </summary>
        /// <param name="report"></param>
        /// <param name="filename"></param>
        /// <param name="measurement"></param>
        /// <param name="startRowIndex"></param>
        public static void ExportToObberaHTML(this XtraReport report, String filename, IMeasurement measurement, Int32 startRowIndex)
        {
            // Rows per HTML file. Each call writes the rows whose 1-based position in DataSource
            // lies in (startRowIndex, startRowIndex + 50000]. If rows remain afterwards, it calls
            // itself for the next page.
            Int32 rowStepWidth = 50000;
            // Each page file is created or overwritten and written as UTF-8, matching the charset
            // declared in the head that CreateHtmlHeaderTable produces.
            using (StreamWriter sw = new StreamWriter(filename, false, System.Text.Encoding.UTF8))
            {
                StringBuilder sb = new StringBuilder();
                // CreateHtmlHeaderTable opens the html, head and body elements and writes the
                // summary table, and this method writes the matching closing tags at the end, so
                // the two belong together. Every page file gets its own copy of the summary table.
                sb.Append(CreateHtmlHeaderTable(report, measurement));
                sb.Append(@"<table cellpadding=""0"" cellspacing=""0"" border=""0"" >");
                sb.Append("\r\n");
                sb.Append(" <tr style=\"font-weight:bold;\">");
                sb.Append("\r\n");
                sb.Append(@"   <td class=""tdHeader"">" + SydaTia.Localize.GetText("LineID") + "</td>");
                sb.Append("\r\n");
                sb.Append(@"   <td class=""tdHeader"">" + SydaTia.Localize.GetText("Date") + "</td>");
                sb.Append("\r\n");
                sb.Append(@"   <td class=""tdHeader"">" + SydaTia.Localize.GetText("Time") + "</td>");
                sb.Append("\r\n");
                // Text for a missing value in alarm reports: a non-breaking space keeps the cell
                // from being empty. Table reports switch it to '----' below.
                String missingValueText = "&nbsp;";
                // A value that is NaN formats to the same text as Double.NaN.ToString() under the
                // current culture. Comparing the formatted text against this value is how missing
                // values are found, so nanText and the cell text must be formatted under the same
                // culture.
                String nanText = Double.NaN.ToString();
                // Format for value1 in both report types and for alarm value2: two decimals by
                // default, three when the first channel's precision is below -2. All other value
                // columns always use N2.
                String StringFormat = "N2";

                // columnCount is two fixed columns plus one per value column. rowCount only
                // decides whether any rows are written and whether another page follows. A report
                // that is neither ReportAlarm nor ReportTable keeps both at zero, so it gets only
                // the three fixed header cells and an empty data table.
                int columnCount = 0; //cell headers
                int rowCount = 0;  //cell data
                if (report is ReportAlarm)
                {
                    ReportAlarm rpt = report as ReportAlarm;
                    columnCount = rpt.ReportData.LoggerData.Columns.Count;
                    // The alarm row count is read from the report data cast to ReportAlarmData; if
                    // ReportData has another type the cast gives null and this line throws.
                    rowCount = (rpt.ReportData as ReportAlarmData).DVAlarmRecordCollection.Count;
                    if (rpt.ReportData.Channel1Precision < -2)
                        StringFormat = "N3";
                }
                if (report is ReportTable)
                {
                    // For table reports the value columns are the measurement's channels, and
                    // rowCount is the measurement's own row count, not a count of DataSource
                    // items.
                    columnCount = measurement.NumberOfChannels + 2;
                    rowCount = measurement.NumberOfRows;
                    missingValueText = "----";
                    if (measurement.GetChannel(0).Precision < -2)
                        StringFormat = "N3";
                }
                String htmlCellHeaderValue = String.Empty;
                String htmlCellValue = String.Empty;
                // Value header cells start at index 2. For tables, index i maps to channel i - 2;
                // for alarms, it maps to the logger table column with the same index. For example,
                // 3 channels give columnCount 5 and headers for channels 0, 1 and 2.
                for (Int32 i = 2; i < columnCount; i++)
                {
                    if (report is ReportTable)
                    {
                        IChannel chan = measurement.GetChannel(i - 2);
                        htmlCellHeaderValue = chan.Name + "[" + chan.Unit.ToString() + "]";
                    }
                    if (report is ReportAlarm)
                    {
                        htmlCellHeaderValue = (report as ReportAlarm).ReportData.LoggerData.Columns[i].Caption;
                    }
                    sb.Append(@"   <td class=""tdHeader"">" + htmlCellHeaderValue + "</td>");
                    sb.Append("\r\n");
                }
                sb.Append(" </tr>");
                sb.Append("\r\n");

                sw.WriteLine(sb.ToString());

                // 1-based position of the current DataSource item. It counts every item, whether
                // or not it is a DVRecord or DVAlarmRecord, and after the loop it tells the next
                // page where to start.
                Int32 rowIndex = 1;
                if (rowCount > 0)
                {
                    htmlCellValue = "";
                    foreach (object dataCell in report.DataSource as System.Collections.IEnumerable)
                    {
                        // Items before the window are only counted. For example, with
                        // startRowIndex 50000, items 1 to 50000 are passed over and items 50001 to
                        // 100000 are written.
                        if ((rowIndex > startRowIndex) && (rowIndex <= startRowIndex + rowStepWidth))
                        {
                            var dvRecord = dataCell as DVRecord;
                            var dvAlarmRecord = dataCell as DVAlarmRecord;

                            // The report type, not the cast that succeeded, decides which record
                            // is read. A ReportTable must therefore be bound to DVRecord items and
                            // a ReportAlarm to DVAlarmRecord items; otherwise a field access on
                            // the null reference throws.
                            if (null != dvRecord || null != dvAlarmRecord)
                            {
                                sb = new StringBuilder();
                                sb.Append(" <tr>");
                                sb.Append("\r\n");
                                if (report is ReportTable)
                                    sb.Append("   <td>" + dvRecord.id + "</td>");
                                if (report is ReportAlarm)
                                    sb.Append("   <td>" + dvAlarmRecord.id + "</td>");
                                sb.Append("\r\n");
                                // Date and time go into separate cells, formatted with the current
                                // culture's short date and long time patterns.
                                if (report is ReportTable)
                                    sb.Append("   <td>" + dvRecord.time.ToShortDateString() + "</td>");
                                if (report is ReportAlarm)
                                    sb.Append("   <td>" + dvAlarmRecord.time.ToShortDateString() + "</td>");
                                sb.Append("\r\n");
                                if (report is ReportTable)
                                    sb.Append("   <td>" + dvRecord.time.ToLongTimeString() + "</td>");
                                if (report is ReportAlarm)
                                    sb.Append("   <td>" + dvAlarmRecord.time.ToLongTimeString() + "</td>");
                                sb.Append("\r\n");
                                //append channel 1
                                sb.Append("   <td>");
                                if (report is ReportTable)
                                    htmlCellValue = dvRecord.value1.ToString(StringFormat);
                                if (report is ReportAlarm)
                                    htmlCellValue = dvAlarmRecord.value1.ToString(StringFormat);

                                if (htmlCellValue.Equals(nanText))
                                {
                                    sb.Append(missingValueText);
                                }
                                else
                                {
                                    sb.Append(htmlCellValue);
                                }
                                sb.Append("</td>");
                                sb.Append("\r\n");

                                // columnCount - 2 is the number of value columns, so value k (k ≥
                                // 2) gets a cell when that number exceeds k - 1. For example, 4
                                // value columns produce cells for value1 to value4.
                                if ((columnCount - 2) > 1)
                                {
                                    sb.Append("   <td ");
                                    if (report is ReportTable)
                                        htmlCellValue = dvRecord.value2.ToString("N2");
                                    if (report is ReportAlarm)
                                    {
                                        htmlCellValue = dvAlarmRecord.value2.ToString(StringFormat);
                                        // In alarm reports every even-numbered value (2, 4, up to
                                        // 14) is coloured through the red and blue classes of the
                                        // page's style sheet. It is red when the value is above
                                        // zero and blue otherwise; NaN compares false, so a
                                        // missing value gets blue.
                                        if (dvAlarmRecord.value2 > 0.0) 
                                            sb.Append("class=\"red\"");
                                        else
                                            sb.Append("class=\"blue\"");
                                    }
                                    sb.Append(">");
                                    if (htmlCellValue.Equals(nanText))
                                    {
                                        sb.Append(missingValueText);
                                    }
                                    else
                                    {
                                        sb.Append(htmlCellValue);
                                    }
                                    sb.Append("</td>");
                                    sb.Append("\r\n");
                                }
                                if ((columnCount - 2) > 2)
                                {
                                    sb.Append("   <td>");
                                    if (report is ReportTable)
                                        htmlCellValue = dvRecord.value3.ToString("N2");
                                    if (report is ReportAlarm)
                                        htmlCellValue = dvAlarmRecord.value3.ToString("N2");
                                    if (htmlCellValue.Equals(nanText))
                                    {
                                        sb.Append(missingValueText);
                                    }
                                    else
                                    {
                                        sb.Append(htmlCellValue);
                                    }
                                    sb.Append("</td>");
                                    sb.Append("\r\n");
                                }
                                if ((columnCount - 2) > 3)
                                {
                                    sb.Append("   <td ");
                                    if (report is ReportTable)
                                        htmlCellValue = dvRecord.value4.ToString("N2");
                                    if (report is ReportAlarm)
                                    {
                                        htmlCellValue = dvAlarmRecord.value4.ToString("N2");
                                        if (dvAlarmRecord.value4 > 0.0)
                                            sb.Append("class=\"red\"");
                                        else
                                            sb.Append("class=\"blue\"");
                                    }
                                    sb.Append(">");
                                    if (htmlCellValue.Equals(nanText))
                                    {
                                        sb.Append(missingValueText);
                                    }
                                    else
                                    {
                                        sb.Append(htmlCellValue);
                                    }
                                    sb.Append("</td>");
                                    sb.Append("\r\n");
                                }
                                if ((columnCount - 2) > 4)
                                {
                                    sb.Append("   <td>");
                                    if (report is ReportTable)
                                        htmlCellValue = dvRecord.value5.ToString("N2");
                                    if (report is ReportAlarm)
                                        htmlCellValue = dvAlarmRecord.value5.ToString("N2");
                                    if (htmlCellValue.Equals(nanText))
                                    {
                                        sb.Append(missingValueText);
                                    }
                                    else
                                    {
                                        sb.Append(htmlCellValue);
                                    }
                                    sb.Append("</td>");
                                    sb.Append("\r\n");
                                }
                                if ((columnCount - 2) > 5)
                                {
                                    sb.Append("   <td ");
                                    if (report is ReportTable)
                                        htmlCellValue = dvRecord.value6.ToString("N2");
                                    if (report is ReportAlarm)
                                    {
                                        htmlCellValue = dvAlarmRecord.value6.ToString("N2");
                                        if (dvAlarmRecord.value6 > 0.0)
                                            sb.Append("class=\"red\"");
                                        else
                                            sb.Append("class=\"blue\"");
                                    }
                                    sb.Append(">");
                                    if (htmlCellValue.Equals(nanText))
                                    {
                                        sb.Append(missingValueText);
                                    }
                                    else
                                    {
                                        sb.Append(htmlCellValue);
                                    }
                                    sb.Append("</td>");
                                    sb.Append("\r\n");
                                }
                                if ((columnCount - 2) > 6)
                                {
                                    sb.Append("   <td>");
                                    if (report is ReportTable)
                                        htmlCellValue = dvRecord.value7.ToString("N2");
                                    if (report is ReportAlarm)
                                        htmlCellValue = dvAlarmRecord.value7.ToString("N2");
                                    if (htmlCellValue.Equals(nanText))
                                    {
                                        sb.Append(missingValueText);
                                    }
                                    else
                                    {
                                        sb.Append(htmlCellValue);
                                    }
                                    sb.Append("</td>");
                                    sb.Append("\r\n");
                                }
                                // The cell text is reset here, and from value8 on only ReportAlarm
                                // assigns it. For any other report, those later cells show the
                                // text set here.
                                htmlCellValue = "??????";
                                if ((columnCount - 2) > 7)
                                {
                                    sb.Append("   <td ");
                                    if (report is ReportAlarm)
                                    {
                                        htmlCellValue = dvAlarmRecord.value8.ToString("N2");
                                        if (dvAlarmRecord.value8 > 0.0)
                                            sb.Append("class=\"red\"");
                                        else
                                            sb.Append("class=\"blue\"");
                                    }
                                    sb.Append(">");
                                    if (htmlCellValue.Equals(nanText))
                                    {
                                        sb.Append(missingValueText);
                                    }
                                    else
                                    {
                                        sb.Append(htmlCellValue);
                                    }
                                    sb.Append("</td>");
                                    sb.Append("\r\n");
                                }
                                if ((columnCount - 2) > 8)
                                {
                                    sb.Append("   <td>");
                                    if (report is ReportAlarm)
                                        htmlCellValue = dvAlarmRecord.value9.ToString("N2");
                                    if (htmlCellValue.Equals(nanText))
                                    {
                                        sb.Append(missingValueText);
                                    }
                                    else
                                    {
                                        sb.Append(htmlCellValue);
                                    }
                                    sb.Append("</td>");
                                    sb.Append("\r\n");
                                }
                                if ((columnCount - 2) > 9)
                                {
                                    sb.Append("   <td ");
                                    if (report is ReportAlarm)
                                    {
                                        htmlCellValue = dvAlarmRecord.value10.ToString("N2");
                                        if (dvAlarmRecord.value10 > 0.0)
                                            sb.Append("class=\"red\"");
                                        else
                                            sb.Append("class=\"blue\"");
                                    }
                                    sb.Append(">");
                                    if (htmlCellValue.Equals(nanText))
                                    {
                                        sb.Append(missingValueText);
                                    }
                                    else
                                    {
                                        sb.Append(htmlCellValue);
                                    }
                                    sb.Append("</td>");
                                    sb.Append("\r\n");
                                }
                                if ((columnCount - 2) > 10)
                                {
                                    sb.Append("   <td>");
                                    if (report is ReportAlarm)
                                        htmlCellValue = dvAlarmRecord.value11.ToString("N2");
                                    if (htmlCellValue.Equals(nanText))
                                    {
                                        sb.Append(missingValueText);
                                    }
                                    else
                                    {
                                        sb.Append(htmlCellValue);
                                    }
                                    sb.Append("</td>");
                                    sb.Append("\r\n");
                                }
                                if ((columnCount - 2) > 11)
                                {
                                    sb.Append("   <td ");
                                    if (report is ReportAlarm)
                                    {
                                        htmlCellValue = dvAlarmRecord.value12.ToString("N2");
                                        if (dvAlarmRecord.value12 > 0.0)
                                            sb.Append("class=\"red\"");
                                        else
                                            sb.Append("class=\"blue\"");
                                    }
                                    sb.Append(">");
                                    if (htmlCellValue.Equals(nanText))
                                    {
                                        sb.Append(missingValueText);
                                    }
                                    else
                                    {
                                        sb.Append(htmlCellValue);
                                    }
                                    sb.Append("</td>");
                                    sb.Append("\r\n");
                                }
                                if ((columnCount - 2) > 12)
                                {
                                    sb.Append("   <td>");
                                    if (report is ReportAlarm)
                                        htmlCellValue = dvAlarmRecord.value13.ToString("N2");
                                    if (htmlCellValue.Equals(nanText))
                                    {
                                        sb.Append(missingValueText);
                                    }
                                    else
                                    {
                                        sb.Append(htmlCellValue);
                                    }
                                    sb.Append("</td>");
                                    sb.Append("\r\n");
                                }
                                if ((columnCount - 2) > 13)
                                {
                                    sb.Append("   <td ");
                                    if (report is ReportAlarm)
                                    {
                                        htmlCellValue = dvAlarmRecord.value14.ToString("N2");
                                        if (dvAlarmRecord.value14 > 0.0)
                                            sb.Append("class=\"red\"");
                                        else
                                            sb.Append("class=\"blue\"");
                                    }
                                    sb.Append(">");
                                    if (htmlCellValue.Equals(nanText))
                                    {
                                        sb.Append(missingValueText);
                                    }
                                    else
                                    {
                                        sb.Append(htmlCellValue);
                                    }
                                    sb.Append("</td>");
                                    sb.Append("\r\n");
                                }
                                sb.Append(" </tr>");
                                sw.WriteLine(sb.ToString());
                            }
                        }
                        // The break is tested before rowIndex is incremented, so after a full page
                        // rowIndex equals startRowIndex + 50000, the start index the next page
                        // needs. When the data ends first, the final increment leaves rowIndex at
                        // item count + 1.
                        if (rowIndex >= (startRowIndex + rowStepWidth))
                            break;
                        rowIndex++;
                    }
                }
                // Closes the data table and the body and html elements that CreateHtmlHeaderTable
                // opened.
                sb = new StringBuilder();
                sb.Append("\r\n");
                sb.Append(@"</table>");
                sb.Append("\r\n");
                sb.Append(@"</body>");
                sb.Append("\r\n");
                sb.Append(@"</html>");
                sb.Append("\r\n");
                sw.WriteLine(sb.ToString());
                sw.Close();
                // Another page follows only while rowIndex is below rowCount. Example with 120000
                // rows: the first call stops at 50000 and the second at 100000. The third writes
                // rows 100001 to 120000 and ends with rowIndex 120001, so no fourth file is made.
                // With exactly 50000 rows, the first call ends at 50000 and writes no second file.
                if (rowIndex < rowCount)  //es gibt noch weiter zu speichende Zeilen
                {
                    // The name is cut before a five-character extension such as '.html'. A name
                    // that already carries a page suffix, as in every call after the first, also
                    // loses its three-character '-NN'. For example, 'report.html' gives
                    // 'report-02.html', and that call builds 'report-03.html' from 50000 / 50000 +
                    // 2 = 3.
                    String newFileName = filename.Remove(filename.Length - 5);
                    if (startRowIndex >= rowStepWidth)
                        newFileName = newFileName.Remove(newFileName.Length - 3);
                    // The recursive call runs after the current file is closed. Each further page
                    // adds one call level, so the depth grows by one per 50000 rows.
                    ExportToObberaHTML(report, newFileName + "-" + (startRowIndex / rowStepWidth + 2).ToString("D2") + ".html", measurement, rowIndex);
                }
            }
        }


        /// <summary>
        /// Returns the start of an HTML document up to and including an open body element, followed
        /// by a summary table built from the report's ReportData. The caller must append the
        /// closing body and html tags, as ExportToObberaHTML does. The tdHeader, red and blue
        /// classes defined here are the ones the data table uses.
        /// </summary>
        public static String CreateHtmlHeaderTable(this XtraReport report, IMeasurement measurement)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"<html>");
            sb.Append(@"<head>");
            sb.Append("\r\n");
            sb.Append(" <title>Document</title>");
            sb.Append("\r\n");
            // The declared charset matches the UTF-8 encoding of the writer in ExportToObberaHTML.
            sb.Append("\t<meta HTTP-EQUIV='Content-Type' CONTENT='text/html; charset=utf-8'>");
            sb.Append("\r\n");
            sb.Append("\t<style type=\"text/css\">");
            sb.Append("\r\n");
            sb.Append("     table {color:#000000;background-color:#FFFFFF;border-left:#000000 1px solid;border-top-style: none;border-right-style: none;border-bottom-style: none;}");
            sb.Append("\r\n");
            sb.Append("     td {color:#000000;background-color:#FFFFFF;border-left-style: none;border-top:#000000 1px solid;border-right:#000000 1px solid;border-bottom:#000000 1px solid;  padding-left:2px; padding-right:2px;}");
            sb.Append("\r\n");
            sb.Append("     .tdHeader {color:#000000;background-color:#D3D3D3;border-left-style: none;border-top:#000000 1px solid;border-right:#000000 1px solid;border-bottom:#000000 1px solid;} ");
            sb.Append("\r\n");
            sb.Append("     .red {color:#FF0000;} ");
            sb.Append("\r\n");
            sb.Append("     .blue {color:#0000FF;} ");
            sb.Append("\r\n");
            sb.Append("  </style>");
            sb.Append("</head>");
            sb.Append(@"<body>");
            sb.Append("\r\n");

            // Starts from a new ReportData and replaces it with the report's own data for
            // ReportAlarm or ReportTable. Any other report type shows the values of that new
            // instance.
            ReportData rpd = new ReportData();
            if (report is ReportAlarm)
                rpd = (report as ReportAlarm).ReportData;
            if (report is ReportTable)
                rpd = (report as ReportTable).ReportData;

            // Summary layout: the first row holds the device name across five cells and the export
            // time. Each later row puts one general item (start time, end time, channels,
            // measuring points, serial number) in its left cell, and one channel's info, minimum,
            // maximum, average and limits beside it. The second row holds the general min, max,
            // average and limits texts, with an empty second cell.
            sb.Append(@"<table  style=""border-width:1px; border-spacing:0px; border-collapse:collapse; padding:2px; empty-cells:hide; margin-bottom:10px;"">");
            sb.Append("\r\n");
            sb.Append(" <tr>");
            sb.Append("\r\n");
            sb.Append("   <td colspan=\"5\">" + rpd.DeviceName + "</td>");
            sb.Append("\r\n");
            // Export time, not measurement time: DateTime.Now in the current culture's 'G' format,
            // so two exports of the same data differ here.
            sb.Append("   <td>" + DateTime.Now.ToString("G") + "</td>");
            sb.Append("\r\n");
            sb.Append(" </tr>");
            sb.Append("\r\n");
            sb.Append(" <tr>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.StartTime + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.ChannelMinInfo + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.ChannelMaxInfo + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.ChannelAverageInfo + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.ChannelLimitsInfo + "</td>");
            sb.Append("\r\n");
            sb.Append(" </tr>");
            sb.Append("\r\n");
            sb.Append(" <tr>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.EndTime + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel1Info + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel1MinInfo + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel1MaxInfo + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel1AverageInfo + "</td>");
            sb.Append("\r\n");
            // The limits cell shows 'lower/upper' only when a lower-limit text exists. Otherwise
            // the cell stays empty, even if an upper-limit text is set.
            if (rpd.Channel1LimitLowerInfo.Length > 0)
            {
                sb.Append("   <td>" + rpd.Channel1LimitLowerInfo + "/" + rpd.Channel1LimitUpperInfo + "</td>");
            }
            else
            {
                sb.Append("   <td>" + "</td>");
            }
            sb.Append("\r\n");
            sb.Append(" </tr>");
            sb.Append("\r\n");
            sb.Append(" <tr>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.ChannelsInfo + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel2Info + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel2MinInfo + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel2MaxInfo + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel2AverageInfo + "</td>");
            sb.Append("\r\n");
            if (rpd.Channel2LimitLowerInfo.Length > 0)
            {
                sb.Append("   <td>" + rpd.Channel2LimitLowerInfo + "/" + rpd.Channel2LimitUpperInfo + "</td>");
            }
            else
            {
                sb.Append("   <td>" + "</td>");
            }
            sb.Append("\r\n");
            sb.Append(" </tr>");
            sb.Append("\r\n");
            sb.Append(" <tr>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.MeasuringPoints + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel3Info + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel3MinInfo + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel3MaxInfo + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel3AverageInfo + "</td>");
            sb.Append("\r\n");
            if (rpd.Channel3LimitLowerInfo.Length > 0)
            {
                sb.Append("   <td>" + rpd.Channel3LimitLowerInfo + "/" + rpd.Channel3LimitUpperInfo + "</td>");
            }
            else
            {
                sb.Append("   <td>" + "</td>");
            }
            sb.Append("\r\n");
            sb.Append(" </tr>");
            sb.Append("\r\n");
            sb.Append(" <tr>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.DeviceSerialNumber + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel4Info + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel4MinInfo + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel4MaxInfo + "</td>");
            sb.Append("\r\n");
            sb.Append("   <td>" + rpd.Channel4AverageInfo + "</td>");
            sb.Append("\r\n");
            if (rpd.Channel4LimitLowerInfo.Length > 0)
            {
                sb.Append("   <td>" + rpd.Channel4LimitLowerInfo + "/" + rpd.Channel4LimitUpperInfo + "</td>");
            }
            else
            {
                sb.Append("   <td>" + "</td>");
            }
            sb.Append("\r\n");
            sb.Append(" </tr>");

            // Rows for channels 5 to 7 are added only when the measurement has that many channels,
            // each with a blank first cell. The count comes from measurement even for alarm
            // reports, so measurement must not be null when this method runs.
            if (measurement.NumberOfChannels > 4)
            {
                sb.Append("\r\n");
                sb.Append(" <tr Heigth=\"15px\">");
                sb.Append("\r\n");
                sb.Append("   <td>&nbsp;</td>");
                sb.Append("\r\n");
                sb.Append("   <td>" + rpd.Channel5Info + "</td>");
                sb.Append("\r\n");
                sb.Append("   <td>" + rpd.Channel5MinInfo + "</td>");
                sb.Append("\r\n");
                sb.Append("   <td>" + rpd.Channel5MaxInfo + "</td>");
                sb.Append("\r\n");
                sb.Append("   <td>" + rpd.Channel5AverageInfo + "</td>");
                sb.Append("\r\n");
                if (rpd.Channel5LimitLowerInfo.Length > 0)
                {
                    sb.Append("   <td>" + rpd.Channel5LimitLowerInfo + "/" + rpd.Channel5LimitUpperInfo + "</td>");
                }
                else
                {
                    sb.Append("   <td>" + "</td>");
                }
                sb.Append("\r\n");
                sb.Append(" </tr>");
            }
            if (measurement.NumberOfChannels > 5)
            {
                sb.Append("\r\n");
                sb.Append(" <tr Heigth=\"15px\">");
                sb.Append("\r\n");
                sb.Append("   <td>&nbsp;</td>");
                sb.Append("\r\n");
                sb.Append("   <td>" + rpd.Channel6Info + "</td>");
                sb.Append("\r\n");
                sb.Append("   <td>" + rpd.Channel6MinInfo + "</td>");
                sb.Append("\r\n");
                sb.Append("   <td>" + rpd.Channel6MaxInfo + "</td>");
                sb.Append("\r\n");
                sb.Append("   <td>" + rpd.Channel6AverageInfo + "</td>");
                sb.Append("\r\n");
                if (rpd.Channel6LimitLowerInfo.Length > 0)
                {
                    sb.Append("   <td>" + rpd.Channel6LimitLowerInfo + "/" + rpd.Channel6LimitUpperInfo + "</td>");
                }
                else
                {
                    sb.Append("   <td>" + "</td>");
                }
                sb.Append("\r\n");
                sb.Append(" </tr>");
            }
            if (measurement.NumberOfChannels > 6)
            {
                sb.Append("\r\n");
                sb.Append(" <tr Heigth=\"15px\">");
                sb.Append("\r\n");
                sb.Append("   <td>&nbsp;</td>");
                sb.Append("\r\n");
                sb.Append("   <td>" + rpd.Channel7Info + "</td>");
                sb.Append("\r\n");
                sb.Append("   <td>" + rpd.Channel7MinInfo + "</td>");
                sb.Append("\r\n");
                sb.Append("   <td>" + rpd.Channel7MaxInfo + "</td>");
                sb.Append("\r\n");
                sb.Append("   <td>" + rpd.Channel7AverageInfo + "</td>");
                sb.Append("\r\n");
                if (rpd.Channel7LimitLowerInfo.Length > 0)
                {
                    sb.Append("   <td>" + rpd.Channel7LimitLowerInfo + "/" + rpd.Channel7LimitUpperInfo + "</td>");
                }
                else
                {
                    sb.Append("   <td>" + "</td>");
                }
                sb.Append("\r\n");
                sb.Append(" </tr>");
            }
            sb.Append("\r\n");
            sb.Append(" <tr Heigth=\"15px\">");
            sb.Append("\r\n");
            // The comments text spans all six columns in a final row of its own.
            sb.Append("   <td colspan=\"6\" align=\"left\" style=\"font-weight:normal;\">" + rpd.Comments + "</td>");
            sb.Append("\r\n");
            sb.Append(" </tr>");
            sb.Append("\r\n");
            sb.Append("</table>");
            sb.Append("\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Export commands hidden by RemoveUnwantedItems. The field is static, so the same list
        /// applies to every report passed to that method, and a change here affects all of their
        /// previews.
        /// </summary>
        static List<PrintingSystemCommand> _unwantedExtensions =
           new List<PrintingSystemCommand>
            {
                PrintingSystemCommand.ExportFile,
                PrintingSystemCommand.ExportMht,
                PrintingSystemCommand.ExportRtf
            };
    }



}
