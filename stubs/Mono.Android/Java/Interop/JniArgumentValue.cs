// Stand-in for Java.Interop's JniArgumentValue (Mono.Android): one slot of the JNI argument array
// (a jvalue union) that the generated bindings fill on the stack before a Java call.
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    /// <summary>
    /// One JNI argument; all fields share the same eight bytes, as a jvalue does.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] private byte z;
        [FieldOffset(0)] private char c;
        [FieldOffset(0)] private short s;
        [FieldOffset(0)] private int i;
        [FieldOffset(0)] private long j;
        [FieldOffset(0)] private float f;
        [FieldOffset(0)] private double d;
        [FieldOffset(0)] private IntPtr l;

        public JniArgumentValue(bool value)
        {
            this = default;
            z = value ? (byte)1 : (byte)0;
        }

        public JniArgumentValue(char value)
        {
            this = default;
            c = value;
        }

        public JniArgumentValue(short value)
        {
            this = default;
            s = value;
        }

        public JniArgumentValue(int value)
        {
            this = default;
            i = value;
        }

        public JniArgumentValue(long value)
        {
            this = default;
            j = value;
        }

        public JniArgumentValue(float value)
        {
            this = default;
            f = value;
        }

        public JniArgumentValue(double value)
        {
            this = default;
            d = value;
        }

        public JniArgumentValue(IntPtr value)
        {
            this = default;
            l = value;
        }

        public JniArgumentValue(JniObjectReference value)
        {
            this = default;
            l = value.Handle;
        }

        internal bool BooleanValue => z != 0;

        internal int Int32Value => i;

        internal long Int64Value => j;

        internal double DoubleValue => d;

        internal IntPtr ReferenceValue => l;
    }
}
