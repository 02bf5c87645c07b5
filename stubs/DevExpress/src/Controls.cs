// Stands in for the DevExpress reporting library.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	public class XRCollection<T> : Collection<T> where T : XRControl
	{
		public void AddRange(T[] items)
		{
			foreach (T item in items)
			{
				Add(item);
			}
		}

		/// <summary>
		/// Makes this collection a copy of the source: items with the same name are kept and
		/// take the source's state, the others are created anew.
		/// </summary>
		internal void CopyFrom(IEnumerable<T> source)
		{
			List<T> old = this.ToList();
			Clear();
			foreach (T item in source)
			{
				T target = old.FirstOrDefault(o => !string.IsNullOrEmpty(item.Name) && o.Name == item.Name) ?? (T)Activator.CreateInstance(item.GetType());
				target.CopyFrom(item);
				Add(target);
			}
		}
	}

	/// <summary>
	/// Only six flags here; DevExpress's StylePriority also has others, such as UseForeColor and
	/// UseBorderWidth.
	/// </summary>
	public class StylePriority
	{
		public bool UseFont { get; set; }
		public bool UseBorders { get; set; }
		public bool UsePadding { get; set; }
		public bool UseTextAlignment { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseBackColor { get; set; }
	}

	public class XRBinding
	{
		public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
		{
			PropertyName = propertyName;
			DataSource = dataSource;
			DataMember = dataMember;
			FormatString = formatString;
		}

		public string PropertyName { get; private set; }
		public object DataSource { get; private set; }
		public string DataMember { get; private set; }
		public string FormatString { get; private set; }
	}

	public class XRBindingCollection : Collection<XRBinding>
	{
		public void Add(string propertyName, object dataSource, string dataMember)
		{
			Add(propertyName, dataSource, dataMember, null);
		}

		public void Add(string propertyName, object dataSource, string dataMember, string formatString)
		{
			Add(new XRBinding(propertyName, dataSource, dataMember, formatString));
		}
	}

	public class XRControl
	{
		private string _text = "";

		public XRControl()
		{
			Visible = true;
			StylePriority = new StylePriority();
			DataBindings = new XRBindingCollection();
			FormattingRules = new List<FormattingRule>();
		}

		public string Name { get; set; }

		public virtual string Text
		{
			get { return _text; }
			set
			{
				if (_text != (value ?? ""))
				{
					_text = value ?? "";
					if (TextChanged != null)
					{
						TextChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		public Font Font { get; set; }
		public BorderSide Borders { get; set; }
		public Color BorderColor { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public bool CanGrow { get; set; }
		public bool CanShrink { get; set; }
		public bool WordWrap { get; set; }
		public bool Visible { get; set; }
		public PaddingInfo Padding { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public PointFloat LocationFloat { get; set; }
		public SizeF SizeF { get; set; }

		public float LeftF
		{
			get { return LocationFloat.X; }
			set { LocationFloat = new PointFloat(value, LocationFloat.Y); }
		}

		public float TopF
		{
			get { return LocationFloat.Y; }
			set { LocationFloat = new PointFloat(LocationFloat.X, value); }
		}

		public float WidthF
		{
			get { return SizeF.Width; }
			set { SizeF = new SizeF(value, SizeF.Height); }
		}

		public float HeightF
		{
			get { return SizeF.Height; }
			set { SizeF = new SizeF(SizeF.Width, value); }
		}

		public StylePriority StylePriority { get; private set; }
		public XRBindingCollection DataBindings { get; private set; }
		public List<FormattingRule> FormattingRules { get; private set; }

		public event PrintEventHandler BeforePrint;
		public event EventHandler TextChanged;

		/// <summary>
		/// The controls inside this one, in print order.
		/// </summary>
		internal virtual IEnumerable<XRControl> Children
		{
			get { return Enumerable.Empty<XRControl>(); }
		}

		/// <summary>
		/// Raises BeforePrint and tells whether the control is printed.
		/// </summary>
		internal bool OnBeforePrint()
		{
			PrintEventArgs e = new PrintEventArgs();
			if (BeforePrint != null)
			{
				BeforePrint(this, e);
			}
			return Visible && !e.Cancel;
		}

		/// <summary>
		/// Takes every settable property, the bindings, rules and inner controls of the source.
		/// </summary>
		internal void CopyFrom(XRControl source)
		{
			foreach (PropertyInfo property in GetType().GetProperties())
			{
				if (property.GetSetMethod() != null && property.GetIndexParameters().Length == 0)
				{
					property.SetValue(this, property.GetValue(source));
				}
			}
			DataBindings.Clear();
			foreach (XRBinding binding in source.DataBindings)
			{
				DataBindings.Add(binding);
			}
			FormattingRules.Clear();
			FormattingRules.AddRange(source.FormattingRules);
			CopyChildren(source);
		}

		protected virtual void CopyChildren(XRControl source)
		{
		}
	}

	public class XRLabel : XRControl
	{
		public bool Multiline { get; set; }
	}

	/// <summary>
	/// No members of its own here; DevExpress's XRPageInfo has a PageInfo property that chooses
	/// what it prints, such as the page number.
	/// </summary>
	public class XRPageInfo : XRControl
	{
	}

	/// <summary>
	/// No members of its own here; DevExpress's XRLine has LineWidth and LineDirection.
	/// </summary>
	public class XRLine : XRControl
	{
	}

	public class XRPageBreak : XRControl
	{
	}

	public class XRPictureBox : XRControl
	{
		public Image Image { get; set; }
		public ImageSizeMode Sizing { get; set; }
	}

	public class XRTable : XRControl, ISupportInitialize
	{
		public XRTable()
		{
			Rows = new XRCollection<XRTableRow>();
		}

		public XRCollection<XRTableRow> Rows { get; private set; }

		internal override IEnumerable<XRControl> Children
		{
			get { return Rows; }
		}

		/// <summary>
		/// Empty here, so changes made between BeginInit and EndInit take effect at once; in
		/// DevExpress these calls bracket the table's initialization.
		/// </summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void CopyChildren(XRControl source)
		{
			Rows.CopyFrom(((XRTable)source).Rows);
		}
	}

	public class XRTableRow : XRControl
	{
		public XRTableRow()
		{
			Cells = new XRCollection<XRTableCell>();
		}

		public double Weight { get; set; }
		public XRCollection<XRTableCell> Cells { get; private set; }

		internal override IEnumerable<XRControl> Children
		{
			get { return Cells; }
		}

		protected override void CopyChildren(XRControl source)
		{
			Cells.CopyFrom(((XRTableRow)source).Cells);
		}
	}

	public class XRTableCell : XRControl
	{
		public double Weight { get; set; }
	}
}
