/*
 * Four integer edges in Win32 RECT order, laid out sequentially for marshalling inside the
 * placement struct; Right and Bottom are edges, not width and height.
 */
using System;
using System.Runtime.InteropServices;

namespace Obbera.ComSoft
{
    // RECT structure required by WINDOWPLACEMENT structure
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public RECT(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }
}
