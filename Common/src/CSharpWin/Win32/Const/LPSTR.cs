/*
 * Exposes the Win32 text-callback pointer value, -1, for interop calls.
 */
using System;

namespace CSharpWin.Win32.Const
{
    class LPSTR
    {
        public static readonly IntPtr LPSTR_TEXTCALLBACK = (IntPtr)(-1);
    }
}
