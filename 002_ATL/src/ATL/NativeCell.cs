/*
 * Four-byte, natively laid-out struct whose two static helpers hand raw pointers to native
 * routines: one takes a destination and a source, the other a single cell.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct NativeCell
    {
        public static unsafe void CopyNative(NativeCell* destination, NativeCell* source)
        {
            Module1.wh(destination, source);
        }

        public static unsafe void ResetNative(NativeCell* cell)
        {
            Module1.wi(cell);
        }
    }
}
