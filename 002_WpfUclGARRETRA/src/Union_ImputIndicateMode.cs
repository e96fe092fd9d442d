/*
 * Splits one 32-bit mode word into its four bytes, so each byte can be read or set on its own.
 */
namespace WpfUcl_GARRETRA
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Explicit)]
    public struct Union_ImputIndicateMode
    {
        [FieldOffset(0)]
        public uint ui_Data_Mode;
        [FieldOffset(0)]
        public byte ub_Data0_NoUse;
        /// <summary>
        /// On a little-endian machine, ui_Data_Mode = 0x00000200 puts 2 in ub_Data1_OutputBase.
        /// </summary>
        [FieldOffset(1)]
        public byte ub_Data1_OutputBase;
        [FieldOffset(2)]
        public byte ub_Data2_Indicate;
        [FieldOffset(3)]
        public byte ub_Data3_InputType;
    }
}
