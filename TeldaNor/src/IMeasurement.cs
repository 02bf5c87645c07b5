/*
 * Contract for a recorded measurement. It carries metadata, per-row timestamps and per-channel
 * values, which callers read either item by item or as bulk arrays.
 */
using System;
using System.Collections.Generic;
using Tcddka;

namespace TeldaNor
{
    public interface IMeasurement
    {
        Protocol Protocol { get; }

        DateTime[] DateArray { get; }
        double[] MeasurementValueArray { get; }
        bool[] IsNonNumericArray { get; }
        /// <summary>
        /// The table and record builders index this list as [channel][row], parallel to DateArray.
        /// </summary>
        List<double[]> MeasurementValueArrayAsDoubleArrays { get; }
        
        DateTime StartTime { get; set; }
        DateTime EndTime { get; set; }
        string SerialNumber { get; set; }
        string Comments { get; }
        
        int NumberOfChannels { get;}
        int NumberOfRows { get; }
        IMeasurand GetMeasurand(int row, int channelID);
        IChannel GetChannel(int channelID);
        void InitChannels();
        string Name { get; }
        string DeliveryAdress { get; }
    }
}
