/*
 * Measurement with a configurable shape and fixed content. The row and channel counts come from
 * two settable properties, 15 and 5 by default. Statistics, serial number and name are constants,
 * and the array properties return new empty arrays on every read. GetMeasurand and GetChannel
 * check the index against those counts and return newly created fake objects, so every call
 * advances those classes' static counters. Start and end times are computed from the clock on each
 * read.
 */
using System;
using System.Collections.Generic;
using NValidate.Framework;
using Tcddka;
using SydaTia;

namespace TeldaNor
{
    public class FakeMeasurement : IMeasurement
    {
        public Protocol Protocol
        {
            get { return null; }
        }

        public DateTime[] DateArray
        {
            get { return new DateTime[0]; }
        }

        public double[] MeasurementValueArray
        {
            get { return new double[0]; }
        }

        public bool[] IsNonNumericArray
        {
            get { return new bool[0]; }
        }

        public List<double[]> MeasurementValueArrayAsDoubleArrays
        {
            get { return new List<double[]>(0); }
        }

        private int mReturnNumberOfRows;

        /// <summary>
        /// This property also backs NumberOfRows, so changing it changes how many rows callers loop
        /// over.
        /// </summary>
        public int ReturnNumberOfRows
        {
            get { return mReturnNumberOfRows; }
            set { mReturnNumberOfRows = value; }
        }

        public DateTime StartTime
        {
            // Recomputed on every read as three hours before now, so StartTime and EndTime move
            // forward together.
            get { return DateTime.Now - new TimeSpan(3, 0, 0); }
            set { throw new System.NotImplementedException(); }
        }

        public DateTime EndTime
        {
            get { return DateTime.Now; }
            set { throw new System.NotImplementedException(); }
        }

        public string SerialNumber
        {
            get { return "12345678"; }
            set { throw new System.NotImplementedException(); }
        }

        private int mReturnNumberOfChannels;

        public int ReturnNumberOfChannels
        {
            get { return mReturnNumberOfChannels; }
            set { mReturnNumberOfChannels = value; }
        }

        public int NumberOfChannels
        {
            get { return mReturnNumberOfChannels; }
            // Setting NumberOfChannels throws; change ReturnNumberOfChannels instead.
            set { throw new System.NotImplementedException(); }
        }

        public FakeMeasurement()
        {
            ReturnNumberOfRows = 15;
            ReturnNumberOfChannels = 5;
        }

        public IMeasurand GetMeasurand(int row, int channelID)
        {
            // Only the row is compared with the row count; channelID does not take part.
            Demand.That(row, "row").IsLessThan(ReturnNumberOfRows);
            return new FakeMeasurand();
        }

        public IChannel GetChannel(int channelID)
        {
            Demand.That(channelID, "channelID").IsLessThan(ReturnNumberOfChannels);
            return new FakeChannel();

        }

        public int NumberOfRows
        {
            get { return mReturnNumberOfRows; }
        }

        public string Name
        {
            get { return "fake logger"; }
        }

        /// <summary>
        /// These results are fixed regardless of channelID. CalculateMinMaxMeanValues and
        /// InitChannels do nothing, so no call order is needed here.
        /// </summary>
        public double GetMinValue(short channelID)
        {
            return 0.5;
        }

        public double GetMaxValue(short channelID)
        {
            return 200.5;
        }

        public double GetMeanValue(short channelID)
        {
            return 55.5;
        }

        public void CalculateMinMaxMeanValues(short channelID)
        {
            
        }

        public void InitChannels()
        {
            
        }

        public string DeliveryAdress
        {
            get { throw new NotImplementedException(); }
        }

        public string Comments
        {
            get { throw new NotImplementedException(); }
        }
    }
}
