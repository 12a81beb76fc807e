/*
 * Mirrors the Win32 POINT layout for interop: two sequential 32-bit integers, X then Y.
 */
using System.Runtime.InteropServices;

namespace CSharpWin.Win32.Struct
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct POINT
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
