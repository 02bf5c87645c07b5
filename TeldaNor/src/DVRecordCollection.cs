/*
 * Exposes a measurement's rows as a read-only, fixed-size IList of DVRecord objects. Reads are
 * delegated to a DVRecords wrapper. Count, the indexer getter, CopyTo and enumeration all go
 * through that wrapper, which builds each record on demand from the measurement's arrays. The
 * mutating members accept calls and change nothing, and the search members report no match.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace TeldaNor
{
    public class DVRecordCollection : IList
    {
        #region Member
        private IMeasurement _Measurement;
        private DVRecords _dvrecords;
        #endregion

        #region Konstruktor
        public DVRecordCollection(IMeasurement pMeasurement)
        {
            _Measurement = pMeasurement;            
            _dvrecords = new DVRecords(_Measurement);            
        }
        #endregion

        #region Methoden
        public int Add(object value)
        {
            // Nothing is stored; -1 signals that no item was added, matching IsReadOnly and
            // IsFixedSize being true.
            return -1;
        }

        public void Clear()
        {
        }

        public bool Contains(object value)
        {
            return false;
        }

        public void CopyTo(Array pArray, Int32 pTargetIndexStart)
        {
            for (int i = 0; i < _dvrecords.Count; i++)
            {
                // Copying stops once the target has no room left. For example, copying 5 records
                // into a 10-slot array from index 8 fills slots 8 and 9 with records 0 and 1.
                if (i >= (pArray.Length - pTargetIndexStart))
                    return;
                pArray.SetValue(_dvrecords[i], (pTargetIndexStart + i));
            }
        }

        public int Count
        {
            get
            {
                return _dvrecords.Count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return _dvrecords.GetEnumerator();
        }

        public void Insert(int index, object value)
        {
        }

        public int IndexOf(object pObject)
        {
            return -1;
        }

        public bool IsFixedSize
        {
            get
            {
                return true;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return true;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        public void Remove(object value)
        {
        }

        public void RemoveAt(int index)
        {
        }

        public object SyncRoot
        {
            get
            {
                // The inner DVRecords instance serves as the lock object.
                return _dvrecords;
            }
        }

        public object this[int pIndex]
        {
            get
            {               
                // Each read builds a new DVRecord, so two reads of the same index return different
                // objects with equal contents.
                return _dvrecords[pIndex];
            }
            set
            {
            }
        }
        #endregion
    }
}
