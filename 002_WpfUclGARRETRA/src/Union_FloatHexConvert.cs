/*
 * Reads a float's raw IEEE 754 bits as a uint: 1.0f gives 0x3F800000.
 */
namespace WpfUcl_GARRETRA
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Explicit)]
    public struct Union_FloatHexConvert
    {
        [FieldOffset(0)]
        public float f_Data;
        [FieldOffset(0)]
        public uint ui_Data;
    }
}
