namespace HAL_Logger
{
    /// <summary>
    /// Interface for device 174
    /// </summary>
    public interface IObberaLogger174 : IObberaLogger
    {
    }
}
