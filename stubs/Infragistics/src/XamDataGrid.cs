// Stands in for the Infragistics WPF data grid: a WPF DataGrid that shows its DataSource through field layouts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Helpers;

namespace Infragistics.Windows.DataPresenter
{
	/// <summary>
	/// Read-only grid of the records of DataSource. Setting a DataSource while there is no field
	/// layout makes one with a field per property of the items (AutoGenerateFields); the columns
	/// follow the fields of the first layout. Copying raises ClipboardCopying first, and every
	/// selection change raises SelectedItemsChanging (which can cancel it) and SelectedItemsChanged.
	/// </summary>
	public class XamDataGrid : DataGrid
	{
		public static readonly RoutedEvent ClipboardCopyingEvent = EventManager.RegisterRoutedEvent("ClipboardCopying", RoutingStrategy.Bubble,
			typeof(EventHandler<ClipboardCopyingEventArgs>), typeof(XamDataGrid));

		public static readonly RoutedEvent SelectedItemsChangingEvent = EventManager.RegisterRoutedEvent("SelectedItemsChanging", RoutingStrategy.Bubble,
			typeof(EventHandler<SelectedItemsChangingEventArgs>), typeof(XamDataGrid));

		public static readonly RoutedEvent SelectedItemsChangedEvent = EventManager.RegisterRoutedEvent("SelectedItemsChanged", RoutingStrategy.Bubble,
			typeof(EventHandler<SelectedItemsChangedEventArgs>), typeof(XamDataGrid));

		private IEnumerable _dataSource;
		private bool _autoFit;
		private bool _fieldsPending;
		private bool _restoringSelection;

		public XamDataGrid()
		{
			AutoGenerateColumns = false;
			CanUserSortColumns = false;
			CanUserReorderColumns = false;
			SelectionUnit = DataGridSelectionUnit.FullRow;
			AlternatingRowBackground = SystemColors.ControlLightBrush;
			FieldLayoutSettings = new FieldLayoutSettings();
			FieldLayouts = new FieldLayoutCollection();
			FieldLayouts.CollectionChanged += delegate { InvalidateFields(); };
			// Nothing here reads DataItems, so items added to it are never shown, unlike
			// Infragistics, whose grid shows its DataItems when no DataSource is set.
			DataItems = new ObservableCollection<object>();
			SelectedItems = new SelectedItemHolder(base.SelectedItems);
		}

		public event EventHandler<ClipboardCopyingEventArgs> ClipboardCopying
		{
			add { AddHandler(ClipboardCopyingEvent, value); }
			remove { RemoveHandler(ClipboardCopyingEvent, value); }
		}

		public event EventHandler<SelectedItemsChangingEventArgs> SelectedItemsChanging
		{
			add { AddHandler(SelectedItemsChangingEvent, value); }
			remove { RemoveHandler(SelectedItemsChangingEvent, value); }
		}

		public event EventHandler<SelectedItemsChangedEventArgs> SelectedItemsChanged
		{
			add { AddHandler(SelectedItemsChangedEvent, value); }
			remove { RemoveHandler(SelectedItemsChangedEvent, value); }
		}

		/// <summary>True: the columns share the grid's width, except those given a width.</summary>
		public bool AutoFit
		{
			get { return _autoFit; }
			set
			{
				_autoFit = value;
				ColumnWidth = value ? new DataGridLength(1, DataGridLengthUnitType.Star) : DataGridLength.SizeToHeader;
			}
		}

		public string Theme { get; set; }

		public GroupByAreaLocation GroupByAreaLocation { get; set; }

		public FieldLayoutSettings FieldLayoutSettings { get; set; }

		public FieldLayoutCollection FieldLayouts { get; private set; }

		/// <summary>Items held by the grid apart from its DataSource.</summary>
		public ObservableCollection<object> DataItems { get; private set; }

		public new SelectedItemHolder SelectedItems { get; private set; }

		/// <summary>The scrolling part of the grid; its viewport is the visible area of the records.</summary>
		public ScrollViewer ScrollInfo
		{
			get
			{
				ApplyTemplate();
				return GetTemplateChild("DG_ScrollViewer") as ScrollViewer;
			}
		}

		public IEnumerable DataSource
		{
			get { return _dataSource; }
			set
			{
				_dataSource = value;
				if (value != null && FieldLayouts.Count == 0 && FieldLayoutSettings.AutoGenerateFields)
				{
					FieldLayouts.Add(new FieldLayout(this, ItemProperties(value)));
				}
				ItemsSource = value == null ? null : new RecordList(this, value);
			}
		}

		private static PropertyDescriptorCollection ItemProperties(IEnumerable items)
		{
			ITypedList typedList = items as ITypedList;
			if (typedList != null)
			{
				return typedList.GetItemProperties(null);
			}
			foreach (object item in items)
			{
				return TypeDescriptor.GetProperties(item);
			}
			return PropertyDescriptorCollection.Empty;
		}

		/// <summary>Rebuilds the columns once the current round of changes to the fields is done.</summary>
		internal void InvalidateFields()
		{
			if (!_fieldsPending)
			{
				_fieldsPending = true;
				Dispatcher.BeginInvoke(DispatcherPriority.DataBind, new Action(BuildColumns));
			}
		}

		private void BuildColumns()
		{
			_fieldsPending = false;
			Columns.Clear();
			if (FieldLayouts.Count == 0)
			{
				return;
			}
			FieldLayout layout = FieldLayouts[0];
			AlternationCount = layout.Settings.HighlightAlternateRecords ? 2 : 0;
			Dictionary<Style, Style> cellStyles = new Dictionary<Style, Style>();
			foreach (Field field in layout.Fields)
			{
				Columns.Add(field.CreateColumn(cellStyles));
			}
		}

		protected override void OnExecutedCopy(ExecutedRoutedEventArgs args)
		{
			ClipboardCopyingEventArgs e = new ClipboardCopyingEventArgs(ClipboardCopyingEvent, this, base.SelectedItems.Count);
			RaiseEvent(e);
			if (!e.Cancel && FieldLayoutSettings.AllowClipboardOperations != AllowClipboardOperations.None)
			{
				ClipboardCopyMode = FieldLayoutSettings.CopyFieldLabelsToClipboard ? DataGridClipboardCopyMode.IncludeHeader : DataGridClipboardCopyMode.ExcludeHeader;
				base.OnExecutedCopy(args);
			}
		}

		protected override void OnSelectionChanged(SelectionChangedEventArgs e)
		{
			base.OnSelectionChanged(e);
			if (_restoringSelection)
			{
				return;
			}
			SelectedItemsChangingEventArgs changing = new SelectedItemsChangingEventArgs(SelectedItemsChangingEvent, this, SelectedItems);
			RaiseEvent(changing);
			if (changing.Cancel)
			{
				HashSet<object> added = new HashSet<object>(e.AddedItems.Cast<object>());
				List<object> former = base.SelectedItems.Cast<object>().Where(item => !added.Contains(item)).Concat(e.RemovedItems.Cast<object>()).ToList();
				Dispatcher.BeginInvoke(DispatcherPriority.Send, new Action(() => RestoreSelection(former)));
				return;
			}
			RaiseEvent(new SelectedItemsChangedEventArgs(SelectedItemsChangedEvent, this));
		}

		private void RestoreSelection(List<object> former)
		{
			_restoringSelection = true;
			try
			{
				BeginUpdateSelectedItems();
				base.SelectedItems.Clear();
				foreach (object item in former)
				{
					base.SelectedItems.Add(item);
				}
				EndUpdateSelectedItems();
			}
			finally
			{
				_restoringSelection = false;
			}
		}
	}
}
