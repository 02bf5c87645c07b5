/*
 * Builds a landscape A4 DevExpress report with two parts: a header table of device data and
 * per-channel statistics, and a chart image in the detail band. A caller creates the report, may
 * set the header font, then calls CreateDataBindings with a ReportData object. That method copies
 * each string into its label, sets the logger data as data source and sets the image. It then
 * hides the rows of disabled channels 5 to 7 by moving the comments label up and shrinking the
 * header band. All positions come from InitializeComponent, and the shift assumes each channel row
 * is as tall as the serial-number label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using System.Windows.Forms;
using Obbera.Page.Reports;

namespace Obbera.Page {
    /// <summary>
    /// Report, der den Chart und alle weiteren Informationen enthält.
    /// Die Layoutdefinition erfolgt im Report Designer!
    /// </summary>
    public class ReportChart : DevExpress.XtraReports.UI.XtraReport, IObberaReport
    {
        #region MemberDeclaration
        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        /// <summary>
        /// Holds the whole table and the comments. It starts 210 high and loses one row height for
        /// each disabled channel from 5 to 7.
        /// </summary>
        private ReportHeaderBand ReportHeader;
        /// <summary>
        /// The top row at y 0 holds, side by side, the device name (0 to 550), the current date
        /// (550 to 885), this label (885 to 945) and the page number, spanning the full 1010 width.
        /// </summary>
        private XRLabel lbPage;
        private XRLabel lbActualDate;
        private XRLabel lbDeviceName;
        /// <summary>
        /// Table grid: columns start at x 0, 310, 510, 635, 760 and 885 for left text, channel
        /// info, min, max, average and limits. Rows are 20 high, with the headings at y 20 and
        /// channel n at y 20 + 20n, so channel 1 sits at 40 and channel 7 at 160.
        /// </summary>
        private XRLabel lbChannel3MinInfo;
        private XRLabel lbChannel2MinInfo;
        private XRLabel lbChannel1MinInfo;
        private XRLabel lbChannelAverageInfo;
        private XRLabel lbChannelMaxInfo;
        private XRLabel lbChannelMinInfo;
        private XRLabel lbChannel4Info;
        private XRLabel lbChannel3Info;
        private XRLabel lbChannel2Info;
        /// <summary>
        /// Sits at x 0, y 100 in the left column. Its height, about 20, is the step
        /// hideInactiveChannelRows uses to pull the comments up, so resizing this label changes how
        /// far they move.
        /// </summary>
        private XRLabel lbDeviceSerialNumber;
        private XRLabel lbChannel1Info;
        private XRLabel lbMeasuringPoints;
        private XRLabel lbChannelsInfo;
        private XRLabel lbEndTime;
        private XRLabel lbStartTime;
        /// <summary>
        /// Right-aligned page number in the last top-row cell, 945 to 1010. No code here sets its
        /// text; the report engine fills it.
        /// </summary>
        private XRPageInfo xrPageInfo1;
        private XRLabel lbChannel4AverageInfo;
        private XRLabel lbChannel3AverageInfo;
        private XRLabel lbChannel2AverageInfo;
        private XRLabel lbChannel1AverageInfo;
        private XRLabel lbChannel4MaxInfo;
        private XRLabel lbChannel3MaxInfo;
        private XRLabel lbChannel2MaxInfo;
        private XRLabel lbChannel1MaxInfo;
        private XRLabel lbChannel4MinInfo;
        /// <summary>
        /// Empty bordered cell at x 310 in the heading row, above the channel info column. No code
        /// writes to it.
        /// </summary>
        private XRLabel xrLabel29;
        /// <summary>
        /// The only control of the detail band, 1010 by about 456. StretchImage scales the bound
        /// bitmap to exactly this box, so the image's aspect ratio is not kept.
        /// </summary>
        private XRPictureBox xrChart;
        private XRLabel lbChannel7Info;
        private XRLabel lbChannel6MaxInfo;
        /// <summary>
        /// xrLabel5, xrLabel10 and xrLabel15 are the empty left-column cells at y 120, 140 and 160,
        /// in the rows of channels 5, 6 and 7. Each is hidden together with its row.
        /// </summary>
        private XRLabel xrLabel10;
        private XRLabel lbChannel7AverageInfo;
        private XRLabel lbChannel7MaxInfo;
        private XRLabel xrLabel15;
        private XRLabel lbChannel7MinInfo;
        private XRLabel lbChannel6MinInfo;
        private XRLabel lbChannel5MinInfo;
        private XRLabel lbChannel5AverageInfo;
        private XRLabel lbChannel5Info;
        private XRLabel xrLabel5;
        private XRLabel lbChannel6AverageInfo;
        private XRLabel lbChannel6Info;
        private XRLabel lbChannel5MaxInfo;
        private XRLabel lbChannel7LimitsInfo;
        private XRLabel lbChannel6LimitsInfo;
        private XRLabel lbChannel5LimitsInfo;
        private XRLabel lbChannel4LimitsInfo;
        private XRLabel lbChannel3LimitsInfo;
        private XRLabel lbChannel2LimitsInfo;
        private XRLabel lbChannel1LimitsInfo;
        private XRLabel lbChannelLimitsInfo;
        /// <summary>
        /// Starts at y 180 under the channel 7 row and spans the full 1010 width. Unlike the other
        /// header labels it does not turn CanGrow off, so multiline comments can make it taller
        /// than one row.
        /// </summary>
        private XRLabel lbComments;
        #endregion

        /// <summary>
        /// The layout and all bands are created in InitializeComponent. CreateDataBindings must be
        /// called before printing to replace the placeholder texts.
        /// </summary>
        public ReportChart()
        {
            // Creates the bands and controls with their placeholder texts and fixed coordinates.
            // The row offsets used in hideInactiveChannelRows are taken from this layout.
            InitializeComponent();
        }

        /// <summary>
        /// Erzeugen der Objekt-Datenbindungen.
        /// </summary>
        /// <param name="data">Daten für die Screendruckdatei</param>
        public void CreateDataBindings(ReportData data)
        {
            // XtraReports prints the detail band once per record of the data source. The chart
            // picture box is the only control in that band.
            this.DataSource = data.LoggerData;
            lbDeviceName.Text = data.DeviceName;
            // This is the local time when the report is built, not a logging time. Format "G"
            // follows the current culture's short date and long time pattern.
            lbActualDate.Text = System.DateTime.Now.ToString("G");
            lbPage.Text = data.Page;
            // Start and end times arrive as ready-made strings and are printed as given. Only the
            // current date above is formatted here.
            lbStartTime.Text = data.StartTime;
            lbEndTime.Text = data.EndTime;
            lbChannelsInfo.Text = data.ChannelsInfo;
            lbMeasuringPoints.Text = data.MeasuringPoints;
            lbDeviceSerialNumber.Text = data.DeviceSerialNumber;
            lbComments.Text = data.Comments;

            // Info-Zeilen             

            // Kanal 1
            lbChannel1Info.Text = data.Channel1Info;
            
            // Kanal 2
            lbChannel2Info.Text = data.Channel2Info;

            // Kanal 3
            lbChannel3Info.Text = data.Channel3Info;      
      
            // Kanal 4
            lbChannel4Info.Text = data.Channel4Info;
            
            // Kanal 5
            lbChannel5Info.Text = data.Channel5Info;
        
            // Kanal 6
            lbChannel6Info.Text = data.Channel6Info;

            // Kanal 7
            lbChannel7Info.Text = data.Channel7Info;          
       
            // Überschriften Spalten
            lbChannelMinInfo.Text = data.ChannelMinInfo;      
            // Column headings come from the data object, so the report itself holds no fixed
            // language text.
            lbChannelMaxInfo.Text = data.ChannelMaxInfo;    
            lbChannelAverageInfo.Text = data.ChannelAverageInfo;
            lbChannelLimitsInfo.Text = data.ChannelLimitsInfo;

            // Kanal 1
            lbChannel1MinInfo.Text = data.Channel1MinInfo;   
            lbChannel1MaxInfo.Text = data.Channel1MaxInfo;   
            lbChannel1AverageInfo.Text = data.Channel1AverageInfo;   
            // Cleared first so the designer's placeholder text never prints when no limit is
            // given.
            lbChannel1LimitsInfo.Text = "";   
            // Only the lower limit decides whether the limits column is filled. If it is empty,
            // the upper limit is not printed even when set. It must not be null, or Length throws.
            // Example: "10" and "50" print as "10/50".
            if (data.Channel1LimitLowerInfo.Length > 0)
                lbChannel1LimitsInfo.Text = data.Channel1LimitLowerInfo + "/" + data.Channel1LimitUpperInfo;        
                   
            // Kanal 2
            lbChannel2MinInfo.Text = data.Channel2MinInfo;
            // Channels 2 to 7 repeat the channel 1 steps exactly, so a change to the limits format
            // must be made in all seven blocks.
            lbChannel2MaxInfo.Text = data.Channel2MaxInfo;
            lbChannel2AverageInfo.Text = data.Channel2AverageInfo;           
            lbChannel2LimitsInfo.Text = "";    
            if (data.Channel2LimitLowerInfo.Length > 0)
                lbChannel2LimitsInfo.Text = data.Channel2LimitLowerInfo + "/" + data.Channel2LimitUpperInfo;             
            
            // Kanal 3
            lbChannel3MinInfo.Text = data.Channel3MinInfo;
            lbChannel3MaxInfo.Text = data.Channel3MaxInfo;
            lbChannel3AverageInfo.Text = data.Channel3AverageInfo;
            lbChannel3LimitsInfo.Text = "";
            if (data.Channel3LimitLowerInfo.Length > 0)
                lbChannel3LimitsInfo.Text = data.Channel3LimitLowerInfo + "/" + data.Channel3LimitUpperInfo;             
    
            // Kanal 4
            lbChannel4MinInfo.Text = data.Channel4MinInfo;
            lbChannel4MaxInfo.Text = data.Channel4MaxInfo;
            lbChannel4AverageInfo.Text = data.Channel4AverageInfo;
            lbChannel4LimitsInfo.Text = "";
            if (data.Channel4LimitLowerInfo.Length > 0)
                lbChannel4LimitsInfo.Text = data.Channel4LimitLowerInfo + "/" + data.Channel4LimitUpperInfo;             

            // Kanal 5
            lbChannel5MinInfo.Text = data.Channel5MinInfo;
            lbChannel5MaxInfo.Text = data.Channel5MaxInfo;
            lbChannel5AverageInfo.Text = data.Channel5AverageInfo;
            lbChannel5LimitsInfo.Text = "";
            // Channels 5 to 7 are filled even when disabled, because their labels are only hidden
            // afterwards. Their lower-limit strings must therefore also be non-null.
            if (data.Channel5LimitLowerInfo.Length > 0)
                lbChannel5LimitsInfo.Text = data.Channel5LimitLowerInfo + "/" + data.Channel5LimitUpperInfo;             

            // Kanal 6
            lbChannel6MinInfo.Text = data.Channel6MinInfo;
            lbChannel6MaxInfo.Text = data.Channel6MaxInfo;
            lbChannel6AverageInfo.Text = data.Channel6AverageInfo;
            lbChannel6LimitsInfo.Text = "";
            if (data.Channel6LimitLowerInfo.Length > 0)
                lbChannel6LimitsInfo.Text = data.Channel6LimitLowerInfo + "/" + data.Channel6LimitUpperInfo;

            // Kanal 7
            lbChannel7MinInfo.Text = data.Channel7MinInfo;
            lbChannel7MaxInfo.Text = data.Channel7MaxInfo;
            lbChannel7AverageInfo.Text = data.Channel7AverageInfo;
            lbChannel7LimitsInfo.Text = "";
            if (data.Channel7LimitLowerInfo.Length > 0)
                lbChannel7LimitsInfo.Text = data.Channel7LimitLowerInfo + "/" + data.Channel7LimitUpperInfo;
           
            // Chart-Bild binden
            if (data.Chart != null)
                xrChart.Image = data.Chart;

            // Runs last, after all texts are set. A second call on the same instance would shift
            // the comments and shrink the header again.
            hideInactiveChannelRows(data);
        }

        /// <summary>
        /// Hides the table rows of channels 5 to 7 when they are disabled and shrinks the header to
        /// match. Channels 1 to 4 are never hidden. The offsets are subtracted from the current
        /// layout each time, so this may run only once per report instance.
        /// </summary>
        private void hideInactiveChannelRows(ReportData data)
        {
            // A disabled channel hides all six cells of its row: the empty left cell plus the
            // info, min, max, average and limits cells. Rows keep their y positions; only the
            // comments and the band height change.
            if (!data.Channel5Enabled)
            {
                xrLabel5.Visible = false;
                lbChannel5Info.Visible = false;
                lbChannel5AverageInfo.Visible = false;
                lbChannel5LimitsInfo.Visible = false;
                lbChannel5MaxInfo.Visible = false;
                lbChannel5MinInfo.Visible = false;
                // Each hidden row pulls the comments up by the serial-number label's height (about
                // 20), which matches one channel row. With channels 5 to 7 all off, the comments
                // move from 180 to about 120.
                lbComments.TopF -= lbDeviceSerialNumber.HeightF;
                // The header band shrinks by the same amount so the chart follows directly under
                // the comments. With all three rows hidden, 210 becomes about 150.
                ReportHeader.HeightF -= lbDeviceSerialNumber.HeightF;
            }
            if (!data.Channel6Enabled)
            {
                xrLabel10.Visible = false;
                lbChannel6Info.Visible = false;
                lbChannel6AverageInfo.Visible = false;
                lbChannel6LimitsInfo.Visible = false;
                lbChannel6MaxInfo.Visible = false;
                lbChannel6MinInfo.Visible = false;
                // Same one-row shift as for channel 5. The move is the same no matter which of
                // channels 5 to 7 are hidden.
                lbComments.TopF -= lbDeviceSerialNumber.HeightF;
                ReportHeader.HeightF -= lbDeviceSerialNumber.HeightF;
            }
            // Checked independently of channels 5 and 6, so each disabled channel adds its own
            // shift. With only channel 7 off, the comments move from 180 to 160, right below the
            // channel 6 row.
            if (!data.Channel7Enabled)
            {
                xrLabel15.Visible = false;
                lbChannel7Info.Visible = false;
                lbChannel7AverageInfo.Visible = false;
                lbChannel7LimitsInfo.Visible = false;
                lbChannel7MaxInfo.Visible = false;
                lbChannel7MinInfo.Visible = false;
                // Same one-row shift as for channel 5.
                lbComments.TopF -= lbDeviceSerialNumber.HeightF;
                ReportHeader.HeightF -= lbDeviceSerialNumber.HeightF;
            }
        }

        /// <summary>
        /// Schrift für ReportHeader einstellen.
        /// </summary>
        /// <param name="pFont">Schrift</param>
        public void SetReportHeaderFont(Font pFont)
        {
            // Header labels that inherit the band font take this font. The limits labels set their
            // own 9-point font with UseFont off and keep it.
            ReportHeader.Font = pFont;
        }

        #region Designer
        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, when disposing is true, and
            // not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases so the base report does its own cleanup.
            base.Dispose(disposing);
        }

        #region Vom XtraReport-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lbPage = new DevExpress.XtraReports.UI.XRLabel();
            this.lbActualDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lbDeviceName = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel3MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel2MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel1MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannelAverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannelMaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannelMinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel4Info = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel3Info = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel2Info = new DevExpress.XtraReports.UI.XRLabel();
            this.lbDeviceSerialNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel1Info = new DevExpress.XtraReports.UI.XRLabel();
            this.lbMeasuringPoints = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannelsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbEndTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lbStartTime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.lbChannel4AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel3AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel2AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel1AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel4MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel3MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel2MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel1MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel4MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel29 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrChart = new DevExpress.XtraReports.UI.XRPictureBox();
            this.lbChannel7Info = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel7AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel7MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel7MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel5MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel5AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel5Info = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6Info = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel5MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel7LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel5LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel4LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel3LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel2LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel1LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannelLimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbComments = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrChart});
            this.Detail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Detail.HeightF = 456F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseFont = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 79F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 59F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lbComments,
            this.lbChannel7LimitsInfo,
            this.lbChannel6LimitsInfo,
            this.lbChannel5LimitsInfo,
            this.lbChannel4LimitsInfo,
            this.lbChannel3LimitsInfo,
            this.lbChannel2LimitsInfo,
            this.lbChannel1LimitsInfo,
            this.lbChannelLimitsInfo,
            this.lbChannel7Info,
            this.lbChannel6MaxInfo,
            this.xrLabel10,
            this.lbChannel7AverageInfo,
            this.lbChannel7MaxInfo,
            this.xrLabel15,
            this.lbChannel7MinInfo,
            this.lbChannel6MinInfo,
            this.lbChannel5MinInfo,
            this.lbChannel5AverageInfo,
            this.lbChannel5Info,
            this.xrLabel5,
            this.lbChannel6AverageInfo,
            this.lbChannel6Info,
            this.lbChannel5MaxInfo,
            this.xrLabel29,
            this.lbChannel4AverageInfo,
            this.lbChannel3AverageInfo,
            this.lbChannel2AverageInfo,
            this.lbChannel1AverageInfo,
            this.lbChannel4MaxInfo,
            this.lbChannel3MaxInfo,
            this.lbChannel2MaxInfo,
            this.lbChannel1MaxInfo,
            this.lbChannel4MinInfo,
            this.lbChannel3MinInfo,
            this.lbChannel2MinInfo,
            this.lbChannel1MinInfo,
            this.lbChannelAverageInfo,
            this.lbChannelMaxInfo,
            this.lbChannelMinInfo,
            this.lbChannel4Info,
            this.lbChannel3Info,
            this.lbChannel2Info,
            this.lbDeviceSerialNumber,
            this.lbChannel1Info,
            this.lbMeasuringPoints,
            this.lbChannelsInfo,
            this.lbEndTime,
            this.lbStartTime,
            this.lbPage,
            this.lbActualDate,
            this.lbDeviceName,
            this.xrPageInfo1});
            this.ReportHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ReportHeader.HeightF = 210F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.StylePriority.UseFont = false;
            // 
            // lbPage
            // 
            this.lbPage.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbPage.CanGrow = false;
            this.lbPage.LocationFloat = new DevExpress.Utils.PointFloat(884.9999F, 0F);
            this.lbPage.Name = "lbPage";
            this.lbPage.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbPage.SizeF = new System.Drawing.SizeF(60F, 20.00001F);
            this.lbPage.StylePriority.UseBorders = false;
            this.lbPage.Text = "Page";
            this.lbPage.WordWrap = false;
            // 
            // lbActualDate
            // 
            this.lbActualDate.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbActualDate.CanGrow = false;
            this.lbActualDate.LocationFloat = new DevExpress.Utils.PointFloat(550F, 0F);
            this.lbActualDate.Name = "lbActualDate";
            this.lbActualDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbActualDate.SizeF = new System.Drawing.SizeF(335.0001F, 20F);
            this.lbActualDate.StylePriority.UseBorders = false;
            this.lbActualDate.Text = "ActualDate";
            this.lbActualDate.WordWrap = false;
            // 
            // lbDeviceName
            // 
            this.lbDeviceName.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lbDeviceName.CanGrow = false;
            this.lbDeviceName.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.lbDeviceName.Name = "lbDeviceName";
            this.lbDeviceName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbDeviceName.SizeF = new System.Drawing.SizeF(550F, 20.00001F);
            this.lbDeviceName.StylePriority.UseBorders = false;
            this.lbDeviceName.Text = "DeviceName";
            this.lbDeviceName.WordWrap = false;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(945F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(64.99994F, 20.00001F);
            this.xrPageInfo1.StylePriority.UseBorders = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrPageInfo1.WordWrap = false;
            // 
            // xrChart
            // 
            this.xrChart.BackColor = System.Drawing.Color.Transparent;
            this.xrChart.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrChart.Name = "xrChart";
            this.xrChart.SizeF = new System.Drawing.SizeF(1010F, 456.1476F);
            this.xrChart.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.xrChart.StylePriority.UseBackColor = false;
            // 
            // lbChannel7Info
            // 
            this.lbChannel7Info.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel7Info.CanGrow = false;
            this.lbChannel7Info.LocationFloat = new DevExpress.Utils.PointFloat(310F, 160F);
            this.lbChannel7Info.Name = "lbChannel7Info";
            this.lbChannel7Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel7Info.SizeF = new System.Drawing.SizeF(200F, 19.99998F);
            this.lbChannel7Info.StylePriority.UseBorders = false;
            this.lbChannel7Info.Text = "lbChannel7Info";
            this.lbChannel7Info.WordWrap = false;
            // 
            // lbChannel6MaxInfo
            // 
            this.lbChannel6MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel6MaxInfo.CanGrow = false;
            this.lbChannel6MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(635F, 140F);
            this.lbChannel6MaxInfo.Name = "lbChannel6MaxInfo";
            this.lbChannel6MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel6MaxInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannel6MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel6MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel6MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel6MaxInfo.Text = "lbChannel6MaxInfo";
            this.lbChannel6MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel6MaxInfo.WordWrap = false;
            // 
            // xrLabel10
            // 
            this.xrLabel10.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel10.CanGrow = false;
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(0F, 140F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(310F, 20F);
            this.xrLabel10.StylePriority.UseBorders = false;
            // 
            // lbChannel7AverageInfo
            // 
            this.lbChannel7AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel7AverageInfo.CanGrow = false;
            this.lbChannel7AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(760F, 160F);
            this.lbChannel7AverageInfo.Name = "lbChannel7AverageInfo";
            this.lbChannel7AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel7AverageInfo.SizeF = new System.Drawing.SizeF(124.9999F, 20F);
            this.lbChannel7AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel7AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel7AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel7AverageInfo.Text = "lbChannel7AverageInfo";
            this.lbChannel7AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel7AverageInfo.WordWrap = false;
            // 
            // lbChannel7MaxInfo
            // 
            this.lbChannel7MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel7MaxInfo.CanGrow = false;
            this.lbChannel7MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(635F, 160F);
            this.lbChannel7MaxInfo.Name = "lbChannel7MaxInfo";
            this.lbChannel7MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel7MaxInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannel7MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel7MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel7MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel7MaxInfo.Text = "lbChannel7MaxInfo";
            this.lbChannel7MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel7MaxInfo.WordWrap = false;
            // 
            // xrLabel15
            // 
            this.xrLabel15.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel15.CanGrow = false;
            this.xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(0F, 160F);
            this.xrLabel15.Multiline = true;
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel15.SizeF = new System.Drawing.SizeF(310F, 20F);
            this.xrLabel15.StylePriority.UseBorders = false;
            this.xrLabel15.Text = "\r\n";
            // 
            // lbChannel7MinInfo
            // 
            this.lbChannel7MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel7MinInfo.CanGrow = false;
            this.lbChannel7MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(510F, 160F);
            this.lbChannel7MinInfo.Name = "lbChannel7MinInfo";
            this.lbChannel7MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel7MinInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannel7MinInfo.StylePriority.UseBorders = false;
            this.lbChannel7MinInfo.StylePriority.UsePadding = false;
            this.lbChannel7MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel7MinInfo.Text = "lbChannel7MinInfo";
            this.lbChannel7MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel7MinInfo.WordWrap = false;
            // 
            // lbChannel6MinInfo
            // 
            this.lbChannel6MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel6MinInfo.CanGrow = false;
            this.lbChannel6MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(510F, 140F);
            this.lbChannel6MinInfo.Name = "lbChannel6MinInfo";
            this.lbChannel6MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel6MinInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannel6MinInfo.StylePriority.UseBorders = false;
            this.lbChannel6MinInfo.StylePriority.UsePadding = false;
            this.lbChannel6MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel6MinInfo.Text = "lbChannel6MinInfo";
            this.lbChannel6MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel6MinInfo.WordWrap = false;
            // 
            // lbChannel5MinInfo
            // 
            this.lbChannel5MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel5MinInfo.CanGrow = false;
            this.lbChannel5MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(510F, 120F);
            this.lbChannel5MinInfo.Name = "lbChannel5MinInfo";
            this.lbChannel5MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel5MinInfo.SizeF = new System.Drawing.SizeF(125F, 20.00001F);
            this.lbChannel5MinInfo.StylePriority.UseBorders = false;
            this.lbChannel5MinInfo.StylePriority.UsePadding = false;
            this.lbChannel5MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel5MinInfo.Text = "lbChannel5MinInfo";
            this.lbChannel5MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel5MinInfo.WordWrap = false;
            // 
            // lbChannel5AverageInfo
            // 
            this.lbChannel5AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel5AverageInfo.CanGrow = false;
            this.lbChannel5AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(760F, 120F);
            this.lbChannel5AverageInfo.Name = "lbChannel5AverageInfo";
            this.lbChannel5AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel5AverageInfo.SizeF = new System.Drawing.SizeF(124.9999F, 20.00001F);
            this.lbChannel5AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel5AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel5AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel5AverageInfo.Text = "lbChannel5AverageInfo";
            this.lbChannel5AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel5AverageInfo.WordWrap = false;
            // 
            // lbChannel5Info
            // 
            this.lbChannel5Info.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel5Info.CanGrow = false;
            this.lbChannel5Info.LocationFloat = new DevExpress.Utils.PointFloat(310F, 120F);
            this.lbChannel5Info.Name = "lbChannel5Info";
            this.lbChannel5Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel5Info.SizeF = new System.Drawing.SizeF(200F, 20.00002F);
            this.lbChannel5Info.StylePriority.UseBorders = false;
            this.lbChannel5Info.Text = "lbChannel5Info";
            this.lbChannel5Info.WordWrap = false;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel5.CanGrow = false;
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 120F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(310F, 20.00002F);
            this.xrLabel5.StylePriority.UseBorders = false;
            // 
            // lbChannel6AverageInfo
            // 
            this.lbChannel6AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel6AverageInfo.CanGrow = false;
            this.lbChannel6AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(760F, 140F);
            this.lbChannel6AverageInfo.Name = "lbChannel6AverageInfo";
            this.lbChannel6AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel6AverageInfo.SizeF = new System.Drawing.SizeF(124.9999F, 20F);
            this.lbChannel6AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel6AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel6AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel6AverageInfo.Text = "lbChannel6AverageInfo";
            this.lbChannel6AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel6AverageInfo.WordWrap = false;
            // 
            // lbChannel6Info
            // 
            this.lbChannel6Info.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel6Info.CanGrow = false;
            this.lbChannel6Info.LocationFloat = new DevExpress.Utils.PointFloat(310F, 140F);
            this.lbChannel6Info.Name = "lbChannel6Info";
            this.lbChannel6Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel6Info.SizeF = new System.Drawing.SizeF(200F, 20F);
            this.lbChannel6Info.StylePriority.UseBorders = false;
            this.lbChannel6Info.Text = "lbChannel6Info";
            this.lbChannel6Info.WordWrap = false;
            // 
            // lbChannel5MaxInfo
            // 
            this.lbChannel5MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel5MaxInfo.CanGrow = false;
            this.lbChannel5MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(635F, 120F);
            this.lbChannel5MaxInfo.Name = "lbChannel5MaxInfo";
            this.lbChannel5MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel5MaxInfo.SizeF = new System.Drawing.SizeF(125F, 20.00001F);
            this.lbChannel5MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel5MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel5MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel5MaxInfo.Text = "lbChannel5MaxInfo";
            this.lbChannel5MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel5MaxInfo.WordWrap = false;
            // 
            // xrLabel29
            // 
            this.xrLabel29.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrLabel29.CanGrow = false;
            this.xrLabel29.LocationFloat = new DevExpress.Utils.PointFloat(310F, 20.00001F);
            this.xrLabel29.Name = "xrLabel29";
            this.xrLabel29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel29.SizeF = new System.Drawing.SizeF(200F, 20.00001F);
            this.xrLabel29.StylePriority.UseBorders = false;
            // 
            // lbChannel4AverageInfo
            // 
            this.lbChannel4AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel4AverageInfo.CanGrow = false;
            this.lbChannel4AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(760F, 100F);
            this.lbChannel4AverageInfo.Name = "lbChannel4AverageInfo";
            this.lbChannel4AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel4AverageInfo.SizeF = new System.Drawing.SizeF(124.9999F, 19.99999F);
            this.lbChannel4AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel4AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel4AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel4AverageInfo.Text = "Channel4AverageInfo";
            this.lbChannel4AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel4AverageInfo.WordWrap = false;
            // 
            // lbChannel3AverageInfo
            // 
            this.lbChannel3AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel3AverageInfo.CanGrow = false;
            this.lbChannel3AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(760F, 79.99996F);
            this.lbChannel3AverageInfo.Name = "lbChannel3AverageInfo";
            this.lbChannel3AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel3AverageInfo.SizeF = new System.Drawing.SizeF(124.9999F, 20F);
            this.lbChannel3AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel3AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel3AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel3AverageInfo.Text = "Channel3AverageInfo";
            this.lbChannel3AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel3AverageInfo.WordWrap = false;
            // 
            // lbChannel2AverageInfo
            // 
            this.lbChannel2AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel2AverageInfo.CanGrow = false;
            this.lbChannel2AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(760F, 60F);
            this.lbChannel2AverageInfo.Name = "lbChannel2AverageInfo";
            this.lbChannel2AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel2AverageInfo.SizeF = new System.Drawing.SizeF(124.9999F, 20F);
            this.lbChannel2AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel2AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel2AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel2AverageInfo.Text = "Channel2AverageInfo";
            this.lbChannel2AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel2AverageInfo.WordWrap = false;
            // 
            // lbChannel1AverageInfo
            // 
            this.lbChannel1AverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel1AverageInfo.CanGrow = false;
            this.lbChannel1AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(760F, 40F);
            this.lbChannel1AverageInfo.Name = "lbChannel1AverageInfo";
            this.lbChannel1AverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel1AverageInfo.SizeF = new System.Drawing.SizeF(124.9999F, 20F);
            this.lbChannel1AverageInfo.StylePriority.UseBorders = false;
            this.lbChannel1AverageInfo.StylePriority.UsePadding = false;
            this.lbChannel1AverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel1AverageInfo.Text = "Channel1AverageInfo";
            this.lbChannel1AverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel1AverageInfo.WordWrap = false;
            // 
            // lbChannel4MaxInfo
            // 
            this.lbChannel4MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel4MaxInfo.CanGrow = false;
            this.lbChannel4MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(635F, 100F);
            this.lbChannel4MaxInfo.Name = "lbChannel4MaxInfo";
            this.lbChannel4MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel4MaxInfo.SizeF = new System.Drawing.SizeF(125F, 19.99999F);
            this.lbChannel4MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel4MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel4MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel4MaxInfo.Text = "Channel4MaxInfo";
            this.lbChannel4MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel4MaxInfo.WordWrap = false;
            // 
            // lbChannel3MaxInfo
            // 
            this.lbChannel3MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel3MaxInfo.CanGrow = false;
            this.lbChannel3MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(635F, 79.99996F);
            this.lbChannel3MaxInfo.Name = "lbChannel3MaxInfo";
            this.lbChannel3MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel3MaxInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannel3MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel3MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel3MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel3MaxInfo.Text = "Channel3MaxInfo";
            this.lbChannel3MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel3MaxInfo.WordWrap = false;
            // 
            // lbChannel2MaxInfo
            // 
            this.lbChannel2MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel2MaxInfo.CanGrow = false;
            this.lbChannel2MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(635F, 60F);
            this.lbChannel2MaxInfo.Name = "lbChannel2MaxInfo";
            this.lbChannel2MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel2MaxInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannel2MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel2MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel2MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel2MaxInfo.Text = "Channel2MaxInfo";
            this.lbChannel2MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel2MaxInfo.WordWrap = false;
            // 
            // lbChannel1MaxInfo
            // 
            this.lbChannel1MaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel1MaxInfo.CanGrow = false;
            this.lbChannel1MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(635F, 40F);
            this.lbChannel1MaxInfo.Name = "lbChannel1MaxInfo";
            this.lbChannel1MaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel1MaxInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannel1MaxInfo.StylePriority.UseBorders = false;
            this.lbChannel1MaxInfo.StylePriority.UsePadding = false;
            this.lbChannel1MaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel1MaxInfo.Text = "Channel1MaxInfo";
            this.lbChannel1MaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel1MaxInfo.WordWrap = false;
            // 
            // lbChannel4MinInfo
            // 
            this.lbChannel4MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel4MinInfo.CanGrow = false;
            this.lbChannel4MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(510F, 100F);
            this.lbChannel4MinInfo.Name = "lbChannel4MinInfo";
            this.lbChannel4MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel4MinInfo.SizeF = new System.Drawing.SizeF(125F, 19.99999F);
            this.lbChannel4MinInfo.StylePriority.UseBorders = false;
            this.lbChannel4MinInfo.StylePriority.UsePadding = false;
            this.lbChannel4MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel4MinInfo.Text = "Channel4MinInfo";
            this.lbChannel4MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel4MinInfo.WordWrap = false;
            // 
            // lbChannel3MinInfo
            // 
            this.lbChannel3MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel3MinInfo.CanGrow = false;
            this.lbChannel3MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(510F, 79.99996F);
            this.lbChannel3MinInfo.Name = "lbChannel3MinInfo";
            this.lbChannel3MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel3MinInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannel3MinInfo.StylePriority.UseBorders = false;
            this.lbChannel3MinInfo.StylePriority.UsePadding = false;
            this.lbChannel3MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel3MinInfo.Text = "Channel3MinInfo";
            this.lbChannel3MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel3MinInfo.WordWrap = false;
            // 
            // lbChannel2MinInfo
            // 
            this.lbChannel2MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel2MinInfo.CanGrow = false;
            this.lbChannel2MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(510F, 60F);
            this.lbChannel2MinInfo.Name = "lbChannel2MinInfo";
            this.lbChannel2MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel2MinInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannel2MinInfo.StylePriority.UseBorders = false;
            this.lbChannel2MinInfo.StylePriority.UsePadding = false;
            this.lbChannel2MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel2MinInfo.Text = "lbChannel2MinInfo";
            this.lbChannel2MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel2MinInfo.WordWrap = false;
            // 
            // lbChannel1MinInfo
            // 
            this.lbChannel1MinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel1MinInfo.CanGrow = false;
            this.lbChannel1MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(510F, 40F);
            this.lbChannel1MinInfo.Name = "lbChannel1MinInfo";
            this.lbChannel1MinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel1MinInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannel1MinInfo.StylePriority.UseBorders = false;
            this.lbChannel1MinInfo.StylePriority.UsePadding = false;
            this.lbChannel1MinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel1MinInfo.Text = "Channel1MinInfo";
            this.lbChannel1MinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.lbChannel1MinInfo.WordWrap = false;
            // 
            // lbChannelAverageInfo
            // 
            this.lbChannelAverageInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannelAverageInfo.CanGrow = false;
            this.lbChannelAverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(760F, 20F);
            this.lbChannelAverageInfo.Name = "lbChannelAverageInfo";
            this.lbChannelAverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannelAverageInfo.SizeF = new System.Drawing.SizeF(124.9999F, 20F);
            this.lbChannelAverageInfo.StylePriority.UseBorders = false;
            this.lbChannelAverageInfo.StylePriority.UsePadding = false;
            this.lbChannelAverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannelAverageInfo.Text = "ChannelAverageInfo";
            this.lbChannelAverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannelAverageInfo.WordWrap = false;
            // 
            // lbChannelMaxInfo
            // 
            this.lbChannelMaxInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannelMaxInfo.CanGrow = false;
            this.lbChannelMaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(635F, 20F);
            this.lbChannelMaxInfo.Name = "lbChannelMaxInfo";
            this.lbChannelMaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannelMaxInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannelMaxInfo.StylePriority.UseBorders = false;
            this.lbChannelMaxInfo.StylePriority.UsePadding = false;
            this.lbChannelMaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannelMaxInfo.Text = "ChannelMaxInfo";
            this.lbChannelMaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannelMaxInfo.WordWrap = false;
            // 
            // lbChannelMinInfo
            // 
            this.lbChannelMinInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannelMinInfo.CanGrow = false;
            this.lbChannelMinInfo.LocationFloat = new DevExpress.Utils.PointFloat(510F, 20F);
            this.lbChannelMinInfo.Name = "lbChannelMinInfo";
            this.lbChannelMinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannelMinInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannelMinInfo.StylePriority.UseBorders = false;
            this.lbChannelMinInfo.StylePriority.UsePadding = false;
            this.lbChannelMinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannelMinInfo.Text = "ChannelMinInfo";
            this.lbChannelMinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannelMinInfo.WordWrap = false;
            // 
            // lbChannel4Info
            // 
            this.lbChannel4Info.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel4Info.CanGrow = false;
            this.lbChannel4Info.LocationFloat = new DevExpress.Utils.PointFloat(310F, 100F);
            this.lbChannel4Info.Name = "lbChannel4Info";
            this.lbChannel4Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel4Info.SizeF = new System.Drawing.SizeF(200F, 19.99998F);
            this.lbChannel4Info.StylePriority.UseBorders = false;
            this.lbChannel4Info.Text = "lbChannel4Info";
            this.lbChannel4Info.WordWrap = false;
            // 
            // lbChannel3Info
            // 
            this.lbChannel3Info.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel3Info.CanGrow = false;
            this.lbChannel3Info.LocationFloat = new DevExpress.Utils.PointFloat(310F, 79.99998F);
            this.lbChannel3Info.Name = "lbChannel3Info";
            this.lbChannel3Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel3Info.SizeF = new System.Drawing.SizeF(200F, 20.00002F);
            this.lbChannel3Info.StylePriority.UseBorders = false;
            this.lbChannel3Info.Text = "Channel3Info";
            this.lbChannel3Info.WordWrap = false;
            // 
            // lbChannel2Info
            // 
            this.lbChannel2Info.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel2Info.CanGrow = false;
            this.lbChannel2Info.LocationFloat = new DevExpress.Utils.PointFloat(310F, 60.00001F);
            this.lbChannel2Info.Name = "lbChannel2Info";
            this.lbChannel2Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel2Info.SizeF = new System.Drawing.SizeF(200F, 20.00001F);
            this.lbChannel2Info.StylePriority.UseBorders = false;
            this.lbChannel2Info.Text = "Channel2Info";
            this.lbChannel2Info.WordWrap = false;
            // 
            // lbDeviceSerialNumber
            // 
            this.lbDeviceSerialNumber.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbDeviceSerialNumber.CanGrow = false;
            this.lbDeviceSerialNumber.LocationFloat = new DevExpress.Utils.PointFloat(0F, 100F);
            this.lbDeviceSerialNumber.Name = "lbDeviceSerialNumber";
            this.lbDeviceSerialNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbDeviceSerialNumber.SizeF = new System.Drawing.SizeF(310F, 19.99999F);
            this.lbDeviceSerialNumber.StylePriority.UseBorders = false;
            this.lbDeviceSerialNumber.Text = "DeviceSerialNumber";
            // 
            // lbChannel1Info
            // 
            this.lbChannel1Info.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel1Info.CanGrow = false;
            this.lbChannel1Info.LocationFloat = new DevExpress.Utils.PointFloat(310F, 39.99999F);
            this.lbChannel1Info.Name = "lbChannel1Info";
            this.lbChannel1Info.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannel1Info.SizeF = new System.Drawing.SizeF(200F, 19.99998F);
            this.lbChannel1Info.StylePriority.UseBorders = false;
            this.lbChannel1Info.Text = "Channel1Info";
            this.lbChannel1Info.WordWrap = false;
            // 
            // lbMeasuringPoints
            // 
            this.lbMeasuringPoints.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbMeasuringPoints.CanGrow = false;
            this.lbMeasuringPoints.LocationFloat = new DevExpress.Utils.PointFloat(0F, 79.99996F);
            this.lbMeasuringPoints.Name = "lbMeasuringPoints";
            this.lbMeasuringPoints.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbMeasuringPoints.SizeF = new System.Drawing.SizeF(310F, 20F);
            this.lbMeasuringPoints.StylePriority.UseBorders = false;
            this.lbMeasuringPoints.Text = "MeasuringPoints";
            this.lbMeasuringPoints.WordWrap = false;
            // 
            // lbChannelsInfo
            // 
            this.lbChannelsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannelsInfo.CanGrow = false;
            this.lbChannelsInfo.LocationFloat = new DevExpress.Utils.PointFloat(0F, 60F);
            this.lbChannelsInfo.Name = "lbChannelsInfo";
            this.lbChannelsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannelsInfo.SizeF = new System.Drawing.SizeF(310F, 20F);
            this.lbChannelsInfo.StylePriority.UseBorders = false;
            this.lbChannelsInfo.Text = "ChannelsInfo";
            this.lbChannelsInfo.WordWrap = false;
            // 
            // lbEndTime
            // 
            this.lbEndTime.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbEndTime.CanGrow = false;
            this.lbEndTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 40F);
            this.lbEndTime.Name = "lbEndTime";
            this.lbEndTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbEndTime.SizeF = new System.Drawing.SizeF(310F, 20F);
            this.lbEndTime.StylePriority.UseBorders = false;
            this.lbEndTime.Text = "EndTime";
            this.lbEndTime.WordWrap = false;
            // 
            // lbStartTime
            // 
            this.lbStartTime.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbStartTime.CanGrow = false;
            this.lbStartTime.LocationFloat = new DevExpress.Utils.PointFloat(0F, 20F);
            this.lbStartTime.Multiline = true;
            this.lbStartTime.Name = "lbStartTime";
            this.lbStartTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbStartTime.SizeF = new System.Drawing.SizeF(310F, 20F);
            this.lbStartTime.StylePriority.UseBorders = false;
            this.lbStartTime.Text = "StartTime";
            this.lbStartTime.WordWrap = false;
            // 
            // lbChannel7LimitsInfo
            // 
            this.lbChannel7LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel7LimitsInfo.CanGrow = false;
            this.lbChannel7LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel7LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(884.9999F, 160F);
            this.lbChannel7LimitsInfo.Name = "lbChannel7LimitsInfo";
            this.lbChannel7LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel7LimitsInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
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
            this.lbChannel6LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel6LimitsInfo.CanGrow = false;
            this.lbChannel6LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel6LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(884.9999F, 140F);
            this.lbChannel6LimitsInfo.Name = "lbChannel6LimitsInfo";
            this.lbChannel6LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel6LimitsInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannel6LimitsInfo.StylePriority.UseBorders = false;
            this.lbChannel6LimitsInfo.StylePriority.UseFont = false;
            this.lbChannel6LimitsInfo.StylePriority.UsePadding = false;
            this.lbChannel6LimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel6LimitsInfo.Text = "lbChannel6LimitsInfo";
            this.lbChannel6LimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel6LimitsInfo.WordWrap = false;
            // 
            // lbChannel5LimitsInfo
            // 
            this.lbChannel5LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel5LimitsInfo.CanGrow = false;
            this.lbChannel5LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel5LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(884.9999F, 120F);
            this.lbChannel5LimitsInfo.Name = "lbChannel5LimitsInfo";
            this.lbChannel5LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel5LimitsInfo.SizeF = new System.Drawing.SizeF(125F, 20.00001F);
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
            this.lbChannel4LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel4LimitsInfo.CanGrow = false;
            this.lbChannel4LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel4LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(884.9999F, 100F);
            this.lbChannel4LimitsInfo.Name = "lbChannel4LimitsInfo";
            this.lbChannel4LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel4LimitsInfo.SizeF = new System.Drawing.SizeF(125F, 19.99999F);
            this.lbChannel4LimitsInfo.StylePriority.UseBorders = false;
            this.lbChannel4LimitsInfo.StylePriority.UseFont = false;
            this.lbChannel4LimitsInfo.StylePriority.UsePadding = false;
            this.lbChannel4LimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel4LimitsInfo.Text = "Channel4LimitsInfo";
            this.lbChannel4LimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel4LimitsInfo.WordWrap = false;
            // 
            // lbChannel3LimitsInfo
            // 
            this.lbChannel3LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel3LimitsInfo.CanGrow = false;
            this.lbChannel3LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel3LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(884.9999F, 80F);
            this.lbChannel3LimitsInfo.Name = "lbChannel3LimitsInfo";
            this.lbChannel3LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel3LimitsInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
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
            this.lbChannel2LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel2LimitsInfo.CanGrow = false;
            this.lbChannel2LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel2LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(884.9999F, 60F);
            this.lbChannel2LimitsInfo.Name = "lbChannel2LimitsInfo";
            this.lbChannel2LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel2LimitsInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannel2LimitsInfo.StylePriority.UseBorders = false;
            this.lbChannel2LimitsInfo.StylePriority.UseFont = false;
            this.lbChannel2LimitsInfo.StylePriority.UsePadding = false;
            this.lbChannel2LimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel2LimitsInfo.Text = "Channel2LimitsInfo";
            this.lbChannel2LimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel2LimitsInfo.WordWrap = false;
            // 
            // lbChannel1LimitsInfo
            // 
            this.lbChannel1LimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannel1LimitsInfo.CanGrow = false;
            this.lbChannel1LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel1LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(884.9999F, 40F);
            this.lbChannel1LimitsInfo.Name = "lbChannel1LimitsInfo";
            this.lbChannel1LimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannel1LimitsInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannel1LimitsInfo.StylePriority.UseBorders = false;
            this.lbChannel1LimitsInfo.StylePriority.UseFont = false;
            this.lbChannel1LimitsInfo.StylePriority.UsePadding = false;
            this.lbChannel1LimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannel1LimitsInfo.Text = "Channel1LimitsInfo";
            this.lbChannel1LimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannel1LimitsInfo.WordWrap = false;
            // 
            // lbChannelLimitsInfo
            // 
            this.lbChannelLimitsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannelLimitsInfo.CanGrow = false;
            this.lbChannelLimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(884.9999F, 20F);
            this.lbChannelLimitsInfo.Name = "lbChannelLimitsInfo";
            this.lbChannelLimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 5, 0, 0, 100F);
            this.lbChannelLimitsInfo.SizeF = new System.Drawing.SizeF(125F, 20F);
            this.lbChannelLimitsInfo.StylePriority.UseBorders = false;
            this.lbChannelLimitsInfo.StylePriority.UseFont = false;
            this.lbChannelLimitsInfo.StylePriority.UsePadding = false;
            this.lbChannelLimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannelLimitsInfo.Text = "ChannelLimitsInfo";
            this.lbChannelLimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lbChannelLimitsInfo.WordWrap = false;
            // 
            // lbComments
            // 
            this.lbComments.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbComments.LocationFloat = new DevExpress.Utils.PointFloat(0F, 180F);
            this.lbComments.Multiline = true;
            this.lbComments.Name = "lbComments";
            this.lbComments.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbComments.SizeF = new System.Drawing.SizeF(1010F, 20.00002F);
            this.lbComments.StylePriority.UseBorders = false;
            this.lbComments.Text = "\r\n";
            // 
            // ReportChart
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(79, 79, 79, 59);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.SnapGridSize = 5F;
            this.SnappingMode = DevExpress.XtraReports.UI.SnappingMode.SnapToGrid;
            this.Version = "11.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion        
        #endregion

    }
}
