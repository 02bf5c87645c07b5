using System;
using SydaTia;

namespace HAL_Logger
{
    /// <summary>
    /// The current value of a logger channel, read with the settings.
    /// </summary>
    public class Measurand : ISettingsMeasurand
    {
        public Measurand(DateTime time, object value, ISettingsChannel channel)
        {
            Time = time;
            Value = value;
            Channel = channel;
        }

        public DateTime Time { get; set; }
        public object Value { get; set; }
        public ISettingsChannel Channel { get; set; }
    }
}
