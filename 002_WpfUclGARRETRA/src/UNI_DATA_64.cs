/*
 * Gives one 8-byte value several views at once: a double, a signed or unsigned 64-bit integer, two
 * 32-bit halves, four 16-bit words, or eight bytes. All of them share the same storage, so the raw
 * bits can be assembled or taken apart piece by piece with no numeric conversion.
 */
namespace WpfUcl_GARRETRA
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Explicit)]
    public struct UNI_DATA_64
    {
        /// <summary>
        /// Reading db_Data after setting the integer or byte fields reinterprets those bits as an
        /// IEEE 754 double. For example, ui64_Data = 0x3FF0000000000000 reads as 1.0.
        /// </summary>
        [FieldOffset(0)]
        public double db_Data;
        /// <summary>
        /// f_Data0 and f_Data1 each cover one 4-byte half of the same storage, so neither one is
        /// the double converted to float.
        /// </summary>
        [FieldOffset(0)]
        public float f_Data0;
        [FieldOffset(4)]
        public float f_Data1;
        [FieldOffset(0)]
        public ulong ui64_Data;
        [FieldOffset(0)]
        public uint ui_Data0;
        [FieldOffset(4)]
        public uint ui_Data1;
        [FieldOffset(0)]
        public long i64_Data;
        [FieldOffset(0)]
        public int i_Data0;
        [FieldOffset(4)]
        public int i_Data1;
        [FieldOffset(0)]
        public ushort us_Data0;
        [FieldOffset(2)]
        public ushort us_Data1;
        [FieldOffset(4)]
        public ushort us_Data2;
        [FieldOffset(6)]
        public ushort us_Data3;
        [FieldOffset(0)]
        public short s_Data0;
        [FieldOffset(2)]
        public short s_Data1;
        [FieldOffset(4)]
        public short s_Data2;
        [FieldOffset(6)]
        public short s_Data3;
        /// <summary>
        /// On a little-endian machine ub_Data0 is the lowest byte. With ui64_Data =
        /// 0x0102030405060708, ub_Data0 is 0x08 and ub_Data7 is 0x01.
        /// </summary>
        [FieldOffset(0)]
        public byte ub_Data0;
        [FieldOffset(1)]
        public byte ub_Data1;
        [FieldOffset(2)]
        public byte ub_Data2;
        [FieldOffset(3)]
        public byte ub_Data3;
        [FieldOffset(4)]
        public byte ub_Data4;
        [FieldOffset(5)]
        public byte ub_Data5;
        [FieldOffset(6)]
        public byte ub_Data6;
        [FieldOffset(7)]
        public byte ub_Data7;
        [FieldOffset(0)]
        public byte b_Data0;
        [FieldOffset(1)]
        public byte b_Data1;
        [FieldOffset(2)]
        public byte b_Data2;
        [FieldOffset(3)]
        public byte b_Data3;
        [FieldOffset(4)]
        public byte b_Data4;
        [FieldOffset(5)]
        public byte b_Data5;
        [FieldOffset(6)]
        public byte b_Data6;
        [FieldOffset(7)]
        public byte b_Data7;
    }
}
