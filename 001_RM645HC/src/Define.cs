/*
 * Shared byte codes and bit-overlay structs. Define groups window, page, step-number and user-mode
 * codes as byte constants, and each group starts again at zero. The explicit-layout structs place
 * fields of different types on the same storage. Writing one field and reading another
 * reinterprets the raw bits with no numeric conversion. Which sub-field holds the low-order part
 * depends on the platform's byte order, and on little-endian machines offset 0 is the least
 * significant byte.
 */
using System;
using System.Runtime.InteropServices;

namespace RM645HC
{
    public static class Define
    {
        /// <summary>
        /// Window codes run 0 to 7. Page and number codes reuse these same small values, so a byte
        /// alone does not show which group it belongs to.
        /// </summary>
        public const byte SEQUENCE_WINDOW_MAIN = 0;
        public const byte SEQUENCE_WINDOW_NEWSET = 1;
        public const byte SEQUENCE_WINDOW_CHECKSET = 2;
        public const byte SEQUENCE_WINDOW_LOG = 3;
        public const byte SEQUENCE_WINDOW_GRAPH = 4;
        public const byte SEQUENCE_WINDOW_SET = 5;
        public const byte SEQUENCE_WINDOW_STATE = 6;
        public const byte SEQUENCE_WINDOW_SOFTWARE = 7;

        public const byte SEQUENCE_PAGE_0 = 0;
        public const byte SEQUENCE_PAGE_1 = 1;
        public const byte SEQUENCE_PAGE_2 = 2;
        public const byte SEQUENCE_PAGE_3 = 3;
        public const byte SEQUENCE_PAGE_4 = 4;
        public const byte SEQUENCE_PAGE_5 = 5;
        public const byte SEQUENCE_PAGE_6 = 6;
        public const byte SEQUENCE_PAGE_7 = 7;
        public const byte SEQUENCE_PAGE_8 = 8;
        public const byte SEQUENCE_PAGE_9 = 9;
        public const byte SEQUENCE_PAGE_A = 10;
        public const byte SEQUENCE_PAGE_B = 11;
        public const byte SEQUENCE_PAGE_C = 12;
        public const byte SEQUENCE_PAGE_D = 13;
        public const byte SEQUENCE_PAGE_E = 14;
        public const byte SEQUENCE_PAGE_F = 15;
        public const byte SEQUENCE_PAGE_G = 16;

        /// <summary>
        /// Sub-page codes continue after page G (16) at 17 to 20, so every page code stays unique
        /// within one byte.
        /// </summary>
        public const byte SEQUENCE_PAGE_6_1 = 17;
        public const byte SEQUENCE_PAGE_6_2 = 18;
        public const byte SEQUENCE_PAGE_8_1 = 19;
        public const byte SEQUENCE_PAGE_8_2 = 20;

        /// <summary>
        /// Number codes 0 to 9 equal page codes 0 to 9 numerically, so they must not be mixed into
        /// a page variable.
        /// </summary>
        public const byte SEQUENCE_NUMBER_0 = 0;
        public const byte SEQUENCE_NUMBER_1 = 1;
        public const byte SEQUENCE_NUMBER_2 = 2;
        public const byte SEQUENCE_NUMBER_3 = 3;
        public const byte SEQUENCE_NUMBER_4 = 4;
        public const byte SEQUENCE_NUMBER_5 = 5;
        public const byte SEQUENCE_NUMBER_6 = 6;
        public const byte SEQUENCE_NUMBER_7 = 7;
        public const byte SEQUENCE_NUMBER_8 = 8;
        public const byte SEQUENCE_NUMBER_9 = 9;

        /// <summary>
        /// Administrator mode is 0 and general mode is 1.
        /// </summary>
        public const byte MODE_ADMINISTRATOR = 0;
        public const byte MODE_GENERAL = 1;

        /// <summary>
        /// Page that a sequence stops on when a setup window is abandoned (Page2_1).
        /// </summary>
        public const byte SEQUENCE_ERROR_STOP = SEQUENCE_PAGE_2;

        /// <summary>相回転</summary>
        public enum ePhaseStatus { ePhaseRegular = 0, ePhaseReverse = 1 }
        /// <summary>点検設定ウインドウ</summary>
        public enum eCheckWindow { eCheckWindow_Non = SEQUENCE_WINDOW_MAIN }
        /// <summary>ページ</summary>
        public enum ePage { ePageMain = SEQUENCE_PAGE_2 }
    }


    /// <summary>相回転 (u8_Rotation)</summary>
    public enum Rotation { Normal = 0 }
    /// <summary>センサー有無 (u8_Sensor)</summary>
    public enum SensorState { Use = 0 }
    /// <summary>警報設定 (u8_AlarmSet)</summary>
    public enum AlarmSet { Keikai = 0 }

