using System;

namespace Obbera.Model
{
    /// <summary>
    /// Thrown if a measurement file is imported while its earlier import is still open
    /// </summary>
    public class FileAlreadyOpenException : Exception
    {
        public FileAlreadyOpenException()
            : base("The file is already open")
        {
        }
    }

    /// <summary>
    /// Thrown if the signature of a measurement could not be validated
    /// </summary>
    public class InvalidMeasurementSignatureException : Exception
    {
        public InvalidMeasurementSignatureException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown if a measurement holds no data
    /// </summary>
    public class NoMeasurementDataException : Exception
    {
        public NoMeasurementDataException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown if the protocols of a measurement cannot be read
    /// </summary>
    public class LoggerProtocolException : Exception
    {
        public LoggerProtocolException(string message)
            : base(message)
        {
        }
    }
}
