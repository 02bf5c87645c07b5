/*
 * Defines the logger exception hierarchy: an abstract base that carries a message, and subclasses
 * that build their message from a fixed phrase plus the argument, so callers can catch
 * LoggerException to handle any of them.
 */
using System;

namespace Obbera.Model
{
    /// <summary>
    /// Base class of all logger exceptions
    /// </summary>
    public abstract class LoggerException : Exception
    {
        public LoggerException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown if the logger is in a wrong state
    /// </summary>
    public class LoggerStateException : LoggerException
    {
        /// <summary>
        /// The argument is wrapped, so passing "RECORD" gives the message "State RECORD wrong".
        /// </summary>
        public LoggerStateException(string cmd)
            : base("State " + cmd + " wrong")
        {
        }
    }

    public class CommandNotSupportedException : LoggerException
    {
        public CommandNotSupportedException(string cmd)
            : base("The command " + cmd + " is not supported by this logger")
        {
        }

    }

    public class LoggerConnectionException : LoggerException
    {
        /// <summary>
        /// No space follows the colon: "no logger set", as ModelLogger.CurrentLogger passes it,
        /// gives "Connection problem:no logger set".
        /// </summary>
        public LoggerConnectionException(string connectionProblem)
            : base("Connection problem:" + connectionProblem)
        {

        }
    }

    public class LoggerNotFoundException : LoggerException
    {
        public LoggerNotFoundException(string message)
            : base(message)
        {

        }
    }

    public class NoMeasurementImportedException : LoggerException
    {
        public NoMeasurementImportedException(string message)
            : base(message)
        {

        }
    }

}
