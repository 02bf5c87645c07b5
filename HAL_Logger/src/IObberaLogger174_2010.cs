namespace HAL_Logger
{
    /// <summary>
    /// Interface for device 174_2010
    /// </summary>
    public interface IObberaLogger174_2010 : IObberaLogger
    {
        /// <summary>
        /// Adds only a password check to the shared logger contract.
        /// </summary>
        bool IsCorrectPassword(string password);
    }
}
