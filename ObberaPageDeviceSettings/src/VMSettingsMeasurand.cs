namespace Obbera.Page
{
    /// <summary>
    /// A current value of one channel as the status view shows it.
    /// </summary>
    public class VMSettingsMeasurand
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
