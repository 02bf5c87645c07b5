using System;

namespace HAL_Logger
{
    /// <summary>
    /// The logger has no channel of that index or name.
    /// </summary>
    public class ChannelNotFoundException : Exception
    {
        public ChannelNotFoundException(short channelIndex, string device)
            : base("Channel " + channelIndex + " not found in logger " + device)
        {
        }

        public ChannelNotFoundException(string channelName, string device)
            : base("Channel '" + channelName + "' not found in logger " + device)
        {
        }
    }
}
