/*
 * Channel whose name and unit are derived from a static count of created instances. It reports
 * double values with precision -2, and every setter throws NotImplementedException.
 */
using System;
using SydaTia;

namespace TeldaNor
{
    internal class FakeChannel : IChannel
    {
        public string Name
        {
            // The shared counter is read at call time, so after three constructions every instance
            // reports "channel #3".
            get { return "channel #" + sChannelCount; }
            set { throw new NotImplementedException(); }
        }

        public int Precision
        {
            get { return -2; }
            set { throw new NotImplementedException(); }
        }

        public Type Type
        {
            get { return typeof(double); }
            set { throw new NotImplementedException(); }
        }

        public Unit Unit
        {
            get
            {
                try
                {
                    // The unit ordinal cycles through 0 to 199 as the counter grows. If the lookup
                    // throws, DegreeCelsius is returned instead.
                    return Unit.getUnitByOrdinal(sChannelCount % 200);
                }
                catch
                {
                    return Unit.DegreeCelsius;
                }
            }
            set { throw new NotImplementedException(); }
        }

        private static int sChannelCount;

        public FakeChannel()
        {
            sChannelCount++;
        }
    }
}
