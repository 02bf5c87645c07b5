/*
 * Walks a measurement's rows and produces a fresh DVRecord for the current row on each read of
 * Current. MoveNext only advances a position counter and compares it with NumberOfRows. The record
 * is then built lazily from DateArray and the per-channel value arrays. The mapping is the same as
 * in the DVRecords indexer, so a change to one needs the same change in the other.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tcddka;
using NValidate;

namespace TeldaNor
{
    public class DVRecordsEnumerator : IEnumerator
    {
        #region Member
        private IMeasurement _Measurement;
        /// <summary>
        /// -1 means "before the first row", so MoveNext must be called once before Current is
        /// valid.
        /// </summary>
        private int position = -1;
        #endregion

        #region Konstruktor
        public DVRecordsEnumerator(IMeasurement pMeasurement)
        {
            _Measurement = pMeasurement;            
        }
        #endregion

        #region Methoden        
        public bool MoveNext()
        {
            // The position keeps growing on calls past the end, so MoveNext keeps returning false
            // until Reset is called.
            position++;
            return (position < _Measurement.NumberOfRows);
        }

        public void Reset()
        {
            position = -1;
        }
        #endregion

        #region Properties
        public object Current
        {
            get
            {
                try
                {                   
                    return getDVRecord(position);
                }
                catch (IndexOutOfRangeException)
                {
                    // Reading Current before the first MoveNext or after the end hits an
                    // out-of-range array index. That error is reported as
                    // InvalidOperationException, as the IEnumerator contract expects.
                    throw new InvalidOperationException();
                }
            }
        }        

        private DVRecord getDVRecord(int pIndex)
        {
            DVRecord _record = new DVRecord();
            _record.id = pIndex + 1;            
            _record.time = _Measurement.DateArray[pIndex];   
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


        #endregion
    }
}
