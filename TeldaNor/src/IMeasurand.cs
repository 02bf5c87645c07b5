/*
 * Contract for one reading: its time, boxed value, owning channel, and a non-numeric flag with
 * matching text.
 */
using System;

namespace TeldaNor
{
    public interface IMeasurand
    {
        DateTime Time { get; set; }
        object Value { get; set; }
        string NonNumericStringValue { get; }
        bool IsNonNumeric { get; }
        IChannel Channel { get; set; }
    }
}
