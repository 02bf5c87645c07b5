/*
 * Fills a DevExpress report from a ReportData object and can render its header as an image.
 * CreateDataBindings sets the report's data source to the record collection and copies the device,
 * time, channel and statistics strings into the header labels. It then rebuilds the one-row data
 * table (Detail band) and the one-row column header table (GroupHeader band) with one cell per
 * logger data column, adding calculated fields for the value columns. Finally it hides the header
 * rows of channels 5 to 7 when they are disabled. CreateReportHeaderBitmap builds a second report
 * from this one, strips everything but the headers, and exports it as a PNG bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Globalization;
using Obbera.Page.Reports;
using log4net;


namespace Obbera.Page
{
    public partial class ReportTable : DevExpress.XtraReports.UI.XtraReport, IObberaReport, IDisposable
    {
        /// <summary>
        /// Null until CreateDataBindings runs; the ReportData property only reads it back.
        /// </summary>
        private ReportData _reportData;
        protected ILog Logger;

        public ReportTable()
        {
            InitializeComponent();
            // The logger is named after the runtime type's full name, so a subclass logs under its
            // own name.
            Logger = LogManager.GetLogger(this.GetType().FullName);
        }


        public ReportData ReportData
        {
            get { return _reportData; }
        }

        public void CreateDataBindings(ReportData data)
        {
            Logger.Debug("Start ReportTable.CreateDataBindings()");

            // Must be set before the column loop, because each calculated field created there
            // takes this.DataSource as its own source.
            DataSource = data.DVRecordCollection;
            _reportData = data;

            lbDeviceName.Text = data.DeviceName;
            // Shows the moment of binding, not a value from the data, in the current culture's
            // general date/time pattern.
            lbActualDate.Text = DateTime.Now.ToString("G");
            lbPage.Text = data.Page;
            lbPage1.Text = data.Page;
            lbStartTime.Text = data.StartTime;
            lbEndTime.Text = data.EndTime;
            lbChannelsInfo.Text = data.ChannelsInfo;
            lbMeasuringPoints.Text = data.MeasuringPoints;
            lbDeviceSerialNumber.Text = data.DeviceSerialNumber;
            lbComments.Text = data.Comments;

            lbChannel1Info.Text = data.Channel1Info;
            lbChannel2Info.Text = data.Channel2Info;
            lbChannel3Info.Text = data.Channel3Info;
            lbChannel4Info.Text = data.Channel4Info;
            lbChannel5Info.Text = data.Channel5Info;
            lbChannel6Info.Text = data.Channel6Info;
            lbChannel7Info.Text = data.Channel7Info;

            lbChannelMinInfo.Text = data.ChannelMinInfo;
            lbChannelMaxInfo.Text = data.ChannelMaxInfo;
            lbChannelAverageInfo.Text = data.ChannelAverageInfo;
            lbChannelLimitsInfo.Text = data.ChannelLimitsInfo;
            lbChannel1MinInfo.Text = data.Channel1MinInfo;
            lbChannel1MaxInfo.Text = data.Channel1MaxInfo;
            lbChannel1AverageInfo.Text = data.Channel1AverageInfo;
            // The limits label is cleared first and filled only when the lower limit text is
            // non-empty, as "lower/upper", e.g. "2.0" and "8.0" give "2.0/8.0". The upper limit is
            // not checked, and a null lower limit string throws on Length. The same pattern
            // repeats for channels 2 to 7.
            lbChannel1LimitsInfo.Text = "";
            if (data.Channel1LimitLowerInfo.Length > 0)
            {
                lbChannel1LimitsInfo.Text = data.Channel1LimitLowerInfo + "/" + data.Channel1LimitUpperInfo;
            }

            lbChannel2MinInfo.Text = data.Channel2MinInfo;
            lbChannel2MaxInfo.Text = data.Channel2MaxInfo;
            lbChannel2AverageInfo.Text = data.Channel2AverageInfo;
            lbChannel2LimitsInfo.Text = "";
            if (data.Channel2LimitLowerInfo.Length > 0)
            {
                lbChannel2LimitsInfo.Text = data.Channel2LimitLowerInfo + "/" + data.Channel2LimitUpperInfo;
            }

            lbChannel3MinInfo.Text = data.Channel3MinInfo;
            lbChannel3MaxInfo.Text = data.Channel3MaxInfo;
            lbChannel3AverageInfo.Text = data.Channel3AverageInfo;
            lbChannel3LimitsInfo.Text = "";
            if (data.Channel3LimitLowerInfo.Length > 0)
            {
                lbChannel3LimitsInfo.Text = data.Channel3LimitLowerInfo + "/" + data.Channel3LimitUpperInfo;
            }

            lbChannel4MinInfo.Text = data.Channel4MinInfo;
            lbChannel4MaxInfo.Text = data.Channel4MaxInfo;
            lbChannel4AverageInfo.Text = data.Channel4AverageInfo;

            lbChannel4LimitsInfo.Text = "";
            if (data.Channel4LimitLowerInfo.Length > 0)
            {
                lbChannel4LimitsInfo.Text = data.Channel4LimitLowerInfo + "/" + data.Channel4LimitUpperInfo;
            }

            lbChannel5MinInfo.Text = data.Channel5MinInfo;
            lbChannel5MaxInfo.Text = data.Channel5MaxInfo;
            lbChannel5AverageInfo.Text = data.Channel5AverageInfo;

            lbChannel5LimitsInfo.Text = "";
            if (data.Channel5LimitLowerInfo.Length > 0)
            {
                lbChannel5LimitsInfo.Text = data.Channel5LimitLowerInfo + "/" + data.Channel5LimitUpperInfo;
            }

            lbChannel6MinInfo.Text = data.Channel6MinInfo;
            lbChannel6MaxInfo.Text = data.Channel6MaxInfo;
            lbChannel6AverageInfo.Text = data.Channel6AverageInfo;

            lbChannel6LimitsInfo.Text = "";
            if (data.Channel6LimitLowerInfo.Length > 0)
            {
                lbChannel6LimitsInfo.Text = data.Channel6LimitLowerInfo + "/" + data.Channel6LimitUpperInfo;
            }

            lbChannel7MinInfo.Text = data.Channel7MinInfo;
            lbChannel7MaxInfo.Text = data.Channel7MaxInfo;
            lbChannel7AverageInfo.Text = data.Channel7AverageInfo;

            lbChannel7LimitsInfo.Text = "";
            if (data.Channel7LimitLowerInfo.Length > 0)
            {
                lbChannel7LimitsInfo.Text = data.Channel7LimitLowerInfo + "/" + data.Channel7LimitUpperInfo;
            }

            lbDateCreated.Text = data.DateCreated;

            // BeginInit and EndInit on both tables bracket the whole cell rebuild below.
            xrTable1.BeginInit();
            xrTable2.BeginInit();


            //Limit the columns as monitore in configuration
            xrTable1.Rows[0].Cells.Clear();
            // The cells placed in the designer are discarded. The column count and header captions
            // come only from data.LoggerData.Columns.
            xrTable2.Rows[0].Cells.Clear();
            // Both tables span the printable width: 827 - 100 - 46 = 681 with the designer
            // margins.
            xrTable1.WidthF = this.PageWidth - this.Margins.Left -
            this.Margins.Right;
            xrTable2.WidthF = this.PageWidth - this.Margins.Left -
            this.Margins.Right;

            xrTable1.Font = new Font("Microsoft Sans Serif", 8F);
            xrTable2.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
            // Column 0 is bound to id, and column 1 to time. Every column from 2 on is a channel
            // value shown through a calculated field.
            for (int c = 0; c < data.LoggerData.Columns.Count; c++)
            {
                xrTable1.Rows[0].Cells.Add(new XRTableCell());
                xrTable2.Rows[0].Cells.Add(new XRTableCell());

                // Padding of 1 on every side, measured at 96 dpi.
                xrTable1.Rows[0].Cells[c].Padding = new PaddingInfo(1, 96F);
                xrTable1.Rows[0].Cells[c].WordWrap = false;

                //Setting column header 

                xrTable2.Rows[0].Cells[c].WordWrap = true;
                xrTable2.Rows[0].Cells[c].Borders = DevExpress.XtraPrinting.BorderSide.All;
                xrTable2.Rows[0].Cells[c].BackColor = Color.LightGray;
                xrTable2.Rows[0].Cells[c].TextAlignment = TextAlignment.MiddleCenter;
                xrTable2.Rows[0].Cells[c].Text = data.LoggerData.Columns[c].Caption;

                // Value columns are numbered from 1. Table column 2 reads [value1] through field
                // cf1, and column 3 reads [value2] through cf2.
                string index = (c - 1).ToString();
                if (c > 1) //add calculated fields for datacolumns
                {
                    CalculatedField calculatedField = new CalculatedField();
                    calculatedField.DataSource = this.DataSource;
                    calculatedField.FieldType = DevExpress.XtraReports.UI.FieldType.Double;
                    calculatedField.Name = "cf" + index;
                    // When the field's text equals the current culture's NaN symbol, the cell
                    // shows "----"; otherwise the raw value passes through.
                    calculatedField.Expression = "Iif([value" + index + "] == '" + NumberFormatInfo.CurrentInfo.NaNSymbol + "', '----', [value" + index + "])";
                    this.CalculatedFields.Add(calculatedField);
                }

                if (c == 0) //ID column
                {
                    xrTable1.Rows[0].Cells[c].DataBindings.Add("Text", data.DVRecordCollection, "id");
                    xrTable1.Rows[0].Cells[c].TextAlignment = TextAlignment.MiddleLeft;
                }
                if (c == 1) //Date and Time column
                {
                    // Shows the short date and the long time together in one cell, using the
                    // current culture.
                    xrTable1.Rows[0].Cells[c].DataBindings.Add("Text", data.DVRecordCollection, "time", "{0:d} {0:T}");
                    xrTable1.Rows[0].Cells[c].TextAlignment = TextAlignment.MiddleCenter;
                }
                if (c > 1) //Channel columns incl. Mean column
                {
                    // Every value column uses channel 1's precision. A precision of -1 or more
                    // gives one decimal (n1), -2 gives n2, and -3 or less gives n3. For example,
                    // -2 fails the second test, so the format stays n2.
                    string format = "{0:n1}";
                    if (data.Channel1Precision < -1)
                    {
                        format = "{0:n2}";
                    }
                    if (data.Channel1Precision < -2)
                    {
                        format = "{0:n3}";
                    }
                    // The binding has a null data source, so the field name cf<index> is resolved
                    // against the report's own data source.
                    xrTable1.Rows[0].Cells[c].DataBindings.Add("Text", null, "cf" + index, format);
                    xrTable1.Rows[0].Cells[c].TextAlignment = TextAlignment.MiddleRight;
                }
            }
            // Fixes the date/time column at 180 units after all cells exist. LoggerData must
            // therefore have at least two columns, or indexing Cells[1] fails.
            xrTable2.Rows[0].Cells[1].WidthF = 180;
            xrTable1.Rows[0].Cells[1].WidthF = 180;

            xrTable2.EndInit();
            xrTable1.EndInit();

            Logger.Debug("Finished successfully ReportTable.CreateDataBindings()");

            // Runs after the tables are finalised; it changes only header label visibility and the
            // header's vertical layout.
            hideInactiveChannelRows(data);
        }

        /// <summary>
        /// Each disabled channel among 5 to 7 hides its six header labels. It also moves lbComments
        /// up and shrinks the ReportHeader band by one row height, taken from lbDeviceSerialNumber
        /// (30). With all three disabled, the band goes from 311 to 221 and lbComments from 270 to
        /// 180.
        /// </summary>
        private void hideInactiveChannelRows(ReportData data)
        {
            if (!data.Channel5Enabled)
            {
                xrLabel5.Visible = false;
                lbChannel5Info.Visible = false;
                lbChannel5AverageInfo.Visible = false;
                lbChannel5LimitsInfo.Visible = false;
                lbChannel5MaxInfo.Visible = false;
                lbChannel5MinInfo.Visible = false;

                this.lbComments.TopF = this.lbComments.TopF - this.lbDeviceSerialNumber.HeightF;
                this.Bands["ReportHeader"].HeightF = this.Bands["ReportHeader"].HeightF - this.lbDeviceSerialNumber.HeightF;
            }

            // Same hiding and shifting as for channel 5, applied to the channel 6 row.
            if (!data.Channel6Enabled)
            {
                xrLabel10.Visible = false;
                lbChannel6Info.Visible = false;
                lbChannel6AverageInfo.Visible = false;
                lbChannel6LimitsInfo.Visible = false;
                lbChannel6MaxInfo.Visible = false;
                lbChannel6MinInfo.Visible = false;

                this.lbComments.TopF = this.lbComments.TopF - this.lbDeviceSerialNumber.HeightF;
                this.Bands["ReportHeader"].HeightF = this.Bands["ReportHeader"].HeightF - this.lbDeviceSerialNumber.HeightF;
            }

            // Same again for the channel 7 row. The shifts add up, because each block subtracts
            // from the values left by the previous block.
            if (!data.Channel7Enabled)
            {
                xrLabel15.Visible = false;
                lbChannel7Info.Visible = false;
                lbChannel7AverageInfo.Visible = false;
                lbChannel7LimitsInfo.Visible = false;
                lbChannel7MaxInfo.Visible = false;
                lbChannel7MinInfo.Visible = false;

                this.lbComments.TopF = this.lbComments.TopF - this.lbDeviceSerialNumber.HeightF;
                this.Bands["ReportHeader"].HeightF = this.Bands["ReportHeader"].HeightF - this.lbDeviceSerialNumber.HeightF;
            }

        }

        public Bitmap CreateReportHeaderBitmap()
        {
            Bitmap retval;
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
            {
                // A separate instance is built and reshaped, so the layout of this report stays
                // untouched.
                ReportTable doc = new ReportTable();
                doc.CopyFrom(this, false);
                // Emptying the detail and margin bands and dropping the data source leaves only
                // header content to render.
                doc.Bands[BandKind.Detail].Controls.Clear();
                doc.Bands[BandKind.TopMargin].Controls.Clear();
                doc.Bands[BandKind.BottomMargin].Controls.Clear();
                doc.DataSource = null;
                // The device name label is widened across the whole top row: 425 + 55 + 75 + 125 =
                // 680.
                doc.lbDeviceName.WidthF = doc.lbDeviceName.WidthF + doc.lbPage.WidthF + doc.xrPageInfo1.WidthF + doc.lbActualDate.WidthF;
                doc.lbActualDate.LeftF = doc.lbChannelAverageInfo.LeftF;
                doc.lbActualDate.WidthF = doc.lbChannelAverageInfo.WidthF + doc.lbChannelLimitsInfo.WidthF;
                // The page label and page number are collapsed to zero width with transparent
                // borders, so nothing of them is drawn.
                doc.lbPage.WidthF = 0;
                doc.lbPage.BorderColor = Color.Transparent;
                doc.xrPageInfo1.WidthF = 0;
                doc.xrPageInfo1.BorderColor = Color.Transparent;

                
                DevExpress.XtraPrinting.ImageExportOptions imageExportOptions = new ImageExportOptions();
                imageExportOptions.Format = System.Drawing.Imaging.ImageFormat.Png;
                // Exports as PNG at 192 dpi.
                imageExportOptions.Resolution = 192;
                
                doc.ExportToImage(memoryStream, imageExportOptions);
                // Cloning gives a bitmap that no longer depends on the memory stream, which is
                // closed and disposed right after. A GDI+ bitmap built from a stream needs that
                // stream to stay open.
                retval = new Bitmap(memoryStream).Clone() as Bitmap;
                memoryStream.Close();
            }
            return retval;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose call,
            // not during finalisation; the base report then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
