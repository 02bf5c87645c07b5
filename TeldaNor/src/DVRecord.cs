/*
 * Flat record for one measurement row: a number, a timestamp and seven double slots. DVRecords and
 * DVRecordsEnumerator fill the slots from the first seven channels.
 */
using System;

namespace TeldaNor
{
    public class DVRecord
    {
        private int _id;

        /// <summary>
        /// The code that fills this sets it to the row index plus one, so the first row is 1.
        /// </summary>
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private DateTime _time;
        public DateTime time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// Slots for channels the measurement lacks keep the double default 0, so a 3-channel row
        /// has value4 to value7 at 0. Channels past the seventh have no slot at all.
        /// </summary>
        private double _value1;
        public double value1
        {
            get { return _value1; }
            set { _value1 = value; }
        }
        private double _value2;
        public double value2
        {
            get { return _value2; }
            set { _value2 = value; }
        }
        private double _value3;
        public double value3
        {
            get { return _value3; }
            set { _value3 = value; }
        }
        private double _value4;
        public double value4
        {
            get { return _value4; }
            set { _value4 = value; }
        }
        private double _value5;
        public double value5
        {
            get { return _value5; }
            set { _value5 = value; }
        }
        private double _value6;
        public double value6
        {
            get { return _value6; }
            set { _value6 = value; }
        }
        private double _value7;
        public double value7
        {
            get { return _value7; }
            set { _value7 = value; }
        }
    }
}
