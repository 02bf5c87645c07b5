// Stands in for the DevExpress reporting library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using DevExpress.Data;
using DevExpress.Data.Helpers;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	/// <summary>
	/// A report: bands of controls, bound to the rows of DataSource. Its document holds the
	/// texts of the printed controls, one line per row of controls (a table row, or the controls
	/// that share a top edge), the detail band once per data row.
	/// </summary>
	public class XtraReport : Component, ISupportInitialize
	{
		private PrintingSystemBase _printingSystem;

		public XtraReport()
		{
			Bands = new BandCollection();
			CalculatedFields = new List<CalculatedField>();
			FormattingRuleSheet = new List<FormattingRule>();
			Margins = new Margins();
			PageWidth = 827;
			PageHeight = 1169;
			PaperKind = PaperKind.A4;
		}

		public BandCollection Bands { get; private set; }
		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public List<CalculatedField> CalculatedFields { get; private set; }
		public List<FormattingRule> FormattingRuleSheet { get; private set; }
		public Margins Margins { get; set; }

		/// <summary>Page width in hundredths of an inch.</summary>
		public int PageWidth { get; set; }

		/// <summary>Page height in hundredths of an inch.</summary>
		public int PageHeight { get; set; }

		public Rectangle Bounds
		{
			get { return new Rectangle(0, 0, PageWidth, PageHeight); }
			set
			{
				PageWidth = value.Width;
				PageHeight = value.Height;
			}
		}

		public PaperKind PaperKind { get; set; }
		public string PaperName { get; set; }
		public string PrinterName { get; set; }
		public bool Landscape { get; set; }
		public float SnapGridSize { get; set; }
		public SnappingMode SnappingMode { get; set; }
		public string Version { get; set; }

		public PrintingSystemBase PrintingSystem
		{
			get { return _printingSystem ?? (_printingSystem = new PrintingSystemBase(this)); }
		}

		public event EventHandler AfterPrint;

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// Takes the layout of the source report; its data source too if copyDataSource is set.
		/// </summary>
		public void CopyFrom(XtraReport source, bool copyDataSource)
		{
			Bands.CopyFrom(source.Bands);
			CalculatedFields = new List<CalculatedField>(source.CalculatedFields);
			FormattingRuleSheet = new List<FormattingRule>(source.FormattingRuleSheet);
			Margins = (Margins)source.Margins.Clone();
			Bounds = source.Bounds;
			PaperKind = source.PaperKind;
			PaperName = source.PaperName;
			PrinterName = source.PrinterName;
			Landscape = source.Landscape;
			if (copyDataSource)
			{
				DataSource = source.DataSource;
				DataMember = source.DataMember;
			}
		}

		/// <summary>
		/// Prints the bands into PrintingSystem.Document: the detail band once per row of the data
		/// source (once unbound when there is none), the other bands once.
		/// </summary>
		public void CreateDocument(bool buildPagesInBackground)
		{
			List<string[]> lines = new List<string[]>();
			foreach (Band band in Bands.OrderBy(b => b.Kind))
			{
				bool printed = false;
				if (band.Kind == BandKind.Detail)
				{
					foreach (object row in DataSourceAccess.GetRows(DataSource, DataMember))
					{
						AddLines(band, row, lines);
						printed = true;
					}
				}
				if (!printed)
				{
					AddLines(band, null, lines);
				}
			}
			PrintingSystem.Document.Lines = lines;
			PrintingSystem.PageSettings = CreatePageSettings();
		}

		internal XtraPageSettingsBase CreatePageSettings()
		{
			return new XtraPageSettingsBase
			{
				Bounds = Bounds,
				Margins = (Margins)Margins.Clone(),
				PaperKind = PaperKind,
				PaperName = PaperName,
				PrinterName = PrinterName,
				Landscape = Landscape
			};
		}

		public void ExportToImage(Stream stream, ImageExportOptions options)
		{
			CreateDocument(false);
			using (Bitmap bitmap = PrintingSystem.Document.ToImage(PageWidth - Margins.Left - Margins.Right, options.Resolution))
			{
				bitmap.Save(stream, options.Format);
			}
		}

		public void ExportToPdf(string path)
		{
			CreateDocument(false);
			PrintingSystem.Document.WritePdf(path, PageWidth, PageHeight, Margins);
		}

		public void ExportToXls(string path)
		{
			CreateDocument(false);
			PrintingSystem.Document.WriteText(path, "\t");
		}

		public void ExportToXlsx(string path)
		{
			CreateDocument(false);
			PrintingSystem.Document.WriteXlsx(path);
		}

		public void ExportToHtml(string path)
		{
			CreateDocument(false);
			PrintingSystem.Document.WriteHtml(path);
		}

		internal void OnAfterPrint()
		{
			if (AfterPrint != null)
			{
				AfterPrint(this, EventArgs.Empty);
			}
		}

		private void AddLines(Band band, object row, List<string[]> lines)
		{
			List<Tuple<float, float, string>> cells = new List<Tuple<float, float, string>>();
			Collect(band, 0, 0, false, row, cells);
			foreach (IGrouping<float, Tuple<float, float, string>> line in cells.GroupBy(c => c.Item1).OrderBy(g => g.Key))
			{
				lines.Add(line.OrderBy(c => c.Item2).Select(c => c.Item3).ToArray());
			}
		}

		/// <summary>
		/// Binds and collects the printed texts with their place: controls of a band keep their
		/// own (to whole units, so that a line holds the controls of one visual row), the rows of
		/// a table stack down from the table's, the cells of a row run right.
		/// </summary>
		private void Collect(XRControl control, float top, float left, bool keepEmpty, object row, List<Tuple<float, float, string>> cells)
		{
			if (row != null)
			{
				foreach (XRBinding binding in control.DataBindings.Where(b => b.PropertyName == "Text"))
				{
					object value = GetFieldValue(row, binding.DataMember);
					control.Text = binding.FormatString == null ? Convert.ToString(value, CultureInfo.CurrentCulture) : string.Format(CultureInfo.CurrentCulture, binding.FormatString, value);
				}
			}
			if (!control.OnBeforePrint())
			{
				return;
			}
			List<XRControl> children = control.Children.ToList();
			if (children.Count == 0 && (keepEmpty || control.Text.Length > 0))
			{
				cells.Add(Tuple.Create(top, left, control.Text));
			}
			for (int i = 0; i < children.Count; i++)
			{
				if (control is Band)
				{
					Collect(children[i], (float)Math.Round(children[i].TopF), children[i].LeftF, false, row, cells);
				}
				else if (control is XRTable)
				{
					Collect(children[i], top + i / 1000f, left, true, row, cells);
				}
				else
				{
					Collect(children[i], top, left + i / 1000f, true, row, cells);
				}
			}
		}

		private object GetFieldValue(object row, string name)
		{
			CalculatedField field = CalculatedFields.FirstOrDefault(f => f.Name == name);
			if (field == null)
			{
				return DataSourceAccess.GetValue(row, name);
			}
			return ExpressionEvaluator.Evaluate(field.Expression, n => GetFieldValue(row, n));
		}
	}
}
