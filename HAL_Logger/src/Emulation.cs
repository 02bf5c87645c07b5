/*
 * Holds one public static XML file name that any code may reassign.
 */
using System;

namespace HAL_Logger
{
    public static class Emulation
    {
        public static String EmulationFileName = "emulation175.xml";
    }
}
