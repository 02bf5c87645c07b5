namespace Obbera.Page
{
    /// <summary>
    /// Two channels shown together, e.g. humidity and temperature of one probe.
    /// </summary>
    public class SettingsPair
    {
        public VMChannelSettings First { get; set; }
        public VMChannelSettings Second { get; set; }
    }
}
