// Stands in for the DevExpress reporting library.
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting
{
	public enum PrintingSystemCommand
	{
		Document,
		ExportFile,
		ExportMht,
		ExportRtf,
		PageSetup
	}

	public enum CommandVisibility
	{
		None
	}

	public class ImageExportOptions
	{
		public ImageExportOptions()
		{
			Format = ImageFormat.Png;
			Resolution = 96;
		}

		public ImageFormat Format { get; set; }
		public int Resolution { get; set; }
	}

	public class XtraPageSettingsBase
	{
		public Rectangle Bounds { get; set; }
		public Margins Margins { get; set; }
		public string PrinterName { get; set; }
		public string PaperName { get; set; }
		public PaperKind PaperKind { get; set; }
		public bool Landscape { get; set; }
	}

	/// <summary>
	/// Holds the document a report created and its page settings, and prints the document.
	/// </summary>
	public class PrintingSystemBase
	{
		private readonly XtraReport _report;

		internal PrintingSystemBase(XtraReport report)
		{
			_report = report;
			Document = new PrintingDocument();
			PageSettings = report.CreatePageSettings();
		}

		public PrintingDocument Document { get; private set; }
		public XtraPageSettingsBase PageSettings { get; set; }

		/// <summary>
		/// The preview offers printing only, so it has none of these commands to show or hide.
		/// </summary>
		public void SetCommandVisibility(PrintingSystemCommand command, CommandVisibility visibility)
		{
		}

		public void SetCommandVisibility(PrintingSystemCommand[] commands, CommandVisibility visibility)
		{
		}

		/// <summary>
		/// Asks for a printer, prints the document's lines page by page at ScaleFactor and then
		/// raises the report's AfterPrint.
		/// </summary>
		internal void Print(IWin32Window owner)
		{
			using (PrintDocument printDocument = new PrintDocument())
			using (PrintDialog dialog = new PrintDialog { Document = printDocument, UseEXDialog = true })
			using (Font font = new Font(FontFamily.GenericMonospace, 8f * Document.ScaleFactor))
			{
				if (!string.IsNullOrEmpty(PageSettings.PrinterName))
				{
					printDocument.PrinterSettings.PrinterName = PageSettings.PrinterName;
				}
				printDocument.DefaultPageSettings.Landscape = PageSettings.Landscape;
				printDocument.DefaultPageSettings.Margins = PageSettings.Margins;
				if (dialog.ShowDialog(owner) != DialogResult.OK)
				{
					return;
				}
				PageSettings.PrinterName = printDocument.PrinterSettings.PrinterName;
				int next = 0;
				printDocument.PrintPage += (sender, e) =>
				{
					next = Document.Draw(e.Graphics, font, e.MarginBounds, next);
					e.HasMorePages = next < Document.Lines.Count;
				};
				printDocument.Print();
			}
			_report.OnAfterPrint();
		}
	}

	public class PrintTool
	{
		private PrintPreviewForm _previewForm;

		public PrintTool(PrintingSystemBase printingSystem)
		{
			PrintingSystem = printingSystem;
		}

		public PrintingSystemBase PrintingSystem { get; private set; }

		public PrintPreviewForm PreviewForm
		{
			get { return _previewForm ?? (_previewForm = new PrintPreviewForm(PrintingSystem)); }
		}

		public void ShowPreviewDialog()
		{
			using (PrintPreviewForm form = PreviewForm)
			{
				form.ShowDialog();
			}
			_previewForm = null;
		}
	}
}
