/*
 * Sets up the analysis page and gives a read-only list view of alarm data. AnalyseModule is
 * created once, on first request. SetView collects two view roles, and once it holds both it
 * builds a PresenterAnalyse from them and the analysis view's Model. DVAlarmRecordCollection wraps
 * DVAlarmRecords to satisfy IList. DVAlarmRecords and DVAlarmRecordsEnumerator each turn one row
 * of a VMAlarmArrayList into a fresh DVAlarmRecord on demand, so no records are kept. Each record
 * carries an id, a time and up to fourteen measurement values.
 */
using System.Windows;
using SydaTia;
using Obbera.Model;
using System.Collections;
using TeldaNor;
using System.Timers;
using System.Windows.Controls;
using System.IO.IsolatedStorage;
using System;
using System.Drawing;
using C1.WPF.C1Chart;
using C1.WPF.Extended.Chart;
using System.Windows.Threading;
using System.Linq;
namespace Obbera.Page
{
    /// <summary>
    /// Both properties return the same value, the system menu font. They use the Windows Forms
    /// SystemInformation class and System.Drawing.Font, not WPF font types.
    /// </summary>
    public class UIDefaults
    {
        public static Font DialogFont
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MenuFont;
            }
        }

        public static Font MenuFont
        {
            get
            {
                return System.Windows.Forms.SystemInformation.MenuFont;
            }
        }
    }
    public class AnalyseModule
    {
        /// <summary>
        /// Set on the first GetInstance call and never cleared, so every later call returns the
        /// same object.
        /// </summary>
        private static AnalyseModule _instance;

        /// <summary>
        /// The view roles are remembered across SetView calls. The two roles may come from separate
        /// calls or from one view that implements both.
        /// </summary>
        private IObsaRa _IObsaRa;

        private IObberaPageImport _IObberaPageImport;

        private AnalyseModule()
        {

        }

        public static AnalyseModule GetInstance()
        {
            if (_instance != null) return _instance;

            _instance = new AnalyseModule();
            return _instance;
        }

        /// <summary>
        /// A later view of the same role replaces the earlier one. A view that matches neither
        /// interface changes no field, but it still reaches the check below.
        /// </summary>
        public void SetView(IView view)
        {
            if (view is IObsaRa)
            {
                _IObsaRa = view as IObsaRa;
            }

            if (view is IObberaPageImport)
            {
                _IObberaPageImport = view as IObberaPageImport;
            }

            // Once both roles are known, every call builds another presenter, even if its view
            // matched neither interface. The presenter object is not kept by this class.
            if (_IObsaRa != null && _IObberaPageImport != null)
            {
                // The analysis view must derive from ObberaPageBase, otherwise this cast throws
                // InvalidCastException. Its Model is passed to the presenter.
                new PresenterAnalyse(_IObsaRa, _IObberaPageImport, ((ObberaPageBase)_IObsaRa).Model);
            }
        }
    }

    #region Data Virtualisierung Animation

    /// <summary>
    /// A fixed-size, read-only IList over DVAlarmRecords. Add returns -1, Contains returns false
    /// and IndexOf returns -1. Clear, Insert, Remove, RemoveAt and the indexer setter do nothing.
    /// Only Count, the indexer getter, CopyTo and enumeration read the alarm rows.
    /// </summary>
    public class DVAlarmRecordCollection : IList
    {
        VMAlarmArrayList _vmAlarmArrayList;
        DVAlarmRecords _dvAlarmRecords;

        public DVAlarmRecordCollection(VMAlarmArrayList pVmAlarmArrayList)
        {
            this._vmAlarmArrayList = pVmAlarmArrayList;
            _dvAlarmRecords = new DVAlarmRecords(this._vmAlarmArrayList);
        }
        #region IList Members
        public int Add(object value)
        {
            return -1;
        }

        public void Clear()
        { }

        public bool Contains(object value)
        {
            return false;
        }

        #endregion
        #region ICollection Members

        /// <summary>
        /// Copies rows in order starting at pTargetIndexStart and stops early when the target array
        /// is full.
        /// </summary>
        public void CopyTo(Array pArray, int pTargetIndexStart)
        {
            for (int i = 0; i < _dvAlarmRecords.Count; i++)
            {
                // Example: with an array of length 10 and pTargetIndexStart 7, rows 0 to 2 go to
                // slots 7 to 9, and at i = 3 the method returns. If Count is -1, the loop does not
                // run.
                if (i >= pArray.Length - pTargetIndexStart) return;
                pArray.SetValue(_dvAlarmRecords[i], pTargetIndexStart + i);
            }
        }

        public int Count
        {
            get
            {
                return _dvAlarmRecords.Count;
            }
        }

        #endregion
        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return _dvAlarmRecords.GetEnumerator();
        }

        #endregion

        public void Insert(int index, object value)
        { }

        public int IndexOf(object pObject)
        { return -1; }

        public bool IsFixedSize
        {
            get { return true; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public void Remove(object value)
        { }

        public void RemoveAt(int index)
        { }

        /// <summary>
        /// Returns the inner DVAlarmRecords object, not this collection.
        /// </summary>
        public object SyncRoot
        {
            get { return _dvAlarmRecords; }
        }

        /// <summary>
        /// Each read builds a new record through DVAlarmRecords. Writes are ignored.
        /// </summary>
        public object this[int pIndex]
        {
            get
            {
                return this._dvAlarmRecords[pIndex];
            }
            set
            { }
        }

    }

    /// <summary>
    /// Gives indexed and enumerated access to the rows of a VMAlarmArrayList without copying them
    /// into records ahead of time.
    /// </summary>
    public class DVAlarmRecords : IEnumerable
    {
        VMAlarmArrayList _vmAlarmArrayList;
        DVAlarmRecord record = new DVAlarmRecord();

        public DVAlarmRecords(VMAlarmArrayList pVmAlarmArrayList)
        {
            _vmAlarmArrayList = pVmAlarmArrayList;

        }

        public int Count
        {
            get
            {
                // Returns -1 rather than 0 when there is no source list, so a loop bounded by
                // Count runs no iterations.
                if (_vmAlarmArrayList == null) return -1;
                return _vmAlarmArrayList.NumberOfRows;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new DVAlarmRecordsEnumerator(_vmAlarmArrayList);
        }

        /// <summary>
        /// Every read creates a new DVAlarmRecord. Two reads of the same index give two distinct
        /// objects, and changing a returned record does not change the source list.
        /// </summary>
        public object this[int pIndex]
        {
            get
            {
                DVAlarmRecord record = new DVAlarmRecord();
                record.id = _vmAlarmArrayList.IDArray[pIndex];
                record.time = _vmAlarmArrayList.DateArray[pIndex];

                // Series i fills value(i + 1). With 3 series, value1 to value3 are set and value4
                // to value14 stay 0.0. Series beyond the fourteenth are ignored, because no branch
                // matches i of 14 or more.
                for (int i = 0; i < (_vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays.Count); i++)
                {
                    if (i == 0) record.value1 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 1) record.value2 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 2) record.value3 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 3) record.value4 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 4) record.value5 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 5) record.value6 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 6) record.value7 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 7) record.value8 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 8) record.value9 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 9) record.value10 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 10) record.value11 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 11) record.value12 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 12) record.value13 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 13) record.value14 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                }

                return record;
            }
            set
            {
            }
        }
    }

    /// <summary>
    /// Walks the rows of the source list by position. A new instance starts before the first row.
    /// </summary>
    public class DVAlarmRecordsEnumerator : IEnumerator
    {
        VMAlarmArrayList _vmAlarmArrayList;
        int position = -1;
        public DVAlarmRecordsEnumerator(VMAlarmArrayList pVMAlarmArrayList)
        {
            this._vmAlarmArrayList = pVMAlarmArrayList;
        }

        /// <summary>
        /// NumberOfRows is read on every call, so rows added during enumeration are reached. After
        /// the end, position keeps growing and each further call returns false.
        /// </summary>
        public bool MoveNext()
        {
            position++;
            return (position < _vmAlarmArrayList.NumberOfRows);
        }

        public void Reset()
        { position = -1; }

        public object Current
        {
            get
            {
                // If the row lookup throws IndexOutOfRangeException, for example when Current is
                // read before the first MoveNext (position -1) or after the last row, it is
                // rethrown as InvalidOperationException, which is what IEnumerator.Current signals
                // in those states.
                try
                {
                    return getDVAlarmRecord(position);
                }
                catch (IndexOutOfRangeException)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// Builds a record the same way as the DVAlarmRecords indexer. A change to the mapping in
        /// one place needs the same change in the other.
        /// </summary>
        DVAlarmRecord getDVAlarmRecord(int pIndex)
        {
            DVAlarmRecord record = new DVAlarmRecord();

            record.id = _vmAlarmArrayList.IDArray[pIndex];
            record.time = _vmAlarmArrayList.DateArray[pIndex];

            for (int i = 0; i < (_vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays.Count); i++)
            {
                if (i == 0) record.value1 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                if (i == 1) record.value2 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                if (i == 2) record.value3 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                if (i == 3) record.value4 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                if (i == 4) record.value5 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                if (i == 5) record.value6 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                if (i == 6) record.value7 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                if (i == 7) record.value8 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                if (i == 8) record.value9 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                if (i == 9) record.value10 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                if (i == 10) record.value11 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                if (i == 11) record.value12 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                if (i == 12) record.value13 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                if (i == 13) record.value14 = _vmAlarmArrayList.MeasurementValueArrayAsDoubleArrays[i][pIndex];
            }
            return record;
        }
    }

    /// <summary>
    /// One alarm row: an id, a time and fourteen measurement slots. A slot that the mapping does
    /// not fill keeps its default of 0.0.
    /// </summary>
    public class DVAlarmRecord
    {
        int _id;
        DateTime _time;
        double _value1;
        double _value2;
        double _value3;
        double _value4;
        double _value5;
        double _value6;
        double _value7;
        double _value8;
        double _value9;
        double _value10;
        double _value11;
        double _value12;
        double _value13;
        double _value14;

        public int id { get { return _id; } set { _id = value; } }
        public DateTime time { get { return _time; } set { _time = value; } }
        public double value1 { get { return _value1; } set { _value1= value; } }
        public double value2 { get { return _value2; } set { _value2 = value; } }
        public double value3 { get { return _value3; } set { _value3 = value; } }
        public double value4 { get { return _value4; } set { _value4 = value; } }
        public double value5 { get { return _value5; } set { _value5 = value; } }
        public double value6 { get { return _value6; } set { _value6 = value; } }
        public double value7 { get { return _value7; } set { _value7 = value; } }
        public double value8 { get { return _value8; } set { _value8 = value; } }
        public double value9 { get { return _value9; } set { _value9 = value; } }
        public double value10 { get { return _value10; } set { _value10 = value; } }
        public double value11 { get { return _value11; } set { _value11 = value; } }
        public double value12 { get { return _value12; } set { _value12 = value; } }
        public double value13 { get { return _value13; } set { _value13 = value; } }
        public double value14 { get { return _value14; } set { _value14 = value; } }
    }
    #endregion  
}
