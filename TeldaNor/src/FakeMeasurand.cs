/*
 * Measurand whose value is a process-wide sequence number. Each construction increments a static
 * counter and stores it, so successive instances hold 1, 2, 3 and so on. Time and Channel are
 * computed on every read, and every setter throws.
 */
using System;
using SydaTia;

namespace TeldaNor
{
    public class FakeMeasurand : IMeasurand
    {
        private static int count;

        public FakeMeasurand()
        {
            count++;
            value = count;
        }

        #region IMeasurand Members

        public DateTime Time
        {
            // Returns the clock time of each read, not the time of construction.
            get { return DateTime.Now; }
            set { throw new NotImplementedException(); }
        }

        public object Value
        {
            get { return value; }
            set { throw new NotImplementedException(); }
        }

        public IChannel Channel
        {
            // Each read creates a new FakeChannel, which also advances FakeChannel's static
            // instance counter.
            get { return new FakeChannel(); }
            set { throw new NotImplementedException(); }
        }

        #endregion

        private readonly Random random = new Random();
        
        private int value;

        public override string ToString()
        {
            return Value.ToString();
        }

        public string NonNumericStringValue
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public bool IsNonNumeric
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }
    }
}
