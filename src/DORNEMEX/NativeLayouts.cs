using System;

namespace DORNEMEX
{
    // Layouts of the native objects that cross between the window, the view and Module1.
    public static unsafe class NativeLayouts
    {
        // A native char string: its own copy of the chars, null-terminated.
        public struct NativeString
        {
            public sbyte* chars;
            public int length;
        }

        // The native string that Form1.MarshalString fills through Module1.kri.
        public struct aw
        {
            public NativeString value;
        }

        // An output file stream; Module1 opens, writes and closes it.
        public struct NativeOutputStream
        {
            public IntPtr writer;
        }
    }
}
