// Stands in for the DevExpress reporting library.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
	/// <summary>
	/// Band kinds, in the order in which a report prints them.
	/// </summary>
	public enum BandKind
	{
		/// <summary>
		/// Only six kinds here; DevExpress's BandKind also has footer kinds such as PageFooter,
		/// ReportFooter and GroupFooter, which this stub leaves out.
		/// </summary>
		TopMargin,
		ReportHeader,
		PageHeader,
		GroupHeader,
		Detail,
		BottomMargin
	}

	public enum PrintOnPages
	{
		AllPages,
		FirstPage,
		NotWithReportFooter
	}

	public abstract class Band : XRControl
	{
		protected Band()
		{
			Controls = new XRCollection<XRControl>();
		}

		public abstract BandKind Kind { get; }
		public XRCollection<XRControl> Controls { get; private set; }

		internal override IEnumerable<XRControl> Children
		{
			get { return Controls; }
		}

		protected override void CopyChildren(XRControl source)
		{
			Controls.CopyFrom(((Band)source).Controls);
		}
	}

	public class TopMarginBand : Band
	{
		public override BandKind Kind { get { return BandKind.TopMargin; } }
	}

	public class BottomMarginBand : Band
	{
		public override BandKind Kind { get { return BandKind.BottomMargin; } }
	}

	public class ReportHeaderBand : Band
	{
		public override BandKind Kind { get { return BandKind.ReportHeader; } }
	}

	public class PageHeaderBand : Band
	{
		public override BandKind Kind { get { return BandKind.PageHeader; } }
		public PrintOnPages PrintOn { get; set; }
	}

	public class GroupHeaderBand : Band
	{
		public override BandKind Kind { get { return BandKind.GroupHeader; } }
		public bool RepeatEveryPage { get; set; }
	}

	public class DetailBand : Band
	{
		public override BandKind Kind { get { return BandKind.Detail; } }
	}

	public class BandCollection : XRCollection<Band>
	{
		public Band this[string name]
		{
			get { return this.FirstOrDefault(b => b.Name == name); }
		}

		public Band this[BandKind kind]
		{
			get { return this.FirstOrDefault(b => b.Kind == kind); }
		}
	}

	/// <summary>
	/// Only three types here; DevExpress's FieldType also has String, Boolean, DateTime and more.
	/// </summary>
	public enum FieldType
	{
		None,
		Int32,
		Double
	}

	public enum SnappingMode
	{
		None,
		SnapToGrid
	}

	public class CalculatedField
	{
		public string Name { get; set; }
		public object DataSource { get; set; }
		public FieldType FieldType { get; set; }
		public string Expression { get; set; }
	}

	public class Formatting
	{
		public System.Drawing.Color ForeColor { get; set; }
	}

	public class FormattingRule
	{
		public FormattingRule()
		{
			Formatting = new Formatting();
		}

		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public string Condition { get; set; }
		public Formatting Formatting { get; private set; }
	}
}
