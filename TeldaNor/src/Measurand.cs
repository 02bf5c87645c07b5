/*
 * IMeasurand that keeps the time, boxed value and channel given to its constructor. The
 * non-numeric flag is fixed at construction through a private setter.
 */
using System;

namespace TeldaNor
{
    public class Measurand : IMeasurand
    {
        private DateTime mTime;

        public DateTime Time
        {
            get { return mTime; }
            set { mTime = value; }
        }

        private object mValue;

        public object Value
        {
            get { return mValue; }
            set { mValue = value; }
        }

        private IChannel mChannel;

        public IChannel Channel
        {
            get { return mChannel; }
            set { mChannel = value; }
        }

        public Measurand(DateTime time, object value, IChannel channel, bool isNonNumeric)
        {
            Channel = channel;
            Time = time;
            Value = value;
            IsNonNumeric = isNonNumeric;
        }

        public override string ToString()
        {
            // Requires a non-null Value; a null Value makes this throw NullReferenceException.
            return Value.ToString();
        }

        public string NonNumericStringValue { get; private set; }

        public bool IsNonNumeric { get; private set; }
    }
}
