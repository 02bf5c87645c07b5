/*
 * Holds one channel's name, value type, unit and limits exactly as the constructor receives them.
 * All properties stay settable afterwards.
 */
using System;
using SydaTia;

namespace HAL_Logger
{
    /// <summary>
    /// A logger channel as its current value is read with the settings.
    /// </summary>
    public class SettingsChannel : ISettingsChannel
    {
        public SettingsChannel(string name, Type type, Unit unit, bool limitsAreValid, double lowerLimit, double upperLimit)
        {
            Name = name;
            Type = type;
            Unit = unit;
            LimitsAreValid = limitsAreValid;
            LowerLimit = lowerLimit;
            UpperLimit = upperLimit;
        }

        public string Name { get; set; }
        /// <summary>
        /// The constructor does not set this, so it stays 0 until assigned.
        /// </summary>
        public int Precision { get; set; }
        public Type Type { get; set; }
        public Unit Unit { get; set; }
        public bool LimitsAreValid { get; set; }
        public double LowerLimit { get; set; }
        public double UpperLimit { get; set; }
    }
}
