using System;
using System.Collections.Generic;

namespace HAL_Logger
{
    /// <summary>
    /// Interface for devices 175_569 and 177_592
    /// </summary>
    public interface IObberaLogger175_177 : IObberaLogger
    {
        bool BatIsChanged();
        List<string> TempRanges();
        /// <summary>
        /// Adds a change date compared with IObberaLogger175_176; range strings come from
        /// TempRanges.
        /// </summary>
        void SetTempRange(string tempRange, DateTime changeDate);
        bool IsCorrectPassword(string password);
        int IntervalDoorContact { get; set; }
    }
}
