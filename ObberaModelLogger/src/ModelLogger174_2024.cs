/*
 * Runs the 174-2024 device on the 174-2010 model's logic. It hands an ObberaLogger174_2024 driver
 * to the base constructor and connects by serial port number instead of the USB serial string. All
 * other behaviour is kept, including the inherited LoggerFamilyDisplayName.
 */
using HAL_Logger;
using System;
using SydaTia;

namespace Obbera.Model
{
    public class ModelLogger174_2024 : ModelLogger174_2010, IModelLoggerSerial
    {
        public Int16 ComPort { get; set; }


        public ModelLogger174_2024() : base(new ObberaLogger174_2024()) { }

        public override bool Connect()
        {
            try
            {
                Logger.Debug("this.ComPort=" + this.ComPort);
                // The Int16 port number is widened to the int that the driver's Connect expects.
                return this.HALLogger.Connect(Convert.ToInt32(this.ComPort));
            }
            catch (FormatException)
            {
                throw;
            }
            catch (OverflowException)
            {

                throw;
            }
        }

        public override string DeviceFamilyType
        {
            get
            {
                return "obbera 174-2024";
            }
        }
    }
}
