// Stands in for the Infragistics data presenter's fields: the columns of a field layout.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Infragistics.Windows.Editors;

namespace Infragistics.Windows.DataPresenter
{
	/// <summary>
	/// One column of the grid: a property of the data items (none for an UnboundField), its label,
	/// width, value converter and settings.
	/// </summary>
	public class Field
	{
		private readonly PropertyDescriptor _property;
		private object _label;
		private FieldLength _width;
		private IValueConverter _converter;
		private object _converterParameter;

		public Field()
		{
			Settings = new FieldSettings();
		}

		internal Field(PropertyDescriptor property) : this()
		{
			_property = property;
			_label = property.DisplayName;
			DataType = property.PropertyType;
		}

		internal XamDataGrid Owner { get; set; }

		public object Label
		{
			get { return _label; }
			set { _label = value; Changed(); }
		}

		/// <summary>Width in pixels; a width of 0 lets the column size itself.</summary>
		public FieldLength Width
		{
			get { return _width; }
			set { _width = value; Changed(); }
		}

		public Type DataType { get; set; }

		public IValueConverter Converter
		{
			get { return _converter; }
			set { _converter = value; Changed(); }
		}

		public object ConverterParameter
		{
			get { return _converterParameter; }
			set { _converterParameter = value; Changed(); }
		}

		public FieldSettings Settings { get; private set; }

		internal object GetValue(object dataItem)
		{
			return _property == null || dataItem == null ? null : _property.GetValue(dataItem);
		}

		internal object GetConvertedValue(object dataItem)
		{
			object value = GetValue(dataItem);
			return _converter == null ? value : _converter.Convert(value, typeof(string), _converterParameter, CultureInfo.CurrentCulture);
		}

		private void Changed()
		{
			if (Owner != null)
			{
				Owner.InvalidateFields();
			}
		}

		/// <summary>
		/// Builds the grid column. A CellValuePresenterStyle is carried over to the cells once per
		/// style object, so fields sharing a style share the cell style too.
		/// </summary>
		internal DataGridColumn CreateColumn(Dictionary<Style, Style> cellStyles)
		{
			DataGridTextColumn column = new DataGridTextColumn
			{
				Header = _label,
				IsReadOnly = !Settings.AllowEdit,
				CanUserResize = Settings.AllowResize,
				Width = _width.Value > 0 ? new DataGridLength(_width.Value) : DataGridLength.Auto
			};
			if (Settings.CellMinWidth > 0)
			{
				column.MinWidth = Settings.CellMinWidth;
			}
			if (_property != null)
			{
				Binding binding = new Binding { Path = new PropertyPath("DataItem.(0)", _property), Mode = BindingMode.OneWay, Converter = _converter, ConverterParameter = _converterParameter };
				if (Settings.EditorStyle != null && Settings.EditorStyle.TargetType == typeof(XamDateTimeEditor))
				{
					foreach (SetterBase setterBase in Settings.EditorStyle.Setters)
					{
						Setter setter = setterBase as Setter;
						if (setter != null && setter.Property == XamDateTimeEditor.FormatProperty)
						{
							binding.StringFormat = (string)setter.Value;
						}
						else if (setter != null && setter.Property == XamDateTimeEditor.FormatProviderProperty)
						{
							binding.ConverterCulture = setter.Value as CultureInfo;
						}
					}
				}
				column.Binding = binding;
			}
			Style source = Settings.CellValuePresenterStyle;
			if (source != null)
			{
				Style cellStyle;
				if (!cellStyles.TryGetValue(source, out cellStyle))
				{
					cellStyle = new Style(typeof(DataGridCell));
					foreach (SetterBase setter in source.Setters)
					{
						cellStyle.Setters.Add(setter);
					}
					foreach (TriggerBase trigger in source.Triggers)
					{
						cellStyle.Triggers.Add(trigger);
					}
					cellStyles.Add(source, cellStyle);
				}
				column.CellStyle = cellStyle;
			}
			return column;
		}
	}

	/// <summary>A field bound to no property of the data items; its cells stay empty.</summary>
	public class UnboundField : Field
	{
	}

	public struct FieldLength
	{
		public FieldLength(double value) : this()
		{
			Value = value;
		}

		public double Value { get; private set; }

		public override string ToString()
		{
			return Value.ToString(CultureInfo.CurrentCulture);
		}
	}

	/// <summary>The fields of a layout, in column order.</summary>
	public class FieldCollection : System.Collections.ObjectModel.ObservableCollection<Field>
	{
		private readonly XamDataGrid _grid;

		internal FieldCollection(XamDataGrid grid)
		{
			_grid = grid;
		}

		protected override void InsertItem(int index, Field item)
		{
			item.Owner = _grid;
			base.InsertItem(index, item);
			_grid.InvalidateFields();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			_grid.InvalidateFields();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			_grid.InvalidateFields();
		}
	}
}
