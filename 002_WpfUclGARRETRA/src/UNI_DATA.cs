/*
 * Gives one 4-byte value several views at once: a float, a signed or unsigned 32-bit integer, two
 * 16-bit halves, or four bytes. Writing any field changes what every other field reads.
 */
namespace WpfUcl_GARRETRA
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Explicit)]
    public struct UNI_DATA
    {
        [FieldOffset(0)]
        public float f_Data;
        [FieldOffset(0)]
        public uint ui_Data;
        [FieldOffset(0)]
        public int i_Data;
        [FieldOffset(0)]
        public ushort us_Data0;
        [FieldOffset(2)]
        public ushort us_Data1;
        [FieldOffset(0)]
        public short s_Data0;
        [FieldOffset(2)]
        public short s_Data1;
        /// <summary>
        /// On a little-endian machine, offset 0 is the lowest byte. For example, ui_Data =
        /// 0x12345678 gives ub_Data0 = 0x78 and ub_Data3 = 0x12.
        /// </summary>
        [FieldOffset(0)]
        public byte ub_Data0;
        [FieldOffset(1)]
        public byte ub_Data1;
        [FieldOffset(2)]
        public byte ub_Data2;
        [FieldOffset(3)]
        public byte ub_Data3;
        [FieldOffset(0)]
        public byte b_Data0;
        [FieldOffset(1)]
        public byte b_Data1;
        [FieldOffset(2)]
        public byte b_Data2;
        [FieldOffset(3)]
        public byte b_Data3;
    }
}