    public enum DEF_FILE_ADD_INFO
    {
        /// <summary>
        /// Only this member is negative, so a sign test separates it from the other three, which
        /// run 0 to 2.
        /// </summary>
        デフォルトのファイル名 = -1,
        任意のファイル名 = 0,
        デフォルトのファイル名に追加_先頭 = 1,
        デフォルトのファイル名に追加_最後尾 = 2,
    }

    /// <summary>
    /// This 4-byte overlay holds float, unsigned and signed 32-bit, two 16-bit halves and four
    /// bytes. For example, writing f_Data = 1.0f gives ui_Data 0x3F800000, and on little-endian
    /// hardware ub_Data3 reads 0x3F and us_Data1 reads 0x3F80.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct UNI_DATA
    {
        [FieldOffset(0)]
        public float f_Data;
        [FieldOffset(0)]
        public UInt32 ui_Data;
        [FieldOffset(0)]
        public Int32 i_Data;
        [FieldOffset(0)]
        public UInt16 us_Data0;
        [FieldOffset(2)]
        public UInt16 us_Data1;
        [FieldOffset(0)]
        public Int16 s_Data0;
        [FieldOffset(2)]
        public Int16 s_Data1;
        [FieldOffset(0)]
        public byte ub_Data0;
        [FieldOffset(1)]
        public byte ub_Data1;
        [FieldOffset(2)]
        public byte ub_Data2;
        [FieldOffset(3)]
        public byte ub_Data3;

        /// <summary>
        /// The b_Data fields share type and offsets with ub_Data, so either name reads and writes
        /// the same byte.
        /// </summary>
        [FieldOffset(0)]
        public byte b_Data0;
        [FieldOffset(1)]
        public byte b_Data1;
        [FieldOffset(2)]
        public byte b_Data2;
        [FieldOffset(3)]
        public byte b_Data3;
    }

    /// <summary>
    /// This is the 8-byte overlay, with a double, two floats, 64/32/16-bit integers and eight
    /// bytes. On little-endian hardware, ui_Data0 and f_Data0 cover the low four bytes of
    /// ui64_Data.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct UNI_DATA_64
    {
        [FieldOffset(0)]
        public double db_Data;
        [FieldOffset(0)]
        public float f_Data0;
        [FieldOffset(4)]
        public float f_Data1;
        [FieldOffset(0)]
        public UInt64 ui64_Data;
        [FieldOffset(0)]
        public UInt32 ui_Data0;
        [FieldOffset(4)]
        public UInt32 ui_Data1;
        [FieldOffset(0)]
        public Int64 i64_Data;
        [FieldOffset(0)]
        public Int32 i_Data0;
        [FieldOffset(4)]
        public Int32 i_Data1;
        [FieldOffset(0)]
        public UInt16 us_Data0;
        [FieldOffset(2)]
        public UInt16 us_Data1;
        [FieldOffset(4)]
        public UInt16 us_Data2;
        [FieldOffset(6)]
        public UInt16 us_Data3;
        [FieldOffset(0)]
        public Int16 s_Data0;
        [FieldOffset(2)]
        public Int16 s_Data1;
        [FieldOffset(4)]
        public Int16 s_Data2;
        [FieldOffset(6)]
        public Int16 s_Data3;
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

        /// <summary>
        /// These fields alias ub_Data0 to ub_Data7 exactly, byte for byte.
        /// </summary>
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

    /// <summary>
    /// This struct pairs only a float with its 32-bit pattern. It is used to move a float to and
    /// from a hex word, for example -2.0f becomes 0xC0000000.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct Union_FloatHexConvert
    {
        [FieldOffset(0)]
        public float f_Data;
        [FieldOffset(0)]
        public UInt32 ui_Data;
    }

    /// <summary>
    /// Four mode bytes are packed into one 32-bit word. On little-endian hardware, setting
    /// ub_Data1_OutputBase = 1, ub_Data2_Indicate = 2 and ub_Data3_InputType = 3, with byte 0 left
    /// at zero, gives ui_Data_Mode 0x03020100.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct Union_ImputIndicateMode
    {
        [FieldOffset(0)]
        public UInt32 ui_Data_Mode;
        [FieldOffset(0)]
        public byte ub_Data0_NoUse;
        [FieldOffset(1)]
        public byte ub_Data1_OutputBase;
        [FieldOffset(2)]
        public byte ub_Data2_Indicate;
        /// <summary>
        /// The input type occupies the most significant byte on little-endian hardware.
        /// </summary>
        [FieldOffset(3)]
        public byte ub_Data3_InputType;
    }

}
