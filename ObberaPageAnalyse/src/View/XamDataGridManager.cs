using System;
using System.Data;
using System.Windows;
using System.Windows.Media;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Infragistics.Windows.Helpers;
using log4net;
using TeldaNor;
using System.Windows.Input;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Linq;
using System.IO;
using Infragistics.Windows.Editors;
using Infragistics.Windows.Controls.Events;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Threading;
using SydaTia;
using System.Threading;

namespace Obbera.Page.View
{
    /// <summary>
    /// Sets up one XamDataGrid for the measurement screen: column layout, formatting, alarm
    /// colouring, custom clipboard copy and tracking of the selected row range. The handlers
    /// attached in the constructor stay attached until ReleaseGridRessources is called.
    /// </summary>
    internal class XamDataGridManager
    {
        #region Attributes

        private ObberaTabMeasurement _obberaTabMeasurement;
        private XamDataGrid _dataGrid;

        protected ILog _logger;
        public GridSelectionInfo gridSelectionInfo;
        #endregion
        #region SendOrPostCallback
        /// <summary>
        /// BusyCursor and NormalCursor are queued on the tab's dispatcher rather than set directly.
        /// Busy uses Send priority so it shows before long work starts. Normal uses ApplicationIdle
        /// so it is only restored after the pending layout and render work has run.
        /// </summary>
        private static SendOrPostCallback BusyCursor = delegate {
            Application.Current.MainWindow.Cursor = System.Windows.Input.Cursors.Wait;
        };
        private static SendOrPostCallback NormalCursor = delegate {
            Application.Current.MainWindow.Cursor = null;
        };
        #endregion

        #region Constructor

