using System.Collections.Generic;

namespace HAL_Logger
{
    /// <summary>
    /// Interface for devices 175_591 and 176_594
    /// </summary>
    public interface IObberaLogger175_176  : IObberaLogger
    {
        bool BatIsChanged();
        List<string> TempRanges();
        /// <summary>
        /// Unlike IObberaLogger175_177, setting the range takes no change date.
        /// </summary>
        void SetTempRange(string tempRange);
        bool IsCorrectPassword(string password);
        int MeasInterval { get; set; }
    }
}
