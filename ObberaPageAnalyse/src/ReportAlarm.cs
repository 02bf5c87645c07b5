/*
 * Builds an A4 DevExpress alarm report from a ReportAlarmData object and can render its report
 * header alone as a PNG bitmap. The report header shows device and time details plus a min, max,
 * average and limits grid for up to seven channels. The first-page header shows the page and
 * creation date, a column header table repeats on every page, and the detail table prints one row
 * per alarm record. CreateDataBindings must run before rendering or before
 * CreateReportHeaderBitmap. It sets the DataSource, fills every label, rebuilds both tables from
 * the logger column list with calculated fields and colour rules, and then hides the rows of
 * disabled channels 5 to 7.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Obbera.Page.Reports;
using TeldaNor;
using System.Globalization;

namespace Obbera.Page
{
    /// <summary>
    /// DevExpress Alarm report.
    /// </summary>
    public class ReportAlarm : XtraReport, IObberaReport
    {
        /// <summary>Report data.</summary>
		private ReportData _reportData;

        /// <summary>
        /// Container released in Dispose; removal of the diff-cell handlers there is tied to this
        /// field being non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Band repeated once per alarm record; its only control is xrTable1.
        /// </summary>
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        /// <summary>
        /// Holds every device and channel label, and is the only band whose controls survive in the
        /// header bitmap.
        /// </summary>
        private ReportHeaderBand ReportHeader;
        /// <summary>
        /// Top-left header cell, 425 wide in the designer; the bitmap copy widens it to span the
        /// whole first row.
        /// </summary>
        private XRLabel lbDeviceName;
        private XRLabel lbChannel4Info;
        private XRLabel lbChannel3Info;
        private XRLabel lbChannel2Info;
        /// <summary>
        /// Its 30-unit height doubles as the row height that hideInactiveChannelRows subtracts per
        /// hidden channel.
        /// </summary>
        private XRLabel lbDeviceSerialNumber;
        private XRLabel lbChannel1Info;
        private XRLabel lbMeasuringPoints;
        private XRLabel lbChannelsInfo;
        private XRLabel lbEndTime;
        private XRLabel lbStartTime;
        private XRLabel xrLabel29;
        /// <summary>
        /// Printed only on the first page, with a page label, page number, creation date and a
        /// separating line.
        /// </summary>
        private PageHeaderBand PageHeader;
        private XRPageInfo xrPageInfo2;
        private XRLabel lbPage1;
        private XRLabel lbDateCreated;
        /// <summary>
        /// Detail table whose designer cells are discarded and replaced by one bound cell per
        /// logger column.
        /// </summary>
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell cellDate;
        private XRTableCell cellTime;
        private XRTableCell cellChannel1Value;
        private XRTableCell cellChannel1Diff;
        private XRTableCell cellChannel2Value;
        private XRTableCell cellChannel2Diff;
        /// <summary>
        /// Set to repeat on every page, so the column captions in xrTable2 head each printed page.
        /// </summary>
        private GroupHeaderBand GroupHeader1;
        /// <summary>
        /// Column header table, rebuilt with the same cell count as xrTable1 so captions sit over
        /// their columns.
        /// </summary>
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell headerCellDate;
        private XRTableCell headerCellTime;
        private XRTableCell headerCellChannel1;
        private XRTableCell headerCellChannel2;
        private XRTableCell headerCellChannel3;
        private XRTableCell headerCellChannel4;
        private XRLine xrLine1;
        private XRTableCell cellChannel3Value;
        private XRTableCell cellChannel3Diff;
        private XRTableCell cellChannel4Value;
        private XRTableCell cellChannel4Diff;
        private XRTableCell cellID;
        private XRTableCell headerCellID;
        /// <summary>
        /// Label holding the channel 7 name column; hidden together with the rest of row 7.
        /// </summary>
        private XRLabel lbChannel7Info;
        /// <summary>
        /// Left cell of the channel 6 row at 210; hidden when channel 6 is disabled.
        /// </summary>
        private XRLabel xrLabel10;
        /// <summary>
        /// Left cell of the channel 7 row at 240; hidden when channel 7 is disabled.
        /// </summary>
        private XRLabel xrLabel15;
        private XRLabel lbChannel5Info;
        /// <summary>
        /// Left cell of the channel 5 row at 180; hidden when channel 5 is disabled.
        /// </summary>
        private XRLabel xrLabel5;
        private XRLabel lbChannel6Info;
        private XRLabel lbChannel7AverageInfo;
        private XRLabel lbChannel6MaxInfo;
        private XRLabel lbChannel7MaxInfo;
        private XRLabel lbChannel7MinInfo;
        private XRLabel lbChannel5MaxInfo;
        private XRLabel lbChannel5MinInfo;
        private XRLabel lbChannel6MinInfo;
        private XRLabel lbChannel6AverageInfo;
        private XRLabel lbChannel5LimitsInfo;
        private XRLabel lbChannel4LimitsInfo;
        private XRLabel lbChannel7LimitsInfo;
        private XRLabel lbChannel6LimitsInfo;
        private XRLabel lbChannel1LimitsInfo;
        private XRLabel lbChannel3LimitsInfo;
        private XRLabel lbChannel2LimitsInfo;
        private XRLabel lbChannel3MinInfo;
        private XRLabel lbChannel2MinInfo;
        private XRLabel lbChannel1MaxInfo;
        private XRLabel lbChannel4MinInfo;
        private XRLabel lbChannel1MinInfo;
        private XRLabel lbChannel3AverageInfo;
        private XRLabel lbChannel2AverageInfo;
        private XRLabel lbChannel5AverageInfo;
        private XRLabel lbChannel4AverageInfo;
        private XRLabel lbChannel3MaxInfo;
        private XRLabel lbChannel2MaxInfo;
        private XRLabel lbChannel1AverageInfo;
        private XRLabel lbChannel4MaxInfo;
        /// <summary>
        /// Page label in the first header row at 550; the bitmap copy collapses it to zero width.
        /// </summary>
        private XRLabel lbPage;
        /// <summary>
        /// Receives the time at which bindings were created; the bitmap copy moves it under the
        /// average and limits columns.
        /// </summary>
        private XRLabel lbActualDate;
        /// <summary>
        /// Page number cell at 605 in the first header row; collapsed to zero width in the bitmap
        /// copy.
        /// </summary>
        private XRPageInfo xrPageInfo1;
        /// <summary>
        /// Caption labels of the channel grid sit in the second row at x 360, 440, 520 and 600,
        /// each 80 wide.
        /// </summary>
        private XRLabel lbChannelMaxInfo;
        private XRLabel lbChannelLimitsInfo;
        private XRLabel lbChannelAverageInfo;
        private XRLabel lbChannelMinInfo;
        /// <summary>
        /// Sits at 270, directly under the channel 7 row, and moves up one row height for each
        /// disabled channel from 5 to 7.
        /// </summary>
        private XRLabel lbComments;

        /// <summary>
        /// DevExpress Alarm report.
        /// </summary>
        public ReportAlarm() {
            // Each diff cell gets the colour handler once here. Each call to AttachDiffColorHandlers adds another
            // subscription to the same cells.
            InitializeComponent();
            this.cellChannel1Diff.TextChanged += new EventHandler(cellChannelDiff_TextChanged);
            this.cellChannel2Diff.TextChanged += new EventHandler(cellChannelDiff_TextChanged);
            this.cellChannel3Diff.TextChanged += new EventHandler(cellChannelDiff_TextChanged);
            this.cellChannel4Diff.TextChanged += new EventHandler(cellChannelDiff_TextChanged);
        }

        /// <summary>Report data.</summary>
		public ReportData ReportData {
			// Holds whatever the last CreateDataBindings call stored, and is null until that
			// method has run.
			get { return _reportData; }
		}

        /// <summary>
        /// TableCell. Event TextChanged for color.
        /// </summary>
        public void AttachDiffColorHandlers()
        {
            // Subscribes the same handler to the same four designer diff cells that the
            // constructor already subscribed.
            this.cellChannel1Diff.TextChanged += new EventHandler(cellChannelDiff_TextChanged);
            this.cellChannel2Diff.TextChanged += new EventHandler(cellChannelDiff_TextChanged);
            this.cellChannel3Diff.TextChanged += new EventHandler(cellChannelDiff_TextChanged);
            this.cellChannel4Diff.TextChanged += new EventHandler(cellChannelDiff_TextChanged);
        }


        /// <summary>
        /// TextChanged: Color red/blue.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cellChannelDiff_TextChanged(object sender, EventArgs e)
        {
            // Parsed values above zero print red, zero and below print blue, and text that is not
            // a number prints black.
            double value = 0.0;
            // The handler is only wired to table cells, so the cast holds for every sender it
            // receives.
            XRTableCell tablecell = ((XRTableCell)sender);
            // Parsing uses the current culture, so a comma decimal parses only where the culture
            // uses it. For example, "2.5" goes red, "-0.3" goes blue, and "" or "n/a" goes black.
            if (double.TryParse(tablecell.Text, out value))
            {
                // The test is strict, so 0.0 and a parsed NaN both fail it and take the blue
                // branch.
                if (value > 0)
                {
                    tablecell.ForeColor = System.Drawing.Color.Red;

                }
                else
                {
                    tablecell.ForeColor = System.Drawing.Color.Blue;
                }
            }
            else
            {
                tablecell.ForeColor = System.Drawing.Color.Black;
            }
        }


        /// <summary>
        /// Create Binding Columns and Table.
        /// </summary>
        /// <param name="rdata">Reportdata</param>
        public void CreateDataBindings(ReportData rdata)
        {
            // The argument must be a ReportAlarmData; any other ReportData subtype throws
            // InvalidCastException here.
            ReportAlarmData data = (ReportAlarmData)rdata;
            // The DataSource is set before the column loop because each calculated field and
            // formatting rule copies this.DataSource when it is created.
            DataSource = data.DVAlarmRecordCollection;
            // Stored so that the ReportData property returns the object this report was filled
            // from.
            _reportData = data;
            lbDeviceName.Text = data.DeviceName;
            // The print date is taken when bindings are created, not when the page renders. It is
            // formatted in the general date/time pattern of the current culture.
            lbActualDate.Text = DateTime.Now.ToString("G");
            // The same page text goes to the report header label and to the first-page header
            // label.
            lbPage.Text = data.Page;
            lbPage1.Text = data.Page;
            lbStartTime.Text = data.StartTime;
            lbEndTime.Text = data.EndTime;
            lbChannelsInfo.Text = data.ChannelsInfo;
            lbMeasuringPoints.Text =data.MeasuringPoints;
            lbDeviceSerialNumber.Text = data.DeviceSerialNumber;
            lbComments.Text = data.Comments;
            lbChannel1Info.Text=data.Channel1Info;
			lbChannel2Info.Text=data.Channel2Info;
			lbChannel3Info.Text=data.Channel3Info;
			lbChannel4Info.Text=data.Channel4Info;
			lbChannel5Info.Text=data.Channel5Info;
            lbChannel6Info.Text = data.Channel6Info;
            lbChannel7Info.Text = data.Channel7Info;

			// These are the caption texts of the min, max, average and limits columns in the grid.
			lbChannelMinInfo.Text=data.ChannelMinInfo;
			lbChannelMaxInfo.Text=data.ChannelMaxInfo;
			lbChannelAverageInfo.Text=data.ChannelAverageInfo;
			lbChannelLimitsInfo.Text=data.ChannelLimitsInfo;

			lbChannel1MinInfo.Text=data.Channel1MinInfo;
			lbChannel1MaxInfo.Text=data.Channel1MaxInfo;
			lbChannel1AverageInfo.Text=data.Channel1AverageInfo;
			// Clearing first replaces the designer placeholder text, so a channel without a lower
			// limit prints a blank cell. The lower limit text must be non-null, because its Length
			// is read directly.
			lbChannel1LimitsInfo.Text="";
			// Limits show as "lower/upper" only when a lower limit text exists. Otherwise the
			// label stays empty, even if an upper limit is set.
			if(data.Channel1LimitLowerInfo.Length > 0)
            {
				lbChannel1LimitsInfo.Text=data.Channel1LimitLowerInfo+"/"+data.Channel1LimitUpperInfo;
			}

			// Channels 2 to 7 repeat the channel 1 pattern: min, max and average copied as given,
			// and limits joined as lower/upper.
			lbChannel2MinInfo.Text=data.Channel2MinInfo;
			lbChannel2MaxInfo.Text=data.Channel2MaxInfo;
			lbChannel2AverageInfo.Text=data.Channel2AverageInfo;
			lbChannel2LimitsInfo.Text="";
			if(data.Channel2LimitLowerInfo.Length > 0)
            {
				lbChannel2LimitsInfo.Text=data.Channel2LimitLowerInfo+"/"+data.Channel2LimitUpperInfo;
			}

			lbChannel3MinInfo.Text=data.Channel3MinInfo;
			lbChannel3MaxInfo.Text=data.Channel3MaxInfo;
			lbChannel3AverageInfo.Text=data.Channel3AverageInfo;
			lbChannel3LimitsInfo.Text="";
			if(data.Channel3LimitLowerInfo.Length > 0)
            {
				lbChannel3LimitsInfo.Text=data.Channel3LimitLowerInfo+"/"+data.Channel3LimitUpperInfo;
			}

			lbChannel4MinInfo.Text=data.Channel4MinInfo;
			lbChannel4MaxInfo.Text=data.Channel4MaxInfo;
			lbChannel4AverageInfo.Text=data.Channel4AverageInfo;
			lbChannel4LimitsInfo.Text="";
			if(data.Channel4LimitLowerInfo.Length > 0)
            {
				lbChannel4LimitsInfo.Text=data.Channel4LimitLowerInfo+"/"+data.Channel4LimitUpperInfo;
			}

			lbChannel5MinInfo.Text=data.Channel5MinInfo;
			lbChannel5MaxInfo.Text=data.Channel5MaxInfo;
			lbChannel5AverageInfo.Text=data.Channel5AverageInfo;
			lbChannel5LimitsInfo.Text="";
			if(data.Channel5LimitLowerInfo.Length > 0)
            {
				lbChannel5LimitsInfo.Text=data.Channel5LimitLowerInfo+"/"+data.Channel5LimitUpperInfo;
			}

            lbChannel6MinInfo.Text=data.Channel6MinInfo;
			lbChannel6MaxInfo.Text=data.Channel6MaxInfo;
			lbChannel6AverageInfo.Text=data.Channel6AverageInfo;
			lbChannel6LimitsInfo.Text="";
			if(data.Channel6LimitLowerInfo.Length > 0)
            {
				lbChannel6LimitsInfo.Text = data.Channel6LimitLowerInfo + "/" + data.Channel6LimitUpperInfo;
			}

			lbChannel7MinInfo.Text=data.Channel7MinInfo;
			lbChannel7MaxInfo.Text=data.Channel7MaxInfo;
			lbChannel7AverageInfo.Text=data.Channel7AverageInfo;
			lbChannel7LimitsInfo.Text="";
			if(data.Channel7LimitLowerInfo.Length > 0)
            {
				lbChannel7LimitsInfo.Text=data.Channel7LimitLowerInfo+"/"+data.Channel7LimitUpperInfo;
			}

            // The creation date appears only in the page header, which prints on the first page.
            lbDateCreated.Text = data.DateCreated;

            // Both tables stay in initialisation while their cells are replaced, and EndInit
            // closes them in reverse order further down.
            this.xrTable1.BeginInit();
            this.xrTable2.BeginInit();

            // The designer cells are discarded. Both tables are rebuilt with one cell per logger
            // column, so header and detail cells stay index-aligned.
            xrTable1.Rows[0].Cells.Clear();
            xrTable2.Rows[0].Cells.Clear();

            // Both tables span the printable width. With the designer page of 827 and margins of
            // 100 and 46, that is 681.
            this.xrTable1.WidthF = this.PageWidth - this.Margins.Left - this.Margins.Right;
            this.xrTable2.WidthF = this.PageWidth - this.Margins.Left - this.Margins.Right;

            // Detail text is set to 7 pt, matching the designer cell fonts.
            Detail.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            // Header cells are built even when there are no records, one per logger column with
            // that column's Caption. Six columns, for example, yield header cells 0 to 5.
            for (int i = 0; i < data.LoggerData.Columns.Count; i++)
            {
                xrTable2.Rows[0].Cells.Add(new XRTableCell());
                xrTable2.Rows[0].Cells[i].Text = data.LoggerData.Columns[i].Caption;
                xrTable2.Rows[0].Cells[i].Borders = BorderSide.Top | BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
                xrTable2.Rows[0].Cells[i].BackColor = System.Drawing.Color.LightGray;
            }

            // With no alarm records the detail row gets no cells, and only the header row is
            // built.
            if (data.DVAlarmRecordCollection != null && data.DVAlarmRecordCollection.Count > 0)
            {
                #region Columns (visible) bind & calculated Fields (invisible)
                CalculatedField calculatedField;

                // The detail loop runs over the same column list, so detail cell i lines up with
                // header cell i.
                for (int i = 0; i < data.LoggerData.Columns.Count; i++)
                {
                    xrTable1.Rows[0].Cells.Add(new XRTableCell());
                    // Channel columns start at index 2 and are numbered from 1. For example, i = 2
                    // gives j = "1", which reads field value1 and creates calculated field cf1.
                    string j = (i - 1).ToString();
                    if (i == 0)
                    {
                        // Column 0 binds the record field named id straight to the cell text.
                        xrTable1.Rows[0].Cells[i].DataBindings.Add("Text", data.DVAlarmRecordCollection, "id");
                        xrTable2.Rows[0].Cells[i].TextAlignment = TextAlignment.MiddleCenter;
                    }

                    if (i == 1)
                    {
                        // The date binds in short date format and the time in long time format,
                        // both in the current culture.
                        xrTable1.Rows[0].Cells[i].DataBindings.Add("Text", data.DVAlarmRecordCollection, "time", "{0:d} {0:T}");
                        xrTable1.Rows[0].Cells[i].TextAlignment = TextAlignment.MiddleCenter;
                        xrTable2.Rows[0].Cells[i].TextAlignment = TextAlignment.MiddleCenter;
                    }

                    if (i > 1)
                    {
                        calculatedField = new CalculatedField();
                        // The field takes the same record collection as the report, so the
                        // expression can find the value<j> columns.
                        calculatedField.DataSource = this.DataSource;
                        // Each record gets its own value: cf<j> evaluates to '' or to the raw
                        // value<j> of the current row.
                        calculatedField.FieldType = FieldType.Double;
                        calculatedField.Name = "cf" + j;
                        // A value whose text equals the current culture's NaN symbol becomes an
                        // empty string, so a missing measurement prints blank instead of the NaN
                        // symbol. This works only while the records carry NaN in the same culture
                        // that runs the report.
                        calculatedField.Expression = "Iif([value" + j + "] == '" + NumberFormatInfo.CurrentInfo.NaNSymbol + "', '', [value" + j + "])";
                        // Registering the field on the report lets the cell binding and the
                        // formatting rule conditions refer to it by its name cf<j>.
                        this.CalculatedFields.Add(calculatedField);
                        // With n2 formatting, 1234.5 prints as 1,234.50 in an en-US culture; the
                        // separators follow the current culture.
                        string format = "{0:n2}";
                        // Three decimals apply only to table columns 2 and 3, and only when
                        // Channel1Precision is below -2. All other columns keep two decimals.
                        if (data.Channel1Precision < -2 && i < 4)
                            format = "{0:n3}";
                        // The binding has no data source of its own, so it resolves cf<j> against
                        // the report DataSource set above.
                        xrTable1.Rows[0].Cells[i].DataBindings.Add("Text", null, "cf" + j, format);
                        // Numeric columns are right-aligned, while the id and date/time columns
                        // keep the header's centred alignment.
                        xrTable1.Rows[0].Cells[i].TextAlignment = TextAlignment.MiddleRight;
                        // Colour rules go only on odd columns from 3 upward (3, 5, 7 …). A value
                        // of at least 0.0 prints in IndianRed and a value of at most 0.0 in blue.
                        // An exact 0.0 meets both conditions.
                        if (i % 2 == 1)
                        {
                            // rot über grenzwert
                            FormattingRule formattingRuleAboveLimit = new FormattingRule();
                            // Each rule is added to the report's FormattingRuleSheet and to the
                            // cell, and gets the report's data source and member so its condition
                            // reads cf<j> for the current row.
                            this.FormattingRuleSheet.Add(formattingRuleAboveLimit);
                            formattingRuleAboveLimit.DataSource = this.DataSource;
                            formattingRuleAboveLimit.DataMember = this.DataMember;
                            formattingRuleAboveLimit.Condition = "[cf" + j + "] >= 0.0";
                            formattingRuleAboveLimit.Formatting.ForeColor = System.Drawing.Color.IndianRed;
                            // With five logger columns, for example, this branch runs only for i =
                            // 3, reading cf2.
                            xrTable1.Rows[0].Cells[i].FormattingRules.Add(formattingRuleAboveLimit);
                            // blau unter grenzwert
                            FormattingRule formattingRuleBelowLimit = new FormattingRule();
                            this.FormattingRuleSheet.Add(formattingRuleBelowLimit);
                            formattingRuleBelowLimit.DataSource = this.DataSource;
                            formattingRuleBelowLimit.DataMember = this.DataMember;
                            formattingRuleBelowLimit.Condition = "[cf" + j + "] <= 0.0";
                            formattingRuleBelowLimit.Formatting.ForeColor = System.Drawing.Color.Blue;
                            xrTable1.Rows[0].Cells[i].FormattingRules.Add(formattingRuleBelowLimit);
                        }
                    }
                }
                #endregion
            }
            // This guards the empty-record case, where the detail row has no cells to resize.
            if (xrTable1.Rows[0].Cells.Count > 0)
            {
                // Twenty units move from the id column to the date/time column, so the row's total
                // width stays the same. Header cells below get the same shift so the columns stay
                // aligned.
                xrTable1.Rows[0].Cells[0].WidthF = xrTable1.Rows[0].Cells[0].WidthF - 20;
                xrTable1.Rows[0].Cells[1].WidthF = xrTable1.Rows[0].Cells[1].WidthF + 20;
                // Detail rows are fixed at 20 units high, taller than the 15 set in the designer.
                xrTable1.Rows[0].HeightF = 20;
            }
            // This requires at least two logger columns. With fewer, Cells[1] does not exist and
            // this line throws.
            xrTable2.Rows[0].Cells[0].WidthF = xrTable2.Rows[0].Cells[0].WidthF - 20;
            xrTable2.Rows[0].Cells[1].WidthF = xrTable2.Rows[0].Cells[1].WidthF + 20;

            // Initialisation ends in reverse order of BeginInit, once both rows hold their final
            // cells and widths.
            this.xrTable2.EndInit();
            this.xrTable1.EndInit();
            // This runs last so that header rows are hidden after all texts are set.
            this.hideInactiveChannelRows(data);
        }

        /// <summary>
        /// Each of channels 5, 6 and 7 is checked on its own. A disabled channel hides the left
        /// cell and five value labels of its row, then moves lbComments up and shrinks the report
        /// header by one row. Rows that stay visible keep their designer positions.
        /// </summary>
        private void hideInactiveChannelRows(ReportData data)
        {
            // The flags are read from the ReportData base type, so no cast is needed here.
            if (!data.Channel5Enabled)
            {
                this.xrLabel5.Visible = false;
                this.lbChannel5Info.Visible = false;
                this.lbChannel5AverageInfo.Visible = false;
                this.lbChannel5LimitsInfo.Visible = false;
                this.lbChannel5MaxInfo.Visible = false;
                this.lbChannel5MinInfo.Visible = false;
                // Every header row is 30 high, so the serial number label's height serves as one
                // row height. The comments move up and the header shrinks by one row. With
                // channels 5 to 7 all disabled, the comments move from 270 to 180 and the header
                // shrinks from 310.33 to 220.33.
                this.lbComments.TopF = this.lbComments.TopF - this.lbDeviceSerialNumber.HeightF;
                this.Bands[BandKind.ReportHeader].HeightF = this.Bands[BandKind.ReportHeader].HeightF - this.lbDeviceSerialNumber.HeightF;
            }
            // The channel 6 row sits at 210 and starts with xrLabel10.
            if (!data.Channel6Enabled)
            {
                this.xrLabel10.Visible = false;
                this.lbChannel6Info.Visible = false;
                this.lbChannel6AverageInfo.Visible = false;
                this.lbChannel6LimitsInfo.Visible = false;
                this.lbChannel6MaxInfo.Visible = false;
                this.lbChannel6MinInfo.Visible = false;
                this.lbComments.TopF = this.lbComments.TopF - this.lbDeviceSerialNumber.HeightF;
                this.Bands[BandKind.ReportHeader].HeightF = this.Bands[BandKind.ReportHeader].HeightF - this.lbDeviceSerialNumber.HeightF;
            }
            // The channel 7 row sits at 240 and starts with xrLabel15.
            if (!data.Channel7Enabled)
            {
                this.xrLabel15.Visible = false;
                this.lbChannel7Info.Visible = false;
                this.lbChannel7AverageInfo.Visible = false;
                this.lbChannel7LimitsInfo.Visible = false;
                this.lbChannel7MaxInfo.Visible = false;
                this.lbChannel7MinInfo.Visible = false;
                this.lbComments.TopF = this.lbComments.TopF - this.lbDeviceSerialNumber.HeightF;
                this.Bands[BandKind.ReportHeader].HeightF = this.Bands[BandKind.ReportHeader].HeightF - this.lbDeviceSerialNumber.HeightF;
            }
        }

        /// <summary>
        /// Creates the image of the report header bands for printing on all pages.
        /// </summary>
        /// <returns>Image as Bitmap.</returns>
        public System.Drawing.Bitmap CreateReportHeaderBitmap()
        {
            // The header is rendered from a copy, so the live report keeps its bands, data source
            // and layout.
            System.Drawing.Bitmap bitmap;
            // The stream holds the exported PNG only until the bitmap has been decoded and cloned
            // from it.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                // The copy runs its own constructor and designer setup, and CopyFrom then takes
                // over this report's settings, so the edits below touch only the copy's controls.
                ReportAlarm report = new ReportAlarm();
                report.CopyFrom(this, false);
                // Clearing the detail, page header and group header leaves only the report header
                // in the exported image.
                report.Bands[BandKind.Detail].Controls.Clear();
                // Page header and group header controls are cleared too, so neither the first-page
                // line nor the column captions appear in the image.
                report.Bands[BandKind.PageHeader].Controls.Clear();
                report.Bands[BandKind.GroupHeader].Controls.Clear();
                // Without a data source, the copy renders the header once and no record rows.
                report.DataSource = null;
                // The device name absorbs the widths of the page, page-number and date fields.
                // With the designer sizes that is 425 + 55 + 75 + 125 = 680, the full header
                // width.
                report.lbDeviceName.WidthF = report.lbDeviceName.WidthF + report.lbPage.WidthF + report.xrPageInfo1.WidthF + report.lbActualDate.WidthF;
                // The date moves under the average and limits columns, at left 520 with width 80 +
                // 80 = 160.
                report.lbActualDate.LeftF = report.lbChannelAverageInfo.LeftF;
                report.lbActualDate.WidthF = report.lbChannelAverageInfo.WidthF + report.lbChannelLimitsInfo.WidthF;
                // A zero width and a transparent border hide the page fields. The cells stay in
                // place, so no other control shifts.
                report.lbPage.WidthF = 0;
                report.lbPage.BorderColor = System.Drawing.Color.Transparent;
                report.xrPageInfo1.WidthF = 0;
                report.xrPageInfo1.BorderColor = System.Drawing.Color.Transparent;
                // The export format is PNG, and the stream is decoded back into a Bitmap below.
                ImageExportOptions options = new ImageExportOptions();
                options.Format = System.Drawing.Imaging.ImageFormat.Png;
                // A resolution of 192 renders the image at a higher pixel density than a
                // screen-resolution export.
                options.Resolution = 192;
                report.ExportToImage(stream, options);
                // A Bitmap built on a stream needs that stream for its whole lifetime, so the
                // clone gives a copy that stays valid after the using block disposes the stream.
                bitmap = (System.Drawing.Bitmap)new System.Drawing.Bitmap(stream).Clone();
                stream.Close();
            }
            // The caller receives the only reference to the bitmap and is responsible for
            // disposing it.
            return bitmap;
        }

        /// <summary>
        /// Cleanup activities.
        /// </summary>
        /// <param name="disposing">Dispose all ferences if disposing is true.</param>
        protected override void Dispose(bool disposing)
        {
			// Handlers are detached only when components exist and disposing is true.
			if (disposing && (components != null))
            {
                components.Dispose();
                // Each -= removes one matching subscription from its cell.
                this.cellChannel1Diff.TextChanged -= new EventHandler(cellChannelDiff_TextChanged);
                this.cellChannel2Diff.TextChanged -= new EventHandler(cellChannelDiff_TextChanged);
                this.cellChannel3Diff.TextChanged -= new EventHandler(cellChannelDiff_TextChanged);
                this.cellChannel4Diff.TextChanged -= new EventHandler(cellChannelDiff_TextChanged);
            }
            // The base class is disposed on every call, whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region designer code
        /// <summary>
        /// XtraReports designer init.
        /// </summary>
        private void InitializeComponent() {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellID = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChannel1Value = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChannel1Diff = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChannel2Value = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChannel2Diff = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChannel3Value = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChannel3Diff = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChannel4Value = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChannel4Diff = new DevExpress.XtraReports.UI.XRTableCell();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lbComments = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannelMaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannelLimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannelAverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannelMinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbPage = new DevExpress.XtraReports.UI.XRLabel();
            this.lbActualDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.lbChannel7AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel7MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel7MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel5MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel5MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel5LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel4LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel7LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel1LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel3LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel2LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel3MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel2MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel1MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel4MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel1MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel3AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel2AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel5AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel4AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel3MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel2MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel1AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel4MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel7Info = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel5Info = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6Info = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel29 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel4Info = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel3Info = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel2Info = new DevExpress.XtraReports.UI.XRLabel();
            this.lbDeviceSerialNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel1Info = new DevExpress.XtraReports.UI.XRLabel();
            this.lbMeasuringPoints = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannelsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbEndTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lbStartTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lbDeviceName = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.lbPage1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo2 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.lbDateCreated = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.headerCellID = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCellDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCellTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCellChannel1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCellChannel2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCellChannel3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCellChannel4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable1.BeginInit();
            this.xrTable2.BeginInit();
            this.BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.Detail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Detail.HeightF = 15F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseFont = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable1
            // 
            this.xrTable1.BorderColor = System.Drawing.SystemColors.GrayText;
            this.xrTable1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right));
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.SizeF = new System.Drawing.SizeF(650.0001F, 15F);
            this.xrTable1.StylePriority.UseBorderColor = false;
            this.xrTable1.StylePriority.UseBorders = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellID,
            this.cellDate,
            this.cellTime,
            this.cellChannel1Value,
            this.cellChannel1Diff,
            this.cellChannel2Value,
            this.cellChannel2Diff,
            this.cellChannel3Value,
            this.cellChannel3Diff,
            this.cellChannel4Value,
            this.cellChannel4Diff});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // cellID
            // 
            this.cellID.CanGrow = false;
            this.cellID.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellID.Name = "cellID";
            this.cellID.StylePriority.UseFont = false;
            this.cellID.StylePriority.UseTextAlignment = false;
            this.cellID.Text = "CellID";
            this.cellID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.cellID.Weight = 0.12639050671312338;
            // 
            // cellDate
            // 
            this.cellDate.CanGrow = false;
            this.cellDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellDate.Name = "cellDate";
            this.cellDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.cellDate.StylePriority.UseFont = false;
            this.cellDate.StylePriority.UsePadding = false;
            this.cellDate.StylePriority.UseTextAlignment = false;
            this.cellDate.Text = "CellDate";
            this.cellDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.cellDate.Weight = 0.18958575951702061;
            this.cellDate.WordWrap = false;
            // 
            // cellTime
            // 
            this.cellTime.CanGrow = false;
            this.cellTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellTime.Name = "cellTime";
            this.cellTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.cellTime.StylePriority.UseFont = false;
            this.cellTime.StylePriority.UsePadding = false;
            this.cellTime.StylePriority.UseTextAlignment = false;
            this.cellTime.Text = "CellTime";
            this.cellTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.cellTime.Weight = 0.1895857586535707;
            this.cellTime.WordWrap = false;
            // 
            // cellChannel1Value
            // 
            this.cellChannel1Value.CanGrow = false;
            this.cellChannel1Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellChannel1Value.Name = "cellChannel1Value";
            this.cellChannel1Value.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellChannel1Value.StylePriority.UseFont = false;
            this.cellChannel1Value.StylePriority.UsePadding = false;
            this.cellChannel1Value.StylePriority.UseTextAlignment = false;
            this.cellChannel1Value.Text = "Value";
            this.cellChannel1Value.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellChannel1Value.Weight = 0.20538460810484768;
            this.cellChannel1Value.WordWrap = false;
            // 
            // cellChannel1Diff
            // 
            this.cellChannel1Diff.CanGrow = false;
            this.cellChannel1Diff.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellChannel1Diff.Name = "cellChannel1Diff";
            this.cellChannel1Diff.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellChannel1Diff.StylePriority.UseFont = false;
            this.cellChannel1Diff.StylePriority.UsePadding = false;
            this.cellChannel1Diff.StylePriority.UseTextAlignment = false;
            this.cellChannel1Diff.Text = "Diff";
            this.cellChannel1Diff.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellChannel1Diff.Weight = 0.18958571140639968;
            this.cellChannel1Diff.WordWrap = false;
            // 
            // cellChannel2Value
            // 
            this.cellChannel2Value.CanGrow = false;
            this.cellChannel2Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellChannel2Value.Name = "cellChannel2Value";
            this.cellChannel2Value.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellChannel2Value.StylePriority.UseBorderColor = false;
            this.cellChannel2Value.StylePriority.UseFont = false;
            this.cellChannel2Value.StylePriority.UsePadding = false;
            this.cellChannel2Value.StylePriority.UseTextAlignment = false;
            this.cellChannel2Value.Text = "Value";
            this.cellChannel2Value.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellChannel2Value.Weight = 0.18958575113019969;
            this.cellChannel2Value.WordWrap = false;
            // 
            // cellChannel2Diff
            // 
            this.cellChannel2Diff.CanGrow = false;
            this.cellChannel2Diff.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellChannel2Diff.Name = "cellChannel2Diff";
            this.cellChannel2Diff.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellChannel2Diff.StylePriority.UseFont = false;
            this.cellChannel2Diff.StylePriority.UsePadding = false;
            this.cellChannel2Diff.StylePriority.UseTextAlignment = false;
            this.cellChannel2Diff.Text = "Diff";
            this.cellChannel2Diff.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellChannel2Diff.Weight = 0.20538467571200147;
            this.cellChannel2Diff.WordWrap = false;
            // 
            // cellChannel3Value
            // 
            this.cellChannel3Value.CanGrow = false;
            this.cellChannel3Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellChannel3Value.Name = "cellChannel3Value";
            this.cellChannel3Value.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellChannel3Value.StylePriority.UseFont = false;
            this.cellChannel3Value.StylePriority.UsePadding = false;
            this.cellChannel3Value.StylePriority.UseTextAlignment = false;
            this.cellChannel3Value.Text = "Value";
            this.cellChannel3Value.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellChannel3Value.Weight = 0.20538457544818212;
            // 
            // cellChannel3Diff
            // 
            this.cellChannel3Diff.CanGrow = false;
            this.cellChannel3Diff.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellChannel3Diff.Name = "cellChannel3Diff";
            this.cellChannel3Diff.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellChannel3Diff.StylePriority.UseFont = false;
            this.cellChannel3Diff.StylePriority.UsePadding = false;
            this.cellChannel3Diff.StylePriority.UseTextAlignment = false;
            this.cellChannel3Diff.Text = "Diff";
            this.cellChannel3Diff.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellChannel3Diff.Weight = 0.17378685070017214;
            // 
            // cellChannel4Value
            // 
            this.cellChannel4Value.CanGrow = false;
            this.cellChannel4Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellChannel4Value.Name = "cellChannel4Value";
            this.cellChannel4Value.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellChannel4Value.StylePriority.UseFont = false;
            this.cellChannel4Value.StylePriority.UsePadding = false;
            this.cellChannel4Value.StylePriority.UseTextAlignment = false;
            this.cellChannel4Value.Text = "Value";
            this.cellChannel4Value.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellChannel4Value.Weight = 0.18958595222717708;
            // 
            // cellChannel4Diff
            // 
            this.cellChannel4Diff.CanGrow = false;
            this.cellChannel4Diff.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellChannel4Diff.Name = "cellChannel4Diff";
            this.cellChannel4Diff.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellChannel4Diff.StylePriority.UseFont = false;
            this.cellChannel4Diff.StylePriority.UsePadding = false;
            this.cellChannel4Diff.StylePriority.UseTextAlignment = false;
            this.cellChannel4Diff.Text = "Diff";
            this.cellChannel4Diff.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellChannel4Diff.Weight = 0.18958595222717708;
            // 
            // TopMargin
            // 
            this.TopMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.TopMargin.HeightF = 60F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.StylePriority.UseFont = false;
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.BottomMargin.HeightF = 60F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.StylePriority.UseFont = false;
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbComments,
            this.lbChannelMaxInfo,
            this.lbChannelLimitsInfo,
            this.lbChannelAverageInfo,
            this.lbChannelMinInfo,
            this.lbPage,
            this.lbActualDate,
            this.xrPageInfo1,
            this.lbChannel7AverageInfo,
            this.lbChannel6MaxInfo,
            this.lbChannel7MaxInfo,
            this.lbChannel7MinInfo,
            this.lbChannel5MaxInfo,
            this.lbChannel5MinInfo,
            this.lbChannel6MinInfo,
            this.lbChannel6AverageInfo,
            this.lbChannel5LimitsInfo,
            this.lbChannel4LimitsInfo,
            this.lbChannel7LimitsInfo,
            this.lbChannel6LimitsInfo,
            this.lbChannel1LimitsInfo,
            this.lbChannel3LimitsInfo,
            this.lbChannel2LimitsInfo,
            this.lbChannel3MinInfo,
            this.lbChannel2MinInfo,
            this.lbChannel1MaxInfo,
            this.lbChannel4MinInfo,
            this.lbChannel1MinInfo,
            this.lbChannel3AverageInfo,
            this.lbChannel2AverageInfo,
            this.lbChannel5AverageInfo,
            this.lbChannel4AverageInfo,
            this.lbChannel3MaxInfo,
            this.lbChannel2MaxInfo,
            this.lbChannel1AverageInfo,
            this.lbChannel4MaxInfo,
            this.lbChannel7Info,
            this.xrLabel10,
            this.xrLabel15,
            this.lbChannel5Info,
            this.xrLabel5,
            this.lbChannel6Info,
            this.xrLabel29,
            this.lbChannel4Info,
            this.lbChannel3Info,
            this.lbChannel2Info,
            this.lbDeviceSerialNumber,
            this.lbChannel1Info,
            this.lbMeasuringPoints,
            this.lbChannelsInfo,
            this.lbEndTime,
            this.lbStartTime,
            this.lbDeviceName});
            this.ReportHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReportHeader.HeightF = 310.3334F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.StylePriority.UseFont = false;
            // 
            // lbComments
            // 
            this.lbComments.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right));
            this.lbComments.LocationFloat = new DevExpress.Utils.PointFloat(0F, 270F);
            this.lbComments.Multiline = true;
            this.lbComments.Name = "lbComments";
            this.lbComments.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbComments.SizeF = new System.Drawing.SizeF(680.0001F, 30F);
            this.lbComments.StylePriority.UseBorders = false;
            this.lbComments.Text = "\r\n";
            // 
            // lbChannelMaxInfo
            // 
            this.lbChannelMaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannelMaxInfo.CanGrow = false;
            this.lbChannelMaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannelMaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440F, 30F);
            this.lbChannelMaxInfo.Multiline = true;
            this.lbChannelMaxInfo.Name = "lbChannelMaxInfo";
            this.lbChannelMaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannelMaxInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannelMaxInfo.StylePriority.UseBorders = false;
            this.lbChannelMaxInfo.StylePriority.UseFont = false;
            this.lbChannelMaxInfo.StylePriority.UsePadding = false;
            this.lbChannelMaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannelMaxInfo.Text = "ChannelMaxInfo";
            this.lbChannelMaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lbChannelLimitsInfo
            // 
            this.lbChannelLimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannelLimitsInfo.CanGrow = false;
            this.lbChannelLimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbChannelLimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600F, 30F);
            this.lbChannelLimitsInfo.Multiline = true;
            this.lbChannelLimitsInfo.Name = "lbChannelLimitsInfo";
            this.lbChannelLimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannelLimitsInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannelLimitsInfo.StylePriority.UseBorders = false;
            this.lbChannelLimitsInfo.StylePriority.UseFont = false;
            this.lbChannelLimitsInfo.StylePriority.UsePadding = false;
            this.lbChannelLimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannelLimitsInfo.Text = "ChannelLimitsInfo";
            this.lbChannelLimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lbChannelAverageInfo
            // 
            this.lbChannelAverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannelAverageInfo.CanGrow = false;
            this.lbChannelAverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannelAverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(520F, 30F);
            this.lbChannelAverageInfo.Multiline = true;
            this.lbChannelAverageInfo.Name = "lbChannelAverageInfo";
            this.lbChannelAverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannelAverageInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannelAverageInfo.StylePriority.UseBorders = false;
            this.lbChannelAverageInfo.StylePriority.UseFont = false;
            this.lbChannelAverageInfo.StylePriority.UsePadding = false;
            this.lbChannelAverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannelAverageInfo.Text = "ChannelAverageInfo";
            this.lbChannelAverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lbChannelMinInfo
            // 
            this.lbChannelMinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannelMinInfo.CanGrow = false;
            this.lbChannelMinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannelMinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360F, 30F);
            this.lbChannelMinInfo.Multiline = true;
            this.lbChannelMinInfo.Name = "lbChannelMinInfo";
            this.lbChannelMinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannelMinInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannelMinInfo.StylePriority.UseBorders = false;
            this.lbChannelMinInfo.StylePriority.UseFont = false;
            this.lbChannelMinInfo.StylePriority.UsePadding = false;
            this.lbChannelMinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannelMinInfo.Text = "ChannelMinInfo";
            this.lbChannelMinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // lbPage
            // 
            this.lbPage.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right)));
            this.lbPage.CanGrow = false;
            this.lbPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbPage.LocationFloat = new DevExpress.Utils.PointFloat(550F, 0F);
            this.lbPage.Name = "lbPage";
            this.lbPage.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbPage.SizeF = new System.Drawing.SizeF(54.99982F, 30F);
            this.lbPage.StylePriority.UseBorders = false;
            this.lbPage.StylePriority.UseFont = false;
            this.lbPage.Text = "Page";
            this.lbPage.WordWrap = false;
            // 
            // lbActualDate
            // 
            this.lbActualDate.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.lbActualDate.CanGrow = false;
            this.lbActualDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbActualDate.LocationFloat = new DevExpress.Utils.PointFloat(425F, 0F);
            this.lbActualDate.Name = "lbActualDate";
            this.lbActualDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbActualDate.SizeF = new System.Drawing.SizeF(125F, 30F);
            this.lbActualDate.StylePriority.UseBorders = false;
            this.lbActualDate.StylePriority.UseFont = false;
            this.lbActualDate.StylePriority.UsePadding = false;
            this.lbActualDate.StylePriority.UseTextAlignment = false;
            this.lbActualDate.Text = "ActualDate";
            this.lbActualDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.xrPageInfo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(605F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(74.99988F, 30F);
            this.xrPageInfo1.StylePriority.UseBorders = false;
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrPageInfo1.WordWrap = false;
            // 
            // lbChannel7AverageInfo
            // 
            this.lbChannel7AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel7AverageInfo.CanGrow = false;
            this.lbChannel7AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel7AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(520F, 240F);
            this.lbChannel7AverageInfo.Name = "lbChannel7AverageInfo";
            this.lbChannel7AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel7AverageInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel7AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel7AverageInfo.StylePriority.UseFont = false;
            this.lbChannel7AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel7AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel7AverageInfo.Text = "lbChannel7AverageInfo";
            this.lbChannel7AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel7AverageInfo.WordWrap = false;
            // 
            // lbChannel6MaxInfo
            // 
            this.lbChannel6MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel6MaxInfo.CanGrow = false;
            this.lbChannel6MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel6MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440F, 210F);
            this.lbChannel6MaxInfo.Name = "lbChannel6MaxInfo";
            this.lbChannel6MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel6MaxInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel6MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel6MaxInfo.StylePriority.UseFont = false;
            this.lbChannel6MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel6MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel6MaxInfo.Text = "lbChannel6MaxInfo";
            this.lbChannel6MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel6MaxInfo.WordWrap = false;
            // 
            // lbChannel7MaxInfo
            // 
            this.lbChannel7MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel7MaxInfo.CanGrow = false;
            this.lbChannel7MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel7MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440F, 240F);
            this.lbChannel7MaxInfo.Name = "lbChannel7MaxInfo";
            this.lbChannel7MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel7MaxInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel7MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel7MaxInfo.StylePriority.UseFont = false;
            this.lbChannel7MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel7MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel7MaxInfo.Text = "lbChannel7MaxInfo";
            this.lbChannel7MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel7MaxInfo.WordWrap = false;
            // 
            // lbChannel7MinInfo
            // 
            this.lbChannel7MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel7MinInfo.CanGrow = false;
            this.lbChannel7MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel7MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360F, 240F);
            this.lbChannel7MinInfo.Name = "lbChannel7MinInfo";
            this.lbChannel7MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel7MinInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel7MinInfo.StylePriority.UseBorders = false;
            this.lbChannel7MinInfo.StylePriority.UseFont = false;
            this.lbChannel7MinInfo.StylePriority.UsePadding = false;
            this.lbChannel7MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel7MinInfo.Text = "lbChannel7MinInfo";
            this.lbChannel7MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel7MinInfo.WordWrap = false;
            // 
            // lbChannel5MaxInfo
            // 
            this.lbChannel5MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel5MaxInfo.CanGrow = false;
            this.lbChannel5MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel5MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440F, 180F);
            this.lbChannel5MaxInfo.Name = "lbChannel5MaxInfo";
            this.lbChannel5MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel5MaxInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel5MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel5MaxInfo.StylePriority.UseFont = false;
            this.lbChannel5MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel5MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel5MaxInfo.Text = "lbChannel5MaxInfo";
            this.lbChannel5MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel5MaxInfo.WordWrap = false;
            // 
            // lbChannel5MinInfo
            // 
            this.lbChannel5MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel5MinInfo.CanGrow = false;
            this.lbChannel5MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel5MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360F, 180F);
            this.lbChannel5MinInfo.Name = "lbChannel5MinInfo";
            this.lbChannel5MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel5MinInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel5MinInfo.StylePriority.UseBorders = false;
            this.lbChannel5MinInfo.StylePriority.UseFont = false;
            this.lbChannel5MinInfo.StylePriority.UsePadding = false;
            this.lbChannel5MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel5MinInfo.Text = "lbChannel5MinInfo";
            this.lbChannel5MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel5MinInfo.WordWrap = false;
            // 
            // lbChannel6MinInfo
            // 
            this.lbChannel6MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel6MinInfo.CanGrow = false;
            this.lbChannel6MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel6MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360F, 210F);
            this.lbChannel6MinInfo.Name = "lbChannel6MinInfo";
            this.lbChannel6MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel6MinInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel6MinInfo.StylePriority.UseBorders = false;
            this.lbChannel6MinInfo.StylePriority.UseFont = false;
            this.lbChannel6MinInfo.StylePriority.UsePadding = false;
            this.lbChannel6MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel6MinInfo.Text = "lbChannel6MinInfo";
            this.lbChannel6MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel6MinInfo.WordWrap = false;
            // 
            // lbChannel6AverageInfo
            // 
            this.lbChannel6AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel6AverageInfo.CanGrow = false;
            this.lbChannel6AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel6AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(520F, 210F);
            this.lbChannel6AverageInfo.Name = "lbChannel6AverageInfo";
            this.lbChannel6AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel6AverageInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel6AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel6AverageInfo.StylePriority.UseFont = false;
            this.lbChannel6AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel6AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel6AverageInfo.Text = "lbChannel6AverageInfo";
            this.lbChannel6AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel6AverageInfo.WordWrap = false;
            // 
            // lbChannel5LimitsInfo
            // 
            this.lbChannel5LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel5LimitsInfo.CanGrow = false;
            this.lbChannel5LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbChannel5LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600F, 180F);
            this.lbChannel5LimitsInfo.Name = "lbChannel5LimitsInfo";
            this.lbChannel5LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannel5LimitsInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel5LimitsInfo.StylePriority.UseBorders = false;
            this.lbChannel5LimitsInfo.StylePriority.UseFont = false;
            this.lbChannel5LimitsInfo.StylePriority.UsePadding = false;
            this.lbChannel5LimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel5LimitsInfo.Text = "Channel5LimitsInfo";
            this.lbChannel5LimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel5LimitsInfo.WordWrap = false;
            // 
            // lbChannel4LimitsInfo
            // 
            this.lbChannel4LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel4LimitsInfo.CanGrow = false;
            this.lbChannel4LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbChannel4LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600F, 150F);
            this.lbChannel4LimitsInfo.Name = "lbChannel4LimitsInfo";
            this.lbChannel4LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannel4LimitsInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel4LimitsInfo.StylePriority.UseBorders = false;
            this.lbChannel4LimitsInfo.StylePriority.UseFont = false;
            this.lbChannel4LimitsInfo.StylePriority.UsePadding = false;
            this.lbChannel4LimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel4LimitsInfo.Text = "Channel4LimitsInfo";
            this.lbChannel4LimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel4LimitsInfo.WordWrap = false;
            // 
            // lbChannel7LimitsInfo
            // 
            this.lbChannel7LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel7LimitsInfo.CanGrow = false;
            this.lbChannel7LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbChannel7LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600F, 240F);
            this.lbChannel7LimitsInfo.Name = "lbChannel7LimitsInfo";
            this.lbChannel7LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannel7LimitsInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel7LimitsInfo.StylePriority.UseBorders = false;
            this.lbChannel7LimitsInfo.StylePriority.UseFont = false;
            this.lbChannel7LimitsInfo.StylePriority.UsePadding = false;
            this.lbChannel7LimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel7LimitsInfo.Text = "Channel7LimitsInfo";
            this.lbChannel7LimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel7LimitsInfo.WordWrap = false;
            // 
            // lbChannel6LimitsInfo
            // 
            this.lbChannel6LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel6LimitsInfo.CanGrow = false;
            this.lbChannel6LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbChannel6LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600F, 210F);
            this.lbChannel6LimitsInfo.Name = "lbChannel6LimitsInfo";
            this.lbChannel6LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannel6LimitsInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel6LimitsInfo.StylePriority.UseBorders = false;
            this.lbChannel6LimitsInfo.StylePriority.UseFont = false;
            this.lbChannel6LimitsInfo.StylePriority.UsePadding = false;
            this.lbChannel6LimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel6LimitsInfo.Text = "lbChannel6LimitsInfo";
            this.lbChannel6LimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel6LimitsInfo.WordWrap = false;
            // 
            // lbChannel1LimitsInfo
            // 
            this.lbChannel1LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel1LimitsInfo.CanGrow = false;
            this.lbChannel1LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbChannel1LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600F, 60F);
            this.lbChannel1LimitsInfo.Name = "lbChannel1LimitsInfo";
            this.lbChannel1LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannel1LimitsInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel1LimitsInfo.StylePriority.UseBorders = false;
            this.lbChannel1LimitsInfo.StylePriority.UseFont = false;
            this.lbChannel1LimitsInfo.StylePriority.UsePadding = false;
            this.lbChannel1LimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel1LimitsInfo.Text = "Channel1LimitsInfo";
            this.lbChannel1LimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel1LimitsInfo.WordWrap = false;
            // 
            // lbChannel3LimitsInfo
            // 
            this.lbChannel3LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel3LimitsInfo.CanGrow = false;
            this.lbChannel3LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbChannel3LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600F, 120F);
            this.lbChannel3LimitsInfo.Name = "lbChannel3LimitsInfo";
            this.lbChannel3LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannel3LimitsInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel3LimitsInfo.StylePriority.UseBorders = false;
            this.lbChannel3LimitsInfo.StylePriority.UseFont = false;
            this.lbChannel3LimitsInfo.StylePriority.UsePadding = false;
            this.lbChannel3LimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel3LimitsInfo.Text = "Channel3LimitsInfo";
            this.lbChannel3LimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel3LimitsInfo.WordWrap = false;
            // 
            // lbChannel2LimitsInfo
            // 
            this.lbChannel2LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel2LimitsInfo.CanGrow = false;
            this.lbChannel2LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbChannel2LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600F, 90F);
            this.lbChannel2LimitsInfo.Name = "lbChannel2LimitsInfo";
            this.lbChannel2LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannel2LimitsInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel2LimitsInfo.StylePriority.UseBorders = false;
            this.lbChannel2LimitsInfo.StylePriority.UseFont = false;
            this.lbChannel2LimitsInfo.StylePriority.UsePadding = false;
            this.lbChannel2LimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel2LimitsInfo.Text = "Channel2LimitsInfo";
            this.lbChannel2LimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel2LimitsInfo.WordWrap = false;
            // 
            // lbChannel3MinInfo
            // 
            this.lbChannel3MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel3MinInfo.CanGrow = false;
            this.lbChannel3MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel3MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360F, 120F);
            this.lbChannel3MinInfo.Name = "lbChannel3MinInfo";
            this.lbChannel3MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel3MinInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel3MinInfo.StylePriority.UseBorders = false;
            this.lbChannel3MinInfo.StylePriority.UseFont = false;
            this.lbChannel3MinInfo.StylePriority.UsePadding = false;
            this.lbChannel3MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel3MinInfo.Text = "Channel3MinInfo";
            this.lbChannel3MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel3MinInfo.WordWrap = false;
            // 
            // lbChannel2MinInfo
            // 
            this.lbChannel2MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel2MinInfo.CanGrow = false;
            this.lbChannel2MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel2MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360F, 90F);
            this.lbChannel2MinInfo.Name = "lbChannel2MinInfo";
            this.lbChannel2MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel2MinInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel2MinInfo.StylePriority.UseBorders = false;
            this.lbChannel2MinInfo.StylePriority.UseFont = false;
            this.lbChannel2MinInfo.StylePriority.UsePadding = false;
            this.lbChannel2MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel2MinInfo.Text = "lbChannel2MinInfo";
            this.lbChannel2MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel2MinInfo.WordWrap = false;
            // 
            // lbChannel1MaxInfo
            // 
            this.lbChannel1MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel1MaxInfo.CanGrow = false;
            this.lbChannel1MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel1MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440F, 60F);
            this.lbChannel1MaxInfo.Name = "lbChannel1MaxInfo";
            this.lbChannel1MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel1MaxInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel1MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel1MaxInfo.StylePriority.UseFont = false;
            this.lbChannel1MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel1MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel1MaxInfo.Text = "Channel1MaxInfo";
            this.lbChannel1MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel1MaxInfo.WordWrap = false;
            // 
            // lbChannel4MinInfo
            // 
            this.lbChannel4MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel4MinInfo.CanGrow = false;
            this.lbChannel4MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel4MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360F, 150F);
            this.lbChannel4MinInfo.Name = "lbChannel4MinInfo";
            this.lbChannel4MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel4MinInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel4MinInfo.StylePriority.UseBorders = false;
            this.lbChannel4MinInfo.StylePriority.UseFont = false;
            this.lbChannel4MinInfo.StylePriority.UsePadding = false;
            this.lbChannel4MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel4MinInfo.Text = "Channel4MinInfo";
            this.lbChannel4MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel4MinInfo.WordWrap = false;
            // 
            // lbChannel1MinInfo
            // 
            this.lbChannel1MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel1MinInfo.CanGrow = false;
            this.lbChannel1MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel1MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360F, 60F);
            this.lbChannel1MinInfo.Name = "lbChannel1MinInfo";
            this.lbChannel1MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel1MinInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel1MinInfo.StylePriority.UseBorders = false;
            this.lbChannel1MinInfo.StylePriority.UseFont = false;
            this.lbChannel1MinInfo.StylePriority.UsePadding = false;
            this.lbChannel1MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel1MinInfo.Text = "Channel1MinInfo";
            this.lbChannel1MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel1MinInfo.WordWrap = false;
            // 
            // lbChannel3AverageInfo
            // 
            this.lbChannel3AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel3AverageInfo.CanGrow = false;
            this.lbChannel3AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel3AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(520F, 120F);
            this.lbChannel3AverageInfo.Name = "lbChannel3AverageInfo";
            this.lbChannel3AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel3AverageInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel3AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel3AverageInfo.StylePriority.UseFont = false;
            this.lbChannel3AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel3AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel3AverageInfo.Text = "Channel3AverageInfo";
            this.lbChannel3AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel3AverageInfo.WordWrap = false;
            // 
            // lbChannel2AverageInfo
            // 
            this.lbChannel2AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel2AverageInfo.CanGrow = false;
            this.lbChannel2AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel2AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(520F, 90F);
            this.lbChannel2AverageInfo.Name = "lbChannel2AverageInfo";
            this.lbChannel2AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel2AverageInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel2AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel2AverageInfo.StylePriority.UseFont = false;
            this.lbChannel2AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel2AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel2AverageInfo.Text = "Channel2AverageInfo";
            this.lbChannel2AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel2AverageInfo.WordWrap = false;
            // 
            // lbChannel5AverageInfo
            // 
            this.lbChannel5AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel5AverageInfo.CanGrow = false;
            this.lbChannel5AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel5AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(520F, 180F);
            this.lbChannel5AverageInfo.Name = "lbChannel5AverageInfo";
            this.lbChannel5AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel5AverageInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel5AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel5AverageInfo.StylePriority.UseFont = false;
            this.lbChannel5AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel5AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel5AverageInfo.Text = "lbChannel5AverageInfo";
            this.lbChannel5AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel5AverageInfo.WordWrap = false;
            // 
            // lbChannel4AverageInfo
            // 
            this.lbChannel4AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel4AverageInfo.CanGrow = false;
            this.lbChannel4AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel4AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(520F, 150F);
            this.lbChannel4AverageInfo.Name = "lbChannel4AverageInfo";
            this.lbChannel4AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel4AverageInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel4AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel4AverageInfo.StylePriority.UseFont = false;
            this.lbChannel4AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel4AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel4AverageInfo.Text = "Channel4AverageInfo";
            this.lbChannel4AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel4AverageInfo.WordWrap = false;
            // 
            // lbChannel3MaxInfo
            // 
            this.lbChannel3MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel3MaxInfo.CanGrow = false;
            this.lbChannel3MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel3MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440F, 120F);
            this.lbChannel3MaxInfo.Name = "lbChannel3MaxInfo";
            this.lbChannel3MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel3MaxInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel3MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel3MaxInfo.StylePriority.UseFont = false;
            this.lbChannel3MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel3MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel3MaxInfo.Text = "Channel3MaxInfo";
            this.lbChannel3MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel3MaxInfo.WordWrap = false;
            // 
            // lbChannel2MaxInfo
            // 
            this.lbChannel2MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel2MaxInfo.CanGrow = false;
            this.lbChannel2MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel2MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440F, 90F);
            this.lbChannel2MaxInfo.Name = "lbChannel2MaxInfo";
            this.lbChannel2MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel2MaxInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel2MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel2MaxInfo.StylePriority.UseFont = false;
            this.lbChannel2MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel2MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel2MaxInfo.Text = "Channel2MaxInfo";
            this.lbChannel2MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel2MaxInfo.WordWrap = false;
            // 
            // lbChannel1AverageInfo
            // 
            this.lbChannel1AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel1AverageInfo.CanGrow = false;
            this.lbChannel1AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel1AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(520F, 60F);
            this.lbChannel1AverageInfo.Name = "lbChannel1AverageInfo";
            this.lbChannel1AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel1AverageInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannel1AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel1AverageInfo.StylePriority.UseFont = false;
            this.lbChannel1AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel1AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel1AverageInfo.Text = "Channel1AverageInfo";
            this.lbChannel1AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel1AverageInfo.WordWrap = false;
            // 
            // lbChannel4MaxInfo
            // 
            this.lbChannel4MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel4MaxInfo.CanGrow = false;
            this.lbChannel4MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbChannel4MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440F, 150F);
            this.lbChannel4MaxInfo.Name = "lbChannel4MaxInfo";
            this.lbChannel4MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel4MaxInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannel4MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel4MaxInfo.StylePriority.UseFont = false;
            this.lbChannel4MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel4MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel4MaxInfo.Text = "Channel4MaxInfo";
            this.lbChannel4MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel4MaxInfo.WordWrap = false;
            // 
            // lbChannel7Info
            // 
            this.lbChannel7Info.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel7Info.CanGrow = false;
            this.lbChannel7Info.LocationFloat = new DevExpress.Utils.PointFloat(230F, 240F);
            this.lbChannel7Info.Name = "lbChannel7Info";
            this.lbChannel7Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel7Info.SizeF = new System.Drawing.SizeF(130F, 30F);
            this.lbChannel7Info.StylePriority.UseBorders = false;
            this.lbChannel7Info.StylePriority.UseTextAlignment = false;
            this.lbChannel7Info.Text = "lbChannel7Info";
            this.lbChannel7Info.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel10
            // 
            this.xrLabel10.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel10.CanGrow = false;
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(0F, 210F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.xrLabel10.StylePriority.UseBorders = false;
            // 
            // xrLabel15
            // 
            this.xrLabel15.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel15.CanGrow = false;
            this.xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(0F, 240F);
            this.xrLabel15.Multiline = true;
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel15.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.xrLabel15.StylePriority.UseBorders = false;
            this.xrLabel15.Text = "\r\n";
            // 
            // lbChannel5Info
            // 
            this.lbChannel5Info.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel5Info.CanGrow = false;
            this.lbChannel5Info.LocationFloat = new DevExpress.Utils.PointFloat(230F, 180F);
            this.lbChannel5Info.Name = "lbChannel5Info";
            this.lbChannel5Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel5Info.SizeF = new System.Drawing.SizeF(130F, 30F);
            this.lbChannel5Info.StylePriority.UseBorders = false;
            this.lbChannel5Info.StylePriority.UseTextAlignment = false;
            this.lbChannel5Info.Text = "lbChannel5Info";
            this.lbChannel5Info.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel5.CanGrow = false;
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 180F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.xrLabel5.StylePriority.UseBorders = false;
            // 
            // lbChannel6Info
            // 
            this.lbChannel6Info.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel6Info.CanGrow = false;
            this.lbChannel6Info.LocationFloat = new DevExpress.Utils.PointFloat(230F, 210F);
            this.lbChannel6Info.Name = "lbChannel6Info";
            this.lbChannel6Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel6Info.SizeF = new System.Drawing.SizeF(130F, 30F);
            this.lbChannel6Info.StylePriority.UseBorders = false;
            this.lbChannel6Info.StylePriority.UseTextAlignment = false;
            this.lbChannel6Info.Text = "lbChannel6Info";
            this.lbChannel6Info.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel29
            // 
            this.xrLabel29.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel29.CanGrow = false;
            this.xrLabel29.LocationFloat = new DevExpress.Utils.PointFloat(230F, 30F);
            this.xrLabel29.Name = "xrLabel29";
            this.xrLabel29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel29.SizeF = new System.Drawing.SizeF(130F, 30F);
            this.xrLabel29.StylePriority.UseBorders = false;
            // 
            // lbChannel4Info
            // 
            this.lbChannel4Info.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel4Info.CanGrow = false;
            this.lbChannel4Info.LocationFloat = new DevExpress.Utils.PointFloat(230F, 150F);
            this.lbChannel4Info.Name = "lbChannel4Info";
            this.lbChannel4Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel4Info.SizeF = new System.Drawing.SizeF(130F, 30F);
            this.lbChannel4Info.StylePriority.UseBorders = false;
            this.lbChannel4Info.StylePriority.UseTextAlignment = false;
            this.lbChannel4Info.Text = "lbChannel4Info";
            this.lbChannel4Info.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lbChannel3Info
            // 
            this.lbChannel3Info.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel3Info.CanGrow = false;
            this.lbChannel3Info.LocationFloat = new DevExpress.Utils.PointFloat(230F, 120F);
            this.lbChannel3Info.Name = "lbChannel3Info";
            this.lbChannel3Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel3Info.SizeF = new System.Drawing.SizeF(130F, 30F);
            this.lbChannel3Info.StylePriority.UseBorders = false;
            this.lbChannel3Info.StylePriority.UseTextAlignment = false;
            this.lbChannel3Info.Text = "Channel3Info";
            this.lbChannel3Info.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lbChannel2Info
            // 
            this.lbChannel2Info.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel2Info.CanGrow = false;
            this.lbChannel2Info.LocationFloat = new DevExpress.Utils.PointFloat(230F, 90F);
            this.lbChannel2Info.Name = "lbChannel2Info";
            this.lbChannel2Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel2Info.SizeF = new System.Drawing.SizeF(130F, 30F);
            this.lbChannel2Info.StylePriority.UseBorders = false;
            this.lbChannel2Info.StylePriority.UseTextAlignment = false;
            this.lbChannel2Info.Text = "Channel2Info";
            this.lbChannel2Info.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lbDeviceSerialNumber
            // 
            this.lbDeviceSerialNumber.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbDeviceSerialNumber.CanGrow = false;
            this.lbDeviceSerialNumber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 150F);
            this.lbDeviceSerialNumber.Name = "lbDeviceSerialNumber";
            this.lbDeviceSerialNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbDeviceSerialNumber.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.lbDeviceSerialNumber.StylePriority.UseBorders = false;
            this.lbDeviceSerialNumber.Text = "DeviceSerialNumber";
            // 
            // lbChannel1Info
            // 
            this.lbChannel1Info.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel1Info.CanGrow = false;
            this.lbChannel1Info.LocationFloat = new DevExpress.Utils.PointFloat(230F, 60F);
            this.lbChannel1Info.Name = "lbChannel1Info";
            this.lbChannel1Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel1Info.SizeF = new System.Drawing.SizeF(130F, 30F);
            this.lbChannel1Info.StylePriority.UseBorders = false;
            this.lbChannel1Info.StylePriority.UseTextAlignment = false;
            this.lbChannel1Info.Text = "Channel1Info";
            this.lbChannel1Info.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lbMeasuringPoints
            // 
            this.lbMeasuringPoints.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbMeasuringPoints.CanGrow = false;
            this.lbMeasuringPoints.LocationFloat = new DevExpress.Utils.PointFloat(0F, 120F);
            this.lbMeasuringPoints.Name = "lbMeasuringPoints";
            this.lbMeasuringPoints.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbMeasuringPoints.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.lbMeasuringPoints.StylePriority.UseBorders = false;
            this.lbMeasuringPoints.Text = "MeasuringPoints";
            // 
            // lbChannelsInfo
            // 
            this.lbChannelsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannelsInfo.CanGrow = false;
            this.lbChannelsInfo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 90F);
            this.lbChannelsInfo.Name = "lbChannelsInfo";
            this.lbChannelsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannelsInfo.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.lbChannelsInfo.StylePriority.UseBorders = false;
            this.lbChannelsInfo.Text = "ChannelsInfo";
            // 
            // lbEndTime
            // 
            this.lbEndTime.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbEndTime.CanGrow = false;
            this.lbEndTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbEndTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60F);
            this.lbEndTime.Name = "lbEndTime";
            this.lbEndTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbEndTime.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.lbEndTime.StylePriority.UseBorders = false;
            this.lbEndTime.StylePriority.UseFont = false;
            this.lbEndTime.Text = "EndTime";
            // 
            // lbStartTime
            // 
            this.lbStartTime.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbStartTime.CanGrow = false;
            this.lbStartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lbStartTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 30F);
            this.lbStartTime.Multiline = true;
            this.lbStartTime.Name = "lbStartTime";
            this.lbStartTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbStartTime.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.lbStartTime.StylePriority.UseBorders = false;
            this.lbStartTime.StylePriority.UseFont = false;
            this.lbStartTime.Text = "StartTime";
            // 
            // lbDeviceName
            // 
            this.lbDeviceName.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbDeviceName.CanGrow = false;
            this.lbDeviceName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbDeviceName.Multiline = true;
            this.lbDeviceName.Name = "lbDeviceName";
            this.lbDeviceName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbDeviceName.SizeF = new System.Drawing.SizeF(425F, 30F);
            this.lbDeviceName.StylePriority.UseBorders = false;
            this.lbDeviceName.Text = "DeviceName";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbPage1,
            this.xrPageInfo2,
            this.lbDateCreated,
            this.xrLine1});
            this.PageHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.PageHeader.HeightF = 55.20833F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.PrintOn = DevExpress.XtraReports.UI.PrintOnPages.FirstPage;
            this.PageHeader.StylePriority.UseFont = false;
            // 
            // lbPage1
            // 
            this.lbPage1.CanShrink = true;
            this.lbPage1.LocationFloat = new DevExpress.Utils.PointFloat(485F, 0F);
            this.lbPage1.Name = "lbPage1";
            this.lbPage1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbPage1.SizeF = new System.Drawing.SizeF(89.99994F, 20F);
            this.lbPage1.StylePriority.UseTextAlignment = false;
            this.lbPage1.Text = "Page";
            this.lbPage1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPageInfo2
            // 
            this.xrPageInfo2.LocationFloat = new DevExpress.Utils.PointFloat(575F, 5.086263E-05F);
            this.xrPageInfo2.Name = "xrPageInfo2";
            this.xrPageInfo2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo2.SizeF = new System.Drawing.SizeF(105F, 19.99995F);
            this.xrPageInfo2.StylePriority.UseTextAlignment = false;
            this.xrPageInfo2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lbDateCreated
            // 
            this.lbDateCreated.LocationFloat = new DevExpress.Utils.PointFloat(425F, 24.99999F);
            this.lbDateCreated.Name = "lbDateCreated";
            this.lbDateCreated.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbDateCreated.SizeF = new System.Drawing.SizeF(254.9999F, 20F);
            this.lbDateCreated.StylePriority.UseTextAlignment = false;
            this.lbDateCreated.Text = "DateCreated";
            this.lbDateCreated.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLine1
            // 
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 45F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new System.Drawing.SizeF(680F, 5F);
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2});
            this.GroupHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.GroupHeader1.HeightF = 25.20828F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.RepeatEveryPage = true;
            this.GroupHeader1.StylePriority.UseFont = false;
            // 
            // xrTable2
            // 
            this.xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5.000008F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrTable2.SizeF = new System.Drawing.SizeF(650.0001F, 20F);
            this.xrTable2.StylePriority.UseBorders = false;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.headerCellID,
            this.headerCellDate,
            this.headerCellTime,
            this.headerCellChannel1,
            this.headerCellChannel2,
            this.headerCellChannel3,
            this.headerCellChannel4});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            // 
            // headerCellID
            // 
            this.headerCellID.CanGrow = false;
            this.headerCellID.Name = "headerCellID";
            this.headerCellID.StylePriority.UseTextAlignment = false;
            this.headerCellID.Text = "HeaderCellID";
            this.headerCellID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.headerCellID.Weight = 0.18461535509098717;
            // 
            // headerCellDate
            // 
            this.headerCellDate.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.headerCellDate.CanGrow = false;
            this.headerCellDate.Name = "headerCellDate";
            this.headerCellDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.headerCellDate.StylePriority.UseBorders = false;
            this.headerCellDate.StylePriority.UsePadding = false;
            this.headerCellDate.StylePriority.UseTextAlignment = false;
            this.headerCellDate.Text = "HeaderCellDate";
            this.headerCellDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.headerCellDate.Weight = 0.27692303006325375;
            this.headerCellDate.WordWrap = false;
            // 
            // headerCellTime
            // 
            this.headerCellTime.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.headerCellTime.CanGrow = false;
            this.headerCellTime.Name = "headerCellTime";
            this.headerCellTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.headerCellTime.StylePriority.UseBorders = false;
            this.headerCellTime.StylePriority.UsePadding = false;
            this.headerCellTime.StylePriority.UseTextAlignment = false;
            this.headerCellTime.Text = "HeaderCellTime";
            this.headerCellTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.headerCellTime.Weight = 0.2769230308758453;
            this.headerCellTime.WordWrap = false;
            // 
            // headerCellChannel1
            // 
            this.headerCellChannel1.CanGrow = false;
            this.headerCellChannel1.Name = "headerCellChannel1";
            this.headerCellChannel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.headerCellChannel1.StylePriority.UsePadding = false;
            this.headerCellChannel1.StylePriority.UseTextAlignment = false;
            this.headerCellChannel1.Text = "HeaderCellChannel1";
            this.headerCellChannel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.headerCellChannel1.Weight = 0.5769230975088894;
            this.headerCellChannel1.WordWrap = false;
            // 
            // headerCellChannel2
            // 
            this.headerCellChannel2.CanGrow = false;
            this.headerCellChannel2.Name = "headerCellChannel2";
            this.headerCellChannel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.headerCellChannel2.StylePriority.UsePadding = false;
            this.headerCellChannel2.StylePriority.UseTextAlignment = false;
            this.headerCellChannel2.Text = "HeaderCellChannel2";
            this.headerCellChannel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.headerCellChannel2.Weight = 0.5769229544916471;
            this.headerCellChannel2.WordWrap = false;
            // 
            // headerCellChannel3
            // 
            this.headerCellChannel3.CanShrink = true;
            this.headerCellChannel3.Name = "headerCellChannel3";
            this.headerCellChannel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.headerCellChannel3.StylePriority.UsePadding = false;
            this.headerCellChannel3.StylePriority.UseTextAlignment = false;
            this.headerCellChannel3.Text = "HeaderCellChannel3";
            this.headerCellChannel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.headerCellChannel3.Weight = 0.5538459149423174;
            this.headerCellChannel3.WordWrap = false;
            // 
            // headerCellChannel4
            // 
            this.headerCellChannel4.CanGrow = false;
            this.headerCellChannel4.Name = "headerCellChannel4";
            this.headerCellChannel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.headerCellChannel4.StylePriority.UsePadding = false;
            this.headerCellChannel4.StylePriority.UseTextAlignment = false;
            this.headerCellChannel4.Text = "HeaderCellChannel4";
            this.headerCellChannel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.headerCellChannel4.Weight = 0.55384661702706;
            this.headerCellChannel4.WordWrap = false;
            // 
            // ReportAlarm
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.GroupHeader1});
            this.Margins = new System.Drawing.Printing.Margins(100, 46, 60, 60);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.SnapGridSize = 5F;
            this.SnappingMode = DevExpress.XtraReports.UI.SnappingMode.SnapToGrid;
            this.Version = "11.1";
            this.xrTable1.EndInit();
            this.xrTable2.EndInit();
            this.EndInit();
        }
        #endregion
    }
}