        /// <summary>
        /// Clears any Unicode text already on the clipboard before the handlers are attached, for
        /// the reason given in the comment below.
        /// </summary>
        public XamDataGridManager(ObberaTabMeasurement pObberaTabMeasurement, XamDataGrid pDataGrid)
        {
            this._obberaTabMeasurement = pObberaTabMeasurement;
            this._dataGrid = pDataGrid;

            //Erhalte eigene Instanz des log4net Logger
            this._logger = LogManager.GetLogger(this.GetType().FullName);

            //wenn die Zwischenablage noch ungleich leer ist, wird der Inhalt gelöscht.
            //dies muss hier noch einmal explizit gemacht werden, da der Inhalt sonst wieder in die Zwischenablage
            //zurückgeschrieben wird.
            if (Clipboard.ContainsData(DataFormats.UnicodeText))
            {
                Clipboard.Clear();
            }

            //nun noch die Handler am DataGrid anmelden
            this.attachHandlers();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Every handler attached here must be detached in ReleaseGridRessources. Keep the two
        /// lists in step when adding or removing a handler.
        /// </summary>
        private void attachHandlers()
        {
            //EventHandler für selbst geschriebene Clipboardkopierung von Markierten datenzellen
            this._dataGrid.ClipboardCopying += dataGrid_ClipboardCopyingHandler;

            //EventHandler für Änderungen an den Feldlayouts
            this._dataGrid.FieldLayouts.CollectionChanged += dataGrid_CollectionChangedHandler;

            //EventHandler für Tastatureingaben
            this._dataGrid.KeyDown += dataGrid_KeyDownHandler;

            //Hanlder zum Einlesen der selektierten Daten
            this._dataGrid.SelectedItemsChanged += dataGrid_SelectedItemsChangedHandler;

            //Hanlder für Fehlermeldung (keine Selektion möglich, da zu viele Selektiont, zu viel Selektion im Clipboard)
            this._dataGrid.SelectedItemsChanging += dataGrid_SelectedItemsChangingHandler;

        }
        /// <summary>
        /// formatiert das übergebne Datagrid so, dass angezeigte Tabellen schön aussehen.
        /// </summary>
        /// <param name="pMeasurement"></param>
        /// <param name="pAlarmTable"></param>
        /// <param name="pVmAlarmArrayList"></param>
        /// <param name="pIsAlarmTable"></param>
        public void FormatTable(IMeasurement pMeasurement, DataTable pAlarmTable, VMAlarmArrayList pVmAlarmArrayList, bool pIsAlarmTable)
        {

            // Rebuilds the whole layout on every call. The data source is cleared and the field
            // layouts are removed first, so the fields are regenerated from the new source.
            this._dataGrid.AutoFit = false;
            //set several DataPresenter settings
            this._dataGrid.Theme = "Aero";
            
            this._dataGrid.FieldLayoutSettings.AutoGenerateFields = true;
            this._dataGrid.GroupByAreaLocation = GroupByAreaLocation.AboveDataArea;
            this._dataGrid.FieldLayoutSettings.AllowClipboardOperations = AllowClipboardOperations.All;

            this._dataGrid.FieldLayoutSettings.CopyFieldLabelsToClipboard = true;
            this._dataGrid.FieldLayoutSettings.AllowDelete = false;
            this._dataGrid.FieldLayoutSettings.SelectionTypeRecord = Infragistics.Windows.Controls.SelectionType.Extended;

            // The source must be null before the layouts are cleared. After that,
            // AutoGenerateFields builds fresh fields from the source assigned below.
            this._dataGrid.DataSource = null;
            if (this._dataGrid.FieldLayouts.Count > 0)
            {
                this._dataGrid.FieldLayouts.Clear();
            }
            this._dataGrid.FieldLayoutSettings.DataRecordSizingMode = DataRecordSizingMode.SizableSynchronized;

            // Alarm view prefers the VMAlarmArrayList wrapper and falls back to the DataTable view
            // when the list is null. Any other view is built from the measurement.
            if (pIsAlarmTable)
            {
                if (pVmAlarmArrayList != null)
                {
                    this._dataGrid.DataSource = new DVAlarmRecordCollection(pVmAlarmArrayList);
                }
                else
                {
                    this._dataGrid.DataSource = pAlarmTable.DefaultView;

                }
            }
            else
            {
                this._dataGrid.DataSource = new DVRecordCollection(pMeasurement);
            }

            //nun muss das Fenster geupdatet werden, um auf die neu entstandenen felder zugreifen zu können.
            this._dataGrid.UpdateLayout();

            //Hier über einen Index die Titel der einzelnen Spalten setzten
            //zuvor noch die Leerspalten entfernen

            this._dataGrid.FieldLayouts[0].Fields[1].Label = SydaTia.Localize.GetText("DateTime");
            // Number of generated trailing fields to drop. For a measurement the layout keeps
            // field 0, the date field and one field per channel. For example, 40 generated fields
            // with 8 channels leaves 40 - 2 - 8 = 30 fields to remove. For an alarm list the count
            // is whatever exceeds NumberOfColumns. It stays 0 when the alarm table comes from the
            // DataTable.
            int tRemoveCountFields = 0;
            if (pIsAlarmTable)
            {
                if (pVmAlarmArrayList != null)
                {
                    tRemoveCountFields = (this._dataGrid.FieldLayouts[0].Fields.Count) - pVmAlarmArrayList.NumberOfColumns;

                    for (int i = 0; i < pVmAlarmArrayList.MeasurementValueArrayAsDoubleArrays.Count; i++)
                    {
                       this._dataGrid.FieldLayouts[0].Fields[i + 2].Label = pVmAlarmArrayList.columnHeaders[i + 2];
                       this._dataGrid.FieldLayouts[0].Fields[i + 2].Settings.AllowCellVirtualization = true;
                    }
                }
            }
            else
            {
                // Data columns start at field index 2, after field 0 and the date field at index
                // 1. The labels below are offset by 2 for the same reason.
                tRemoveCountFields = (this._dataGrid.FieldLayouts[0].Fields.Count) - 2 - pMeasurement.NumberOfChannels;

                for (int i = 0; i < pMeasurement.MeasurementValueArrayAsDoubleArrays.Count; i++)
                {
                    IChannel channel = pMeasurement.GetChannel(i);
                   this._dataGrid.FieldLayouts[0].Fields[i + 2].Label = channel.Name + "[" + channel.Unit + "]";
                   this._dataGrid.FieldLayouts[0].Fields[i + 2].Settings.AllowCellVirtualization = true;
                }
            }

            //Nun Spalten löschen, die nicht mehr gebraucht werden (für Bsp. Kanäle, die mehr formatiert sind
            for (int i = 0; i < tRemoveCountFields; i++)
            {
               // Always removes the current last field, so only trailing fields are dropped and
               // the labelled columns at the front keep their indexes.
               this._dataGrid.FieldLayouts[0].Fields.Remove(this._dataGrid.FieldLayouts[0].Fields[this._dataGrid.FieldLayouts[0].Fields.Count - 1]);
            }

            //format the DateTime Column
            Style dateTimeColumnStyle = new Style();
            dateTimeColumnStyle.TargetType = typeof(XamDateTimeEditor);
            dateTimeColumnStyle.Setters.Add(new Setter(XamDateTimeEditor.FormatProperty, System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " " + System.Globalization.DateTimeFormatInfo.CurrentInfo.LongTimePattern));
            dateTimeColumnStyle.Setters.Add(new Setter(XamDateTimeEditor.FormatProviderProperty, CultureInfo.CurrentCulture));
            dateTimeColumnStyle.Setters.Add(new Setter(XamDateTimeEditor.AllowDropDownProperty, false));
            dateTimeColumnStyle.Setters.Add(new Setter(XamDateTimeEditor.PaddingProperty, new Thickness(0.0)));


            if (this._dataGrid.FieldLayouts[0].Fields.Count > 7)
            {
                this._dataGrid.AutoFit = false;
            }
            this._dataGrid.FieldLayouts[0].Fields[1].Settings.EditorStyle = dateTimeColumnStyle;

            this._dataGrid.FieldLayouts[0].Fields[1].Settings.LabelTextAlignment = System.Windows.TextAlignment.Center;

            //adapt colum width
            this._dataGrid.FieldLayouts[0].Fields[0].Width = new FieldLength(55);
            this._dataGrid.FieldLayouts[0].Fields[0].Settings.CellMinWidth = 55;
            this._dataGrid.FieldLayouts[0].Fields[0].Settings.AllowResize = false;


            this._dataGrid.FieldLayouts[0].Fields[1].Width = new FieldLength(120);
            this._dataGrid.FieldLayouts[0].Fields[1].Settings.CellMinWidth = 120;
            this._dataGrid.FieldLayouts[0].Fields[1].Settings.AllowResize = true;

            // Shares the remaining width among the data columns. The 170 and 55 are subtracted as
            // fixed space and the first two fields are excluded from the divisor. For example, a
            // grid 1000 wide with 10 fields gives (1000 - 225) / 8 = 96 per column. With fewer
            // than 5 fields a fixed width of 120 is used instead.
            int dataColumnWidth = ((int)_dataGrid.ActualWidth - 170 - 55) / (this._dataGrid.FieldLayouts[0].Fields.Count - 2);

            if (this._dataGrid.FieldLayouts[0].Fields.Count < 5)
            {
                dataColumnWidth = 120;
            }

            this._dataGrid.FieldLayouts[0].FieldSettings.CellClickAction = CellClickAction.SelectCell;

            //adopt styles for data cells
            for (int i = 0; i < this._dataGrid.FieldLayouts[0].Fields.Count; i++)
            {
                //set cell-editing to manuell (disaple edit)
                this._dataGrid.FieldLayouts[0].Fields[i].Settings.AllowEdit = false;
                // All fields are declared as string. The data columns still get their text from
                // the converters assigned below.
                this._dataGrid.FieldLayouts[0].Fields[i].DataType = typeof(string);
            }
            for (int i = ObberaTabMeasurement.firstDataCol; i < this._dataGrid.FieldLayouts[0].Fields.Count; i++)
            {
                string format = "N1";
                // Decimal places follow the precision of channel 0 only, also for alarm tables. A
                // precision of -1 or higher gives N1, -2 gives N2, and -3 or lower gives N3.
                if (pMeasurement.GetChannel(0).Precision < -1)
                {
                    format = "N2";
                }
                if (pMeasurement.GetChannel(0).Precision < -2)
                {
                    format = "N3";
                }

                if (pIsAlarmTable)
                {
                    // Alarm cells show an empty string for the Double.MinValue marker, while
                    // measurement cells show "----". Null and DBNull show empty text in both
                    // converters.
                    this._dataGrid.FieldLayouts[0].Fields[i].Converter = new DoubleAlarmNANConverter();
                    this._dataGrid.FieldLayouts[0].Fields[i].ConverterParameter = format;
                }
                else
                {
                    this._dataGrid.FieldLayouts[0].Fields[i].Converter = new DoubleNANConverter();
                    this._dataGrid.FieldLayouts[0].Fields[i].ConverterParameter = format;
                }

                this._dataGrid.FieldLayouts[0].Fields[i].Width = new FieldLength(dataColumnWidth);
                this._dataGrid.FieldLayouts[0].Fields[i].Settings.CellMinWidth = 60;

                Style alarmStyle = new Style();
                Style textEditorStyle = new Style();
                alarmStyle.TargetType = typeof(CellValuePresenter);
                alarmStyle.Setters.Add(new Setter(CellValuePresenter.HorizontalContentAlignmentProperty, HorizontalAlignment.Right));
                alarmStyle.Setters.Add(new Setter(CellValuePresenter.PaddingProperty, new Thickness(0.0)));

                // Only true on the first pass, when i is 2. Field 0 then receives the same
                // right-aligned style object that is later given to field 2, including any
                // triggers added to it below.
                if (i < 3)
                {
                    //set horizontal as the first column
                    this._dataGrid.FieldLayouts[0].Fields[0].Settings.CellValuePresenterStyle = alarmStyle;
                }

                // Only odd-numbered alarm columns are coloured. They are bound to the item's
                // "value" property for the preceding index, so column 3 reads value2. A positive
                // value shows red, and zero or a negative value shows blue. A value that is not a
                // double converts to null, matches neither trigger and keeps the default
                // foreground.
                if (pIsAlarmTable && i % 2 > 0)
                {
                    MultiDataTrigger trigger1 = new MultiDataTrigger();
                    Binding b1 = new Binding("DataItem.value" + (i - 1))
                    {
                        Converter = new AlarmTableColorConverter()
                    };
                    trigger1.Conditions.Add(new Condition(b1, true));
                    trigger1.Setters.Add(new Setter(CellValuePresenter.ForegroundProperty, Brushes.Red));
                    alarmStyle.Triggers.Add(trigger1);
                    MultiDataTrigger trigger2 = new MultiDataTrigger();
                    trigger2.Conditions.Add(new Condition(b1, false));
                    trigger2.Setters.Add(new Setter(CellValuePresenter.ForegroundProperty, Brushes.Blue));
                    alarmStyle.Triggers.Add(trigger2);
                }

                this._dataGrid.FieldLayouts[0].Fields[i].Settings.CellValuePresenterStyle = alarmStyle;
                this._dataGrid.FieldLayouts[0].Fields[i].Settings.AllowResize = true;

                textEditorStyle.TargetType = typeof(XamTextEditor);
                this._dataGrid.FieldLayouts[0].Fields[i].Settings.EditorStyle = textEditorStyle;
            }

            // add an unbound column
            this._dataGrid.FieldLayouts[0].Settings.HighlightAlternateRecords = true;
            // Trailing unbound filler column. It is excluded from the width sum below so it can
            // take up the leftover space.
            this._dataGrid.FieldLayouts[0].Fields.Add((Field) new UnboundField());
            this._dataGrid.FieldLayouts[0].Fields[this._dataGrid.FieldLayouts[0].Fields.Count - 1].Settings.AllowEdit = false;

            //if there is unused space, add it to the LAST column
            if (this._dataGrid.AutoFit == false)
            {
                // The sum parses each field's Width text as a number. This relies on every counted
                // field having been given a numeric pixel width above.
                double actualWidth = 0;
                for (int i = 0; i < this._dataGrid.FieldLayouts[0].Fields.Count - 1; i++)
                {
                    actualWidth += double.Parse(this._dataGrid.FieldLayouts[0].Fields[i].Width.ToString());
                }
                
                // Leftover viewport width, keeping a 20 margin. For example, a viewport of 900
                // with 800 used gives the filler 80. If nothing is left, the filler shrinks to
                // width 2.
                actualWidth = this._dataGrid.ScrollInfo.ViewportWidth - actualWidth -20;

                if (actualWidth > 0)
                {
                    this._dataGrid.FieldLayouts[0].Fields[this._dataGrid.FieldLayouts[0].Fields.Count - 1].Width = new FieldLength(actualWidth);
                }
                else
                {
                this._dataGrid.FieldLayouts[0].Fields[this._dataGrid.FieldLayouts[0].Fields.Count - 1].Width = new FieldLength(2);

                }
            }
        }

        
        /// <summary>
        /// da Infragistics selbst definierte XamDataGridGrids einsetzt, müssen diese andere Handler 
        /// verwendent werden.
        /// </summary>
        public void ReleaseGridRessources()
        {
            // Detaches the same five handlers attached in attachHandlers, then empties the items
            // and the source. The comment at the end gives the reason the handlers must be
            // removed.
            this._dataGrid.KeyDown -= dataGrid_KeyDownHandler;
            this._dataGrid.ClipboardCopying -= dataGrid_ClipboardCopyingHandler;
            this._dataGrid.FieldLayouts.CollectionChanged -= dataGrid_CollectionChangedHandler;
            this._dataGrid.SelectedItemsChanged -= dataGrid_SelectedItemsChangedHandler;
            this._dataGrid.SelectedItemsChanging -= dataGrid_SelectedItemsChangingHandler;
            this._dataGrid.DataItems.Clear();
            this._dataGrid.DataSource = null;




            //löschen aller Handler
            //werden die Datagridhandler nicht wieder gelöscht, setzt der Speichermanager eine Speicherausnahme,weil die Speicherbereiche
            //nicht mehr zugänglich sind, weil die Handler in den DataGrid noch zugeordnet sind.
        }

        #endregion

        #region Event Handler
        private void dataGrid_KeyDownHandler(object sender, KeyEventArgs e)
        {


            if (e.Key == Key.C)
            {
                if (Keyboard.Modifiers == ModifierKeys.Control)
                {
                }
            }
        }

        /// <summary>
        /// in eine neue StringBuilder Instanz werden Strings aus verschiedenen (int und Double, TimeSpan) geschrieben. danach
        /// wird der leerer Inhatl der ZWischenablage gesetzt und der StringBulider-String wird mit in die Zwischenablage geschrieben.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_ClipboardCopyingHandler(object sender, ClipboardCopyingEventArgs e)
        {
            // Replaces the grid's own copy: a header line of field labels, then one tab-separated
            // line per selected record (or per record holding selected cells), each line ending in CRLF.
            try
            {
                
                // BUSY:Every much time will elapse - set cursor busy
                _obberaTabMeasurement.Dispatcher.BeginInvoke(DispatcherPriority.Send, BusyCursor, null);

                Clipboard.Clear();
                // Same 750000-record limit as in dataGrid_SelectedItemsChangingHandler. When it is
                // exceeded, nothing is copied and the clipboard has already been cleared.
                if (e.RecordCount > 750000) //speed-up for large tables
                {
                    e.Cancel = true;
                    System.Windows.MessageBox.Show(SydaTia.Localize.GetText("OversizedTableWarning")); //Attention: The Table is oversized and will not be copied!
                    return;
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    StringBuilder st = new StringBuilder();
                    //copy header
                    for (int i = 0; i < this._dataGrid.FieldLayouts[0].Fields.Count; i++)
                    {
                        st.Append(this._dataGrid.FieldLayouts[0].Fields[i].Label);
                        st.Append("\t");
                    }

                    st.Append("\r\n");
                    //copy selection from dataset
                    List<Record> tRecords = this._dataGrid.SelectedItems.Records.Cast<Record>().ToList();
                    if (tRecords.Count == 0)
                    {
                        tRecords = this._dataGrid.SelectedItems.Cells.Cast<Cell>().Select(c => (Record)c.Record).Distinct().ToList();
                    }
                    for (int k = 0; k < tRecords.Count; k++)
                    {
                        // Assumes every selected record is a DataRecord with a cell for each field
                        // in layout 0, including the trailing unbound field.
                        DataRecord row = tRecords[k] as DataRecord;
                        // The first two cells are copied as raw values. The data columns use
                        // ConvertedValue so the copied text matches the formatted text on screen,
                        // including the "----" or empty markers.
                        st.Append(row.Cells[0].Value);
                        st.Append("\t");
                        st.Append(row.Cells[1].Value);
                        st.Append("\t");

                        for (int i = ObberaTabMeasurement.firstDataCol; i < this._dataGrid.FieldLayouts[0].Fields.Count; i++)
                        {
                            st.Append(row.Cells[i].ConvertedValue);
                            st.Append("\t");
                        }
                        st.Append("\r\n");

                    }
                    Clipboard.SetData(DataFormats.UnicodeText, st.ToString());

                }
            }
            catch (Exception ex)
            {
                _logger.Warn(ex.Message);
            }
            finally
            {
                // Always cancels and marks the event handled, even after an exception or the early
                // return. The grid's built-in copy therefore never overwrites this text. The
                // normal cursor is restored on every path.
                e.Cancel = true;
                e.Handled = true;
                //NORM: Time consuming work completed - set normal cursor
                _obberaTabMeasurement.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, NormalCursor, null);
            }
        }

