/*
 * Turns a measurement into an indexable, enumerable sequence of DVRecord objects without copying
 * the data up front. Count is the measurement's row count. The indexer assembles a record for one
 * row on each read, and enumeration is handed to DVRecordsEnumerator.
 */
using System.Collections;

namespace TeldaNor
{
    public class DVRecords : IEnumerable
    {
        #region Member
        private IMeasurement _Measurement;
        private DVRecord record = new DVRecord();
        #endregion

        #region Konstruktoren
        public DVRecords(IMeasurement pMeasurement)
        {
            _Measurement = pMeasurement;           
        }
        #endregion

        #region Properties
        public int Count
        {
            get
            {
                return _Measurement.NumberOfRows;
            }
        }
        #endregion

        #region Methoden
        public IEnumerator GetEnumerator()
        {
            return new DVRecordsEnumerator(_Measurement);
        }

        public object this[int pIndex]
        {
            get
            {
                DVRecord _record = new DVRecord();
                _record.id = pIndex + 1;
                // An index outside DateArray throws IndexOutOfRangeException from this array
                // access.
                _record.time = _Measurement.DateArray[pIndex];                
                // The channel arrays are read as [channel][row]. Only channels 0 to 6 land in
                // value1 to value7; later channels match no branch and are skipped.
                for (int i = 0; i < _Measurement.MeasurementValueArrayAsDoubleArrays.Count; i++)
                {
                    if (i == 0) _record.value1 = _Measurement.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 1) _record.value2 = _Measurement.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 2) _record.value3 = _Measurement.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 3) _record.value4 = _Measurement.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 4) _record.value5 = _Measurement.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 5) _record.value6 = _Measurement.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                    if (i == 6) _record.value7 = _Measurement.MeasurementValueArrayAsDoubleArrays[i][pIndex];
                }
                return _record;
            }
            // Assignments through the indexer are ignored.
            set
            {
            }
        }
        #endregion
    }
}
