/*
 * Version string used as the program version, plus an expiry timestamp.
 */
using System;

namespace Obbera.ComSoft
{
    public static class CurrentVersion
    {
        public const string CSBASIC = "6.0";
        public static DateTime DateExpiry = new DateTime(2421, 12, 1, 23, 59, 59);
    }
}