        private string doubleNANConverter1(object value)
        {
            if (value == null || value is DBNull)
                return "";
            // Double.MinValue serves as the no-value marker. Anything greater is formatted as N2
            // and the marker itself becomes "----". The value is cast directly, so it must be a
            // boxed double.
            if ((double)value > Double.MinValue)
                return ((double)value).ToString("N2");
            else
                return "----";
        }

        private string doubleNANConverter2(object value)
        {
            if (value == null || value is DBNull)
                return "";
            if ((double)value > Double.MinValue)
                return ((double)value).ToString("N2");
            else
                return "";
        }

        /// <summary>
        /// setzt den Cursor zurück, wenn sich die Feldlayouts des DataGrid geändert haben.
        /// </summary>
        /// <param name="sender">der Sender</param>
        /// <param name="e">EventHandlerParameter</param>
        private void dataGrid_CollectionChangedHandler(object sender, EventArgs e)
        {
            // Restores the cursor only when a source is set and the table or alarms are not
            // flagged visible on the view model. The DataContext is expected to be a VMMesurement.
            if (this._dataGrid.DataSource != null && (_obberaTabMeasurement.DataContext as VMMesurement).VisibleTableOrAlarms == false)
            {
                //NORM: Time consuming work completed - set normal cursor
                _obberaTabMeasurement.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, NormalCursor, null);
            }
        }

