/*
 * Holds the COM port that serial logger models pass when connecting.
 */
namespace Obbera.Model
{
    public interface IModelLoggerSerial
    {
        short ComPort { get; set; }
    }
}
