/*
 * Pair of integer coordinates laid out sequentially, matching the Win32 POINT used inside the
 * placement struct.
 */
using System;
using System.Runtime.InteropServices;

namespace Obbera.ComSoft
{
    // POINT structure required by WINDOWPLACEMENT structure
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int X;
        public int Y;

        public POINT(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
