namespace Obbera.Page.Reports
{
  public partial class ReportTableAndChart : DevExpress.XtraReports.UI.XtraReport, IObberaReport
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellID = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChannel1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChannel2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChannel3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChannel4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrChart = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPageBreak = new DevExpress.XtraReports.UI.XRPageBreak();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lbChannel4MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel7AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel1MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel2MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel1MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel7MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel4LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel5MaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel5MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel7MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6AverageInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel5LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.lbChannelLimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel3LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbComments = new DevExpress.XtraReports.UI.XRLabel();
            this.lbPage = new DevExpress.XtraReports.UI.XRLabel();
            this.lbActualDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel2LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel3MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannelMaxInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannelMinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel7LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel1LimitsInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannel6MinInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.lbChannelAverageInfo = new DevExpress.XtraReports.UI.XRLabel();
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
            this.xrPageInfo3 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.lbDateCreated = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.headerCellID = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCellDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCellTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCellChannel1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCellChannel2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCellChannel3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.headerCellChannel4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.Detail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Detail.HeightF = 15F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseFont = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable1
            // 
            this.xrTable1.BorderColor = System.Drawing.SystemColors.GrayText;
            this.xrTable1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.SizeF = new System.Drawing.SizeF(620F, 15F);
            this.xrTable1.StylePriority.UseBorderColor = false;
            this.xrTable1.StylePriority.UseBorders = false;
            this.xrTable1.StylePriority.UseFont = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellID,
            this.cellDate,
            this.cellTime,
            this.cellChannel1,
            this.cellChannel2,
            this.cellChannel3,
            this.cellChannel4});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // cellID
            // 
            this.cellID.CanGrow = false;
            this.cellID.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellID.Name = "cellID";
            this.cellID.StylePriority.UseFont = false;
            this.cellID.Text = "CellID";
            this.cellID.Weight = 0.12639050671312341D;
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
            this.cellDate.Weight = 0.18958575951702065D;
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
            this.cellTime.Weight = 0.18958575865357066D;
            this.cellTime.WordWrap = false;
            // 
            // cellChannel1
            // 
            this.cellChannel1.CanGrow = false;
            this.cellChannel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellChannel1.Name = "cellChannel1";
            this.cellChannel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellChannel1.StylePriority.UseFont = false;
            this.cellChannel1.StylePriority.UsePadding = false;
            this.cellChannel1.StylePriority.UseTextAlignment = false;
            this.cellChannel1.Text = "CellChannel1";
            this.cellChannel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellChannel1.Weight = 0.394970414730691D;
            this.cellChannel1.WordWrap = false;
            // 
            // cellChannel2
            // 
            this.cellChannel2.CanGrow = false;
            this.cellChannel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellChannel2.Name = "cellChannel2";
            this.cellChannel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellChannel2.StylePriority.UseFont = false;
            this.cellChannel2.StylePriority.UsePadding = false;
            this.cellChannel2.StylePriority.UseTextAlignment = false;
            this.cellChannel2.Text = "CellChannel2";
            this.cellChannel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellChannel2.Weight = 0.3949703312332173D;
            this.cellChannel2.WordWrap = false;
            // 
            // cellChannel3
            // 
            this.cellChannel3.CanGrow = false;
            this.cellChannel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellChannel3.Name = "cellChannel3";
            this.cellChannel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellChannel3.StylePriority.UseBorderColor = false;
            this.cellChannel3.StylePriority.UseFont = false;
            this.cellChannel3.StylePriority.UsePadding = false;
            this.cellChannel3.StylePriority.UseTextAlignment = false;
            this.cellChannel3.Text = "CellChannel3";
            this.cellChannel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellChannel3.Weight = 0.37917141311358804D;
            this.cellChannel3.WordWrap = false;
            // 
            // cellChannel4
            // 
            this.cellChannel4.CanGrow = false;
            this.cellChannel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.cellChannel4.Name = "cellChannel4";
            this.cellChannel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellChannel4.StylePriority.UseFont = false;
            this.cellChannel4.StylePriority.UsePadding = false;
            this.cellChannel4.StylePriority.UseTextAlignment = false;
            this.cellChannel4.Text = "CellChannel4";
            this.cellChannel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellChannel4.Weight = 0.3791719178786609D;
            this.cellChannel4.WordWrap = false;
            // 
            // xrChart
            // 
            this.xrChart.BackColor = System.Drawing.Color.Transparent;
            this.xrChart.LocationFloat = new DevExpress.Utils.PointFloat(0F, 332.985F);
            this.xrChart.Name = "xrChart";
            this.xrChart.SizeF = new System.Drawing.SizeF(675.0001F, 300.7733F);
            this.xrChart.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            this.xrChart.StylePriority.UseBackColor = false;
            // 
            // xrPageBreak
            // 
            this.xrPageBreak.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPageBreak.Name = "xrPageBreak";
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
            this.lbChannel4MinInfo,
            this.lbChannel7AverageInfo,
            this.lbChannel6MaxInfo,
            this.lbChannel1MinInfo,
            this.lbChannel2MinInfo,
            this.lbChannel1MaxInfo,
            this.lbChannel7MaxInfo,
            this.lbChannel4LimitsInfo,
            this.lbChannel5MaxInfo,
            this.lbChannel5MinInfo,
            this.lbChannel7MinInfo,
            this.lbChannel6AverageInfo,
            this.lbChannel5LimitsInfo,
            this.xrPageInfo1,
            this.lbChannelLimitsInfo,
            this.lbChannel3LimitsInfo,
            this.lbComments,
            this.lbPage,
            this.lbActualDate,
            this.lbChannel2LimitsInfo,
            this.lbChannel3MinInfo,
            this.lbChannelMaxInfo,
            this.lbChannelMinInfo,
            this.lbChannel7LimitsInfo,
            this.lbChannel6LimitsInfo,
            this.lbChannel1LimitsInfo,
            this.lbChannel6MinInfo,
            this.lbChannelAverageInfo,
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
            this.lbDeviceName,
            this.xrChart});
            this.ReportHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ReportHeader.HeightF = 633.7583F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.StylePriority.UseFont = false;
            // 
            // lbChannel4MinInfo
            // 
            this.lbChannel4MinInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel4MinInfo.CanGrow = false;
            this.lbChannel4MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // lbChannel7AverageInfo
            // 
            this.lbChannel7AverageInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel7AverageInfo.CanGrow = false;
            this.lbChannel7AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel7AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(519.9995F, 240F);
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
            this.lbChannel6MaxInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel6MaxInfo.CanGrow = false;
            this.lbChannel6MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel6MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440.0001F, 210F);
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
            // lbChannel1MinInfo
            // 
            this.lbChannel1MinInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel1MinInfo.CanGrow = false;
            this.lbChannel1MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel1MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360.0001F, 60.00001F);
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
            // lbChannel2MinInfo
            // 
            this.lbChannel2MinInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel2MinInfo.CanGrow = false;
            this.lbChannel2MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel2MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360.0001F, 90.00002F);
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
            this.lbChannel1MaxInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel1MaxInfo.CanGrow = false;
            this.lbChannel1MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel1MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440.0001F, 60.00001F);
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
            this.lbChannel1MaxInfo.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lbChannel1MaxInfo_BeforePrint);
            // 
            // lbChannel7MaxInfo
            // 
            this.lbChannel7MaxInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel7MaxInfo.CanGrow = false;
            this.lbChannel7MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel7MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(439.9996F, 240F);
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
            // lbChannel4LimitsInfo
            // 
            this.lbChannel4LimitsInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel4LimitsInfo.CanGrow = false;
            this.lbChannel4LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel4LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600.0001F, 150F);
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
            // lbChannel5MaxInfo
            // 
            this.lbChannel5MaxInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel5MaxInfo.CanGrow = false;
            this.lbChannel5MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel5MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(439.9999F, 180F);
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
            this.lbChannel5MinInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel5MinInfo.CanGrow = false;
            this.lbChannel5MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel5MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360.0001F, 180F);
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
            // lbChannel7MinInfo
            // 
            this.lbChannel7MinInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel7MinInfo.CanGrow = false;
            this.lbChannel7MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel7MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360.0001F, 240F);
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
            // lbChannel6AverageInfo
            // 
            this.lbChannel6AverageInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel6AverageInfo.CanGrow = false;
            this.lbChannel6AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel6AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(519.9996F, 210F);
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
            this.lbChannel5LimitsInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel5LimitsInfo.CanGrow = false;
            this.lbChannel5LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel5LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(599.9998F, 180F);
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
            // xrPageInfo1
            // 
            this.xrPageInfo1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrPageInfo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(605.0003F, 0F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(74.99988F, 30F);
            this.xrPageInfo1.StylePriority.UseBorders = false;
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrPageInfo1.WordWrap = false;
            // 
            // lbChannelLimitsInfo
            // 
            this.lbChannelLimitsInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannelLimitsInfo.CanGrow = false;
            this.lbChannelLimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannelLimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600.0001F, 30.00002F);
            this.lbChannelLimitsInfo.Name = "lbChannelLimitsInfo";
            this.lbChannelLimitsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannelLimitsInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannelLimitsInfo.StylePriority.UseBorders = false;
            this.lbChannelLimitsInfo.StylePriority.UseFont = false;
            this.lbChannelLimitsInfo.StylePriority.UsePadding = false;
            this.lbChannelLimitsInfo.StylePriority.UseTextAlignment = false;
            this.lbChannelLimitsInfo.Text = "ChannelLimitsInfo";
            this.lbChannelLimitsInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lbChannel3LimitsInfo
            // 
            this.lbChannel3LimitsInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel3LimitsInfo.CanGrow = false;
            this.lbChannel3LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel3LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600.0001F, 120F);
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
            // lbComments
            // 
            this.lbComments.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbComments.LocationFloat = new DevExpress.Utils.PointFloat(0F, 270F);
            this.lbComments.Multiline = true;
            this.lbComments.Name = "lbComments";
            this.lbComments.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbComments.SizeF = new System.Drawing.SizeF(680.0001F, 30F);
            this.lbComments.StylePriority.UseBorders = false;
            this.lbComments.Text = "\r\n";
            // 
            // lbPage
            // 
            this.lbPage.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbPage.CanGrow = false;
            this.lbPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lbActualDate.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbActualDate.CanGrow = false;
            this.lbActualDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbActualDate.LocationFloat = new DevExpress.Utils.PointFloat(425F, 0F);
            this.lbActualDate.Name = "lbActualDate";
            this.lbActualDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbActualDate.SizeF = new System.Drawing.SizeF(125F, 30F);
            this.lbActualDate.StylePriority.UseBorders = false;
            this.lbActualDate.StylePriority.UseFont = false;
            this.lbActualDate.StylePriority.UsePadding = false;
            this.lbActualDate.StylePriority.UseTextAlignment = false;
            this.lbActualDate.Text = "ActualDate";
            this.lbActualDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lbChannel2LimitsInfo
            // 
            this.lbChannel2LimitsInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel2LimitsInfo.CanGrow = false;
            this.lbChannel2LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel2LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600.0002F, 90.00002F);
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
            this.lbChannel3MinInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel3MinInfo.CanGrow = false;
            this.lbChannel3MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel3MinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360.0001F, 120F);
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
            // lbChannelMaxInfo
            // 
            this.lbChannelMaxInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannelMaxInfo.CanGrow = false;
            this.lbChannelMaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannelMaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440.0001F, 30.00001F);
            this.lbChannelMaxInfo.Multiline = true;
            this.lbChannelMaxInfo.Name = "lbChannelMaxInfo";
            this.lbChannelMaxInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannelMaxInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannelMaxInfo.StylePriority.UseBorders = false;
            this.lbChannelMaxInfo.StylePriority.UseFont = false;
            this.lbChannelMaxInfo.StylePriority.UsePadding = false;
            this.lbChannelMaxInfo.StylePriority.UseTextAlignment = false;
            this.lbChannelMaxInfo.Text = "ChannelMaxInfo";
            this.lbChannelMaxInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lbChannelMinInfo
            // 
            this.lbChannelMinInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannelMinInfo.CanGrow = false;
            this.lbChannelMinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannelMinInfo.LocationFloat = new DevExpress.Utils.PointFloat(360.0001F, 30.00001F);
            this.lbChannelMinInfo.Multiline = true;
            this.lbChannelMinInfo.Name = "lbChannelMinInfo";
            this.lbChannelMinInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannelMinInfo.SizeF = new System.Drawing.SizeF(80F, 30F);
            this.lbChannelMinInfo.StylePriority.UseBorders = false;
            this.lbChannelMinInfo.StylePriority.UseFont = false;
            this.lbChannelMinInfo.StylePriority.UsePadding = false;
            this.lbChannelMinInfo.StylePriority.UseTextAlignment = false;
            this.lbChannelMinInfo.Text = "ChannelMinInfo";
            this.lbChannelMinInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lbChannel7LimitsInfo
            // 
            this.lbChannel7LimitsInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel7LimitsInfo.CanGrow = false;
            this.lbChannel7LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel7LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(599.9996F, 240F);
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
            this.lbChannel6LimitsInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel6LimitsInfo.CanGrow = false;
            this.lbChannel6LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel6LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600.0001F, 210F);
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
            this.lbChannel1LimitsInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel1LimitsInfo.CanGrow = false;
            this.lbChannel1LimitsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel1LimitsInfo.LocationFloat = new DevExpress.Utils.PointFloat(600.0001F, 60.00002F);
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
            // lbChannel6MinInfo
            // 
            this.lbChannel6MinInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel6MinInfo.CanGrow = false;
            this.lbChannel6MinInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // lbChannelAverageInfo
            // 
            this.lbChannelAverageInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannelAverageInfo.CanGrow = false;
            this.lbChannelAverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannelAverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(519.9999F, 30.00001F);
            this.lbChannelAverageInfo.Multiline = true;
            this.lbChannelAverageInfo.Name = "lbChannelAverageInfo";
            this.lbChannelAverageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 1, 1, 1, 100F);
            this.lbChannelAverageInfo.SizeF = new System.Drawing.SizeF(80.00012F, 30F);
            this.lbChannelAverageInfo.StylePriority.UseBorders = false;
            this.lbChannelAverageInfo.StylePriority.UseFont = false;
            this.lbChannelAverageInfo.StylePriority.UsePadding = false;
            this.lbChannelAverageInfo.StylePriority.UseTextAlignment = false;
            this.lbChannelAverageInfo.Text = "ChannelAverageInfo";
            this.lbChannelAverageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lbChannel3AverageInfo
            // 
            this.lbChannel3AverageInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel3AverageInfo.CanGrow = false;
            this.lbChannel3AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel3AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(520.0001F, 120F);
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
            this.lbChannel2AverageInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel2AverageInfo.CanGrow = false;
            this.lbChannel2AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel2AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(520.0001F, 90.00002F);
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
            this.lbChannel5AverageInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel5AverageInfo.CanGrow = false;
            this.lbChannel5AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel5AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(519.9999F, 180F);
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
            this.lbChannel4AverageInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel4AverageInfo.CanGrow = false;
            this.lbChannel4AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel4AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(519.9999F, 150F);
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
            this.lbChannel3MaxInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel3MaxInfo.CanGrow = false;
            this.lbChannel3MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel3MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440.0001F, 120F);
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
            this.lbChannel2MaxInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel2MaxInfo.CanGrow = false;
            this.lbChannel2MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel2MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440.0001F, 90.00002F);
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
            this.lbChannel1AverageInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel1AverageInfo.CanGrow = false;
            this.lbChannel1AverageInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel1AverageInfo.LocationFloat = new DevExpress.Utils.PointFloat(520.0001F, 60.00002F);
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
            this.lbChannel4MaxInfo.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel4MaxInfo.CanGrow = false;
            this.lbChannel4MaxInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbChannel4MaxInfo.LocationFloat = new DevExpress.Utils.PointFloat(440.0001F, 150F);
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
            this.lbChannel7Info.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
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
            this.xrLabel10.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel10.CanGrow = false;
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(0F, 210F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.xrLabel10.StylePriority.UseBorders = false;
            // 
            // xrLabel15
            // 
            this.xrLabel15.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel15.CanGrow = false;
            this.xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(6.357829E-05F, 240F);
            this.xrLabel15.Multiline = true;
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel15.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.xrLabel15.StylePriority.UseBorders = false;
            this.xrLabel15.Text = "\r\n";
            // 
            // lbChannel5Info
            // 
            this.lbChannel5Info.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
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
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel5.CanGrow = false;
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(6.357829E-05F, 180F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.xrLabel5.StylePriority.UseBorders = false;
            // 
            // lbChannel6Info
            // 
            this.lbChannel6Info.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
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
            this.xrLabel29.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrLabel29.CanGrow = false;
            this.xrLabel29.LocationFloat = new DevExpress.Utils.PointFloat(230.0001F, 30.00001F);
            this.xrLabel29.Name = "xrLabel29";
            this.xrLabel29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel29.SizeF = new System.Drawing.SizeF(130F, 30F);
            this.xrLabel29.StylePriority.UseBorders = false;
            // 
            // lbChannel4Info
            // 
            this.lbChannel4Info.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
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
            this.lbChannel3Info.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel3Info.CanGrow = false;
            this.lbChannel3Info.LocationFloat = new DevExpress.Utils.PointFloat(230.0001F, 120F);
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
            this.lbChannel2Info.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel2Info.CanGrow = false;
            this.lbChannel2Info.LocationFloat = new DevExpress.Utils.PointFloat(230.0001F, 90.00002F);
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
            this.lbDeviceSerialNumber.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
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
            this.lbChannel1Info.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lbChannel1Info.CanGrow = false;
            this.lbChannel1Info.LocationFloat = new DevExpress.Utils.PointFloat(230.0001F, 60.00001F);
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
            this.lbMeasuringPoints.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbMeasuringPoints.CanGrow = false;
            this.lbMeasuringPoints.LocationFloat = new DevExpress.Utils.PointFloat(6.832294E-05F, 120F);
            this.lbMeasuringPoints.Name = "lbMeasuringPoints";
            this.lbMeasuringPoints.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbMeasuringPoints.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.lbMeasuringPoints.StylePriority.UseBorders = false;
            this.lbMeasuringPoints.Text = "MeasuringPoints";
            // 
            // lbChannelsInfo
            // 
            this.lbChannelsInfo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbChannelsInfo.CanGrow = false;
            this.lbChannelsInfo.LocationFloat = new DevExpress.Utils.PointFloat(6.103516E-05F, 90.00002F);
            this.lbChannelsInfo.Name = "lbChannelsInfo";
            this.lbChannelsInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbChannelsInfo.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.lbChannelsInfo.StylePriority.UseBorders = false;
            this.lbChannelsInfo.Text = "ChannelsInfo";
            // 
            // lbEndTime
            // 
            this.lbEndTime.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbEndTime.CanGrow = false;
            this.lbEndTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEndTime.LocationFloat = new DevExpress.Utils.PointFloat(6.103516E-05F, 60F);
            this.lbEndTime.Name = "lbEndTime";
            this.lbEndTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbEndTime.SizeF = new System.Drawing.SizeF(230F, 30F);
            this.lbEndTime.StylePriority.UseBorders = false;
            this.lbEndTime.StylePriority.UseFont = false;
            this.lbEndTime.Text = "EndTime";
            // 
            // lbStartTime
            // 
            this.lbStartTime.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lbStartTime.CanGrow = false;
            this.lbStartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbStartTime.LocationFloat = new DevExpress.Utils.PointFloat(5.899016E-05F, 30F);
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
            this.lbDeviceName.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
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
            this.xrPageInfo3,
            this.lbDateCreated,
            this.xrLine2,
            this.xrLabel1});
            this.PageHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.PageHeader.HeightF = 54.167F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.PrintOn = DevExpress.XtraReports.UI.PrintOnPages.NotWithReportFooter;
            this.PageHeader.StylePriority.UseFont = false;
            // 
            // xrPageInfo3
            // 
            this.xrPageInfo3.LocationFloat = new DevExpress.Utils.PointFloat(574.9997F, 0F);
            this.xrPageInfo3.Name = "xrPageInfo3";
            this.xrPageInfo3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo3.SizeF = new System.Drawing.SizeF(105F, 19.99995F);
            this.xrPageInfo3.StylePriority.UseTextAlignment = false;
            this.xrPageInfo3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lbDateCreated
            // 
            this.lbDateCreated.CanGrow = false;
            this.lbDateCreated.LocationFloat = new DevExpress.Utils.PointFloat(424.9998F, 20F);
            this.lbDateCreated.Name = "lbDateCreated";
            this.lbDateCreated.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lbDateCreated.SizeF = new System.Drawing.SizeF(254.9999F, 20F);
            this.lbDateCreated.StylePriority.UseTextAlignment = false;
            this.lbDateCreated.Text = "DateCreated";
            this.lbDateCreated.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLine2
            // 
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0.0001271566F, 40F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(675F, 5F);
            // 
            // xrLabel1
            // 
            this.xrLabel1.CanShrink = true;
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(480.0001F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(94.99994F, 20F);
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "Page";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrTable2
            // 
            this.xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 2.000009F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrTable2.SizeF = new System.Drawing.SizeF(626.9999F, 20F);
            this.xrTable2.StylePriority.UseBorders = false;
            this.xrTable2.StylePriority.UseFont = false;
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
            this.headerCellID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.headerCellID.Name = "headerCellID";
            this.headerCellID.StylePriority.UseFont = false;
            this.headerCellID.StylePriority.UseTextAlignment = false;
            this.headerCellID.Text = "HeaderCellID";
            this.headerCellID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.headerCellID.Weight = 0.18461535509098721D;
            // 
            // headerCellDate
            // 
            this.headerCellDate.CanGrow = false;
            this.headerCellDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.headerCellDate.Name = "headerCellDate";
            this.headerCellDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.headerCellDate.StylePriority.UseFont = false;
            this.headerCellDate.StylePriority.UsePadding = false;
            this.headerCellDate.StylePriority.UseTextAlignment = false;
            this.headerCellDate.Text = "HeaderCellDate";
            this.headerCellDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.headerCellDate.Weight = 0.27692303006325375D;
            this.headerCellDate.WordWrap = false;
            // 
            // headerCellTime
            // 
            this.headerCellTime.CanGrow = false;
            this.headerCellTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.headerCellTime.Name = "headerCellTime";
            this.headerCellTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.headerCellTime.StylePriority.UseFont = false;
            this.headerCellTime.StylePriority.UsePadding = false;
            this.headerCellTime.StylePriority.UseTextAlignment = false;
            this.headerCellTime.Text = "HeaderCellTime";
            this.headerCellTime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.headerCellTime.Weight = 0.27692303087584532D;
            this.headerCellTime.WordWrap = false;
            // 
            // headerCellChannel1
            // 
            this.headerCellChannel1.CanGrow = false;
            this.headerCellChannel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.headerCellChannel1.Name = "headerCellChannel1";
            this.headerCellChannel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.headerCellChannel1.StylePriority.UseFont = false;
            this.headerCellChannel1.StylePriority.UsePadding = false;
            this.headerCellChannel1.StylePriority.UseTextAlignment = false;
            this.headerCellChannel1.Text = "HeaderCellChannel1";
            this.headerCellChannel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.headerCellChannel1.Weight = 0.57692295665855518D;
            this.headerCellChannel1.WordWrap = false;
            // 
            // headerCellChannel2
            // 
            this.headerCellChannel2.CanGrow = false;
            this.headerCellChannel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.headerCellChannel2.Name = "headerCellChannel2";
            this.headerCellChannel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.headerCellChannel2.StylePriority.UseFont = false;
            this.headerCellChannel2.StylePriority.UsePadding = false;
            this.headerCellChannel2.StylePriority.UseTextAlignment = false;
            this.headerCellChannel2.Text = "HeaderCellChannel2";
            this.headerCellChannel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.headerCellChannel2.Weight = 0.57692295449164716D;
            this.headerCellChannel2.WordWrap = false;
            // 
            // headerCellChannel3
            // 
            this.headerCellChannel3.CanGrow = false;
            this.headerCellChannel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.headerCellChannel3.Name = "headerCellChannel3";
            this.headerCellChannel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.headerCellChannel3.StylePriority.UseFont = false;
            this.headerCellChannel3.StylePriority.UsePadding = false;
            this.headerCellChannel3.StylePriority.UseTextAlignment = false;
            this.headerCellChannel3.Text = "HeaderCellChannel3";
            this.headerCellChannel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.headerCellChannel3.Weight = 0.55384605579265155D;
            this.headerCellChannel3.WordWrap = false;
            // 
            // headerCellChannel4
            // 
            this.headerCellChannel4.CanGrow = false;
            this.headerCellChannel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.headerCellChannel4.Name = "headerCellChannel4";
            this.headerCellChannel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.headerCellChannel4.StylePriority.UseFont = false;
            this.headerCellChannel4.StylePriority.UsePadding = false;
            this.headerCellChannel4.StylePriority.UseTextAlignment = false;
            this.headerCellChannel4.Text = "HeaderCellChannel4";
            this.headerCellChannel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.headerCellChannel4.Weight = 0.553846170270601D;
            this.headerCellChannel4.WordWrap = false;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageBreak,
            this.xrTable2});
            this.GroupHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.GroupHeader1.HeightF = 25F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.RepeatEveryPage = true;
            this.GroupHeader1.StylePriority.UseFont = false;
            // 
            // ReportTableAndChart
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader,
            this.GroupHeader1});
            this.Margins = new System.Drawing.Printing.Margins(100, 41, 60, 60);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "11.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }

    private DevExpress.XtraReports.UI.DetailBand Detail;
    private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
    private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
    private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
    private DevExpress.XtraReports.UI.XRPictureBox xrChart;
    private DevExpress.XtraReports.UI.XRPageBreak xrPageBreak;
    private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
    private DevExpress.XtraReports.UI.XRTableCell headerCellID;
    private DevExpress.XtraReports.UI.XRTableCell headerCellDate;
    private DevExpress.XtraReports.UI.XRTableCell headerCellTime;
    private DevExpress.XtraReports.UI.XRTableCell headerCellChannel1;
    private DevExpress.XtraReports.UI.XRTableCell headerCellChannel2;
    private DevExpress.XtraReports.UI.XRTableCell headerCellChannel3;
    private DevExpress.XtraReports.UI.XRTableCell headerCellChannel4;
    private DevExpress.XtraReports.UI.XRTable xrTable1;
    private DevExpress.XtraReports.UI.XRTable xrTable2;
    private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
    private DevExpress.XtraReports.UI.XRTableCell cellID;
    private DevExpress.XtraReports.UI.XRTableCell cellDate;
    private DevExpress.XtraReports.UI.XRTableCell cellTime;
    private DevExpress.XtraReports.UI.XRTableCell cellChannel1;
    private DevExpress.XtraReports.UI.XRTableCell cellChannel2;
    private DevExpress.XtraReports.UI.XRTableCell cellChannel3;
    private DevExpress.XtraReports.UI.XRTableCell cellChannel4;
    private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
    private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo3;
    private DevExpress.XtraReports.UI.XRLabel lbDateCreated;
    private DevExpress.XtraReports.UI.XRLine xrLine2;
    private DevExpress.XtraReports.UI.XRLabel xrLabel1;
    private DevExpress.XtraReports.UI.XRLabel lbChannel4MinInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel7AverageInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel6MaxInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel1MinInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel2MinInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel1MaxInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel7MaxInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel4LimitsInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel5MaxInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel5MinInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel7MinInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel6AverageInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel5LimitsInfo;
    private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
    private DevExpress.XtraReports.UI.XRLabel lbChannelLimitsInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel3LimitsInfo;
    private DevExpress.XtraReports.UI.XRLabel lbComments;
    private DevExpress.XtraReports.UI.XRLabel lbPage;
    private DevExpress.XtraReports.UI.XRLabel lbActualDate;
    private DevExpress.XtraReports.UI.XRLabel lbChannel2LimitsInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel3MinInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannelMaxInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannelMinInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel7LimitsInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel6LimitsInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel1LimitsInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel6MinInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannelAverageInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel3AverageInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel2AverageInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel5AverageInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel4AverageInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel3MaxInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel2MaxInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel1AverageInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel4MaxInfo;
    private DevExpress.XtraReports.UI.XRLabel lbChannel7Info;
    private DevExpress.XtraReports.UI.XRLabel xrLabel10;
    private DevExpress.XtraReports.UI.XRLabel xrLabel15;
    private DevExpress.XtraReports.UI.XRLabel lbChannel5Info;
    private DevExpress.XtraReports.UI.XRLabel xrLabel5;
    private DevExpress.XtraReports.UI.XRLabel lbChannel6Info;
    private DevExpress.XtraReports.UI.XRLabel xrLabel29;
    private DevExpress.XtraReports.UI.XRLabel lbChannel4Info;
    private DevExpress.XtraReports.UI.XRLabel lbChannel3Info;
    private DevExpress.XtraReports.UI.XRLabel lbChannel2Info;
    private DevExpress.XtraReports.UI.XRLabel lbDeviceSerialNumber;
    private DevExpress.XtraReports.UI.XRLabel lbChannel1Info;
    private DevExpress.XtraReports.UI.XRLabel lbMeasuringPoints;
    private DevExpress.XtraReports.UI.XRLabel lbChannelsInfo;
    private DevExpress.XtraReports.UI.XRLabel lbEndTime;
    private DevExpress.XtraReports.UI.XRLabel lbStartTime;
    private DevExpress.XtraReports.UI.XRLabel lbDeviceName;

    #endregion
    private ReportData _reportData;


    public ReportData ReportData
    {
      get
      {
        return _reportData;
      }
    }
    public System.Drawing.Bitmap CreateReportHeaderBitmap()
    {
      using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
      {
        ReportTableAndChart newReport = new ReportTableAndChart();
        newReport.CopyFrom(this, false);

        newReport.Bands[DevExpress.XtraReports.UI.BandKind.PageHeader].Controls.Clear();
        newReport.Bands[DevExpress.XtraReports.UI.BandKind.Detail].Controls.Clear();
        newReport.Bands[DevExpress.XtraReports.UI.BandKind.GroupHeader].Controls.Clear();
        newReport.DataSource = null;
        newReport.lbDeviceName.WidthF = newReport.lbDeviceName.WidthF
          + newReport.lbPage.WidthF + newReport.xrPageInfo1.WidthF + newReport.lbActualDate.WidthF;
        newReport.lbActualDate.LeftF = newReport.lbChannelAverageInfo.LeftF;
        newReport.lbActualDate.WidthF = newReport.lbChannelAverageInfo.WidthF;
        newReport.lbPage.WidthF = 0;
        newReport.lbPage.BorderColor = System.Drawing.Color.Transparent;
        newReport.xrPageInfo1.WidthF = 0;
        newReport.xrPageInfo1.BorderColor = System.Drawing.Color.Transparent;

        DevExpress.XtraPrinting.ImageExportOptions imgOptions = new DevExpress.XtraPrinting.ImageExportOptions();
        imgOptions.Format = System.Drawing.Imaging.ImageFormat.Png;
        imgOptions.Resolution = 192;
        newReport.ExportToImage(ms, imgOptions);
        System.Drawing.Image image = new System.Drawing.Bitmap(ms);
        System.Drawing.Bitmap bm = (System.Drawing.Bitmap)image.Clone();
        ms.Close();
        return bm;
      }
    }

    public ReportTableAndChart()
    {
      InitializeComponent();
    }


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
        lbComments.TopF -= lbDeviceSerialNumber.HeightF;
        Bands["ReportHeader"].HeightF -= lbDeviceSerialNumber.HeightF;
      }

      if (!data.Channel6Enabled)
      {
        xrLabel10.Visible = false;
        lbChannel6Info.Visible = false;
        lbChannel6AverageInfo.Visible = false;
        lbChannel6LimitsInfo.Visible = false;
        lbChannel6MaxInfo.Visible = false;
        lbChannel6MinInfo.Visible = false;
        lbComments.TopF -= lbDeviceSerialNumber.HeightF;
        Bands["ReportHeader"].HeightF -= lbDeviceSerialNumber.HeightF;
      }

      if (!data.Channel7Enabled)
      {
        xrLabel15.Visible = false;
        lbChannel7Info.Visible = false;
        lbChannel7AverageInfo.Visible = false;
        lbChannel7LimitsInfo.Visible = false;
        lbChannel7MaxInfo.Visible = false;
        lbChannel7MinInfo.Visible = false;
        lbComments.TopF -= lbDeviceSerialNumber.HeightF;
        Bands["ReportHeader"].HeightF -= lbDeviceSerialNumber.HeightF;
      }
    }

    public void CreateDataBindings(ReportData data)
    {
      if (data.Chart != null)
      {
        xrChart.Image = data.Chart;
      }

      DataSource = data.DVRecordCollection;
      _reportData = data;

      lbDeviceName.Text = data.DeviceName;
      lbActualDate.Text = System.DateTime.Now.ToString("d");
      lbPage.Text = data.Page;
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

      xrTable1.BeginInit();
      xrTable2.BeginInit();

      xrTable1.Rows[0].Cells.Clear();
      xrTable2.Rows[0].Cells.Clear();
      xrTable1.WidthF = PageWidth - Margins.Left - Margins.Right;
      xrTable2.WidthF = PageWidth - Margins.Left - Margins.Right;
      xrTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
      xrTable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);

      for (int i = 0; i < data.LoggerData.Columns.Count; i++)
      {
        xrTable1.Rows[0].Cells.Add(new DevExpress.XtraReports.UI.XRTableCell());
        xrTable2.Rows[0].Cells.Add(new DevExpress.XtraReports.UI.XRTableCell());
        xrTable1.Rows[0].Cells[i].Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 96F);
        xrTable1.Rows[0].Cells[i].WordWrap = false;

        xrTable2.Rows[0].Cells[i].WordWrap = true;
        xrTable2.Rows[0].Cells[i].Borders =
          DevExpress.XtraPrinting.BorderSide.Left
          | DevExpress.XtraPrinting.BorderSide.Top
          | DevExpress.XtraPrinting.BorderSide.Right
          | DevExpress.XtraPrinting.BorderSide.Bottom;
        xrTable2.Rows[0].Cells[i].BackColor = System.Drawing.Color.LightGray;
        xrTable2.Rows[0].Cells[i].TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        xrTable2.Rows[0].Cells[i].Text = data.LoggerData.Columns[i].Caption;
        string index = (i - 1).ToString();
        if (i > 1)
        {
          DevExpress.XtraReports.UI.CalculatedField calcField = new DevExpress.XtraReports.UI.CalculatedField();
          calcField.DataSource = this.DataSource;
          calcField.FieldType = DevExpress.XtraReports.UI.FieldType.Double;
          calcField.Name = "cf" + index;
          calcField.Expression = "Iif([value" + index + "] == '" + System.Globalization.NumberFormatInfo.CurrentInfo.NaNSymbol + "', '----', [value" + index + "])";
          this.CalculatedFields.Add(calcField);
        }
        if (i == 0)
        {
          xrTable1.Rows[0].Cells[i].DataBindings.Add("Text", data.DVRecordCollection, "id");
          xrTable1.Rows[0].Cells[i].TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
        }
        if (i == 1)
        {
          xrTable1.Rows[0].Cells[i].DataBindings.Add("Text", data.DVRecordCollection, "time", "{0:d} {0:T}");
          xrTable1.Rows[0].Cells[i].TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        }
        if (i > 1)
        {
          string format = "{0:n1}";
          if (data.Channel1Precision < -1)
            format = "{0:n2}";
          if (data.Channel1Precision < -2)
            format = "{0:n3}";
          xrTable1.Rows[0].Cells[i].DataBindings.Add("Text", null, "cf" + index, format);
          xrTable1.Rows[0].Cells[i].TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
        }
      }
      xrTable2.Rows[0].Cells[1].WidthF = 180;
      xrTable1.Rows[0].Cells[1].WidthF = 180;

      xrTable2.EndInit();
      xrTable1.EndInit();

      hideInactiveChannelRows(data);
    }

    private void lbChannel1MaxInfo_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
    }




  }
}
