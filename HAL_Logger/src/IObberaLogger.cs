/*
 * Declares the common logger contract that the device-specific logger interfaces extend:
 * connection state, writing and reading settings, starting and stopping measurement, and importing
 * a measurement protocol.
 */
using System;
using SydaTia;
using Obbera.Model;

namespace HAL_Logger
{
    /// <summary>
    /// Interface for all logger classes
    /// Defines all necessary method signatures
    /// </summary>
    public interface IObberaLogger
    {
        short ComPort { get; }
        bool IsConnected { get; }
        string DeviceType { get; }
        LoggerMode Mode { get; }

        bool Connect(int port);
        bool Disconnect();
        void StoreConfigurationDataToLogger(LoggerSettingsBase settings);
        LoggerSettingsBase ReadConfigurationDataFromLogger();
        LoggerSettingsBase CreateEmptyLoggerSettings();
        void StopMeasuring();
        void StartMeasuring();
        ProtocolMeasurement ImportDataFromLogger();
        /// <summary>
        /// This overload also takes a callback with two short arguments; when and how it is called
        /// is left to each implementation.
        /// </summary>
        ProtocolMeasurement ImportDataFromLogger(Action<short, short> action);
        event EventHandler<EventArgs> CompletedEvent;
    }
}
