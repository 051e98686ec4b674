// Stand-in for the Android runtime (Mono.Android): JValue, the JNI argument slot that older
// generated code (the JNIEnv.Call* style) fills on the stack.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    /// <summary>
    /// One JNI argument; all fields share the same eight bytes, as a jvalue does.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] private byte z;
        [FieldOffset(0)] private int i;
        [FieldOffset(0)] private long j;
        [FieldOffset(0)] private double d;
        [FieldOffset(0)] private IntPtr l;

        public JValue(bool value)
        {
            this = default;
            z = value ? (byte)1 : (byte)0;
        }

        public JValue(int value)
        {
            this = default;
            i = value;
        }

        public JValue(long value)
        {
            this = default;
            j = value;
        }

        public JValue(double value)
        {
            this = default;
            d = value;
        }

        public JValue(IntPtr value)
        {
            this = default;
            l = value;
        }
    }
}