        /// <summary>
        /// prüft die Größe der neuen Selektion
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_SelectedItemsChangingHandler(object sender, SelectedItemsChangingEventArgs e)
        {
            // More than 10000 records switches to the busy cursor.
            // dataGrid_SelectedItemsChangedHandler restores it once the selection has been
            // applied.
            if (e.NewSelection.Records.Count > 10000)
            {
                //BUSY:Every much time will elapse - set cursor busy
                _obberaTabMeasurement.Dispatcher.BeginInvoke(DispatcherPriority.Send, BusyCursor, null);
            }
            // The selection is rejected before it is applied. Because it is cancelled, the changed
            // handler will not run, so the cursor is reset here.
            if (e.NewSelection.Records.Count > 750000) //sonst stürzt die Clipboard-Operation ab
            {
                e.Cancel = true;
                System.Windows.MessageBox.Show(SydaTia.Localize.GetText("OversizedTableWarning")); //Attention: The Table is oversized and will not be copied!
                //NORM: Time consuming work completed - set normal cursor
                _obberaTabMeasurement.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, NormalCursor, null);
            }
        }

        /// <summary>
        /// Handler für die Selektierungsänderung
        /// </summary>
        /// <param name="sender">XamDataGrid</param>
        /// <param name="e">Event Handler</param>
        private void dataGrid_SelectedItemsChangedHandler(object sender, SelectedItemsChangedEventArgs e)
        {
            // An empty selection only restores the cursor. gridSelectionInfo then keeps the
            // previous range.
            if (this._dataGrid.SelectedItems.Records.Count == 0)
            {
                _obberaTabMeasurement.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, NormalCursor, null);
                return;
            }
            // The first and last selected records can be in either order depending on the drag
            // direction. After the swap, min holds the smaller row index and max holds the larger
            // one. For example, selecting from row 40 up to row 12 stores min 12 and max 40.
            int minRow = MeasurementRow(this._dataGrid.SelectedItems.Records[0]);
            int maxRow = MeasurementRow(this._dataGrid.SelectedItems.Records[this._dataGrid.SelectedItems.Records.Count - 1]);
            if (minRow > maxRow)
            {
                int temp = maxRow;
                maxRow = minRow;
                minRow = temp;
            }
            gridSelectionInfo.min = minRow;
            gridSelectionInfo.max = maxRow;
            gridSelectionInfo.NumberOfSelectedValues = this._dataGrid.SelectedItems.Records.Count;
            //NORM: Time consuming work completed - set normal cursor
            _obberaTabMeasurement.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, NormalCursor, null);
        }

        /// <summary>
        /// The measurement row a record shows: its index, or in the alarm list the row its alarm
        /// names (alarm ids count rows from 1).
        /// </summary>
        private static int MeasurementRow(Record pRecord)
        {
            DVAlarmRecord alarm = ((DataRecord)pRecord).DataItem as DVAlarmRecord;
            return alarm == null ? pRecord.Index : alarm.id - 1;
        }
        #endregion

        #region ValueConverter
        [ValueConversion(typeof(double), typeof(bool))]
        public class AlarmTableColorConverter : IValueConverter
        {
            public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
            {
                if (value is double)
                {
                    // Returns true for a positive double, which drives the red trigger, and false
                    // for zero or a negative value. Any other input returns null, so neither
                    // colour trigger fires.
                    return ((double)value > 0.0) ? true : false;
                }
                return null;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }

        public class DoubleAlarmNANConverter : IValueConverter
        {

            public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
            {
                if (value == null || value is DBNull)
                    return "";
                // The parameter must be a numeric format string such as "N2". It is applied with
                // the thread's current culture, not the culture argument.
                return ((double)value > Double.MinValue) ? ((double)value).ToString(parameter.ToString()) : "";
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }

        public class DoubleNANConverter : IValueConverter
        {

            public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
            {
                // A failed cast or format shows the message and then falls through to an empty
                // cell.
                try
                {
                    if (value == null || value is DBNull)
                        return "";
                    return ((double)value > Double.MinValue) ? ((double)value).ToString(parameter.ToString()) : "----";
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                return "";
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }
        #endregion
    }
}
