/*
 * Declares the fixed byte layouts used to read the device's reply packets, nested inside the
 * partial MainWindow class. Each struct uses sequential layout with Pack = 1, so when marshaled
 * every field follows the previous one with no padding, and each ByValArray field takes exactly
 * SizeConst bytes. Six of the structs share a 16-byte header (u8_High, u8_Low, u8_Kiki, u8_DataN,
 * u8_Seigyo, u8_State), then a payload starting at offset 16, then a 2-byte u8_Delimiter at the
 * end. st_READPACKET_SET_PARAM has no header or delimiter and holds only parameter fields. In a
 * struct created with new or default, every array field is null until it is assigned or filled by
 * marshaling.
 */
namespace RM645HC
{
    using System.IO.Ports;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Cryptography;
    using System.Windows;
    using System.Runtime.InteropServices.ComTypes;
    using System.Windows.Controls;
    using Microsoft.Win32;
    using System.IO.Packaging;
    using System.Windows.Threading;
    using RM645HC.Properties;
    using Ionic.Zip;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {

        /// <summary>
        /// Parameter block with no header: 8×2 + 4×6 + 4+4+2+2 + 4+2+32+2+32 + 4×4 + 2 gives a
        /// marshaled size of 142 bytes, and field order fixes every offset, so moving or resizing
        /// any field shifts all later ones.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct st_READPACKET_SET_PARAM
        {
            /// <summary>
            /// The eight 2-byte fields from u8_ResParam_Cpu to u8_Com fill offsets 0–15.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_ResParam_Cpu;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_ResParam_LTE;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Rota;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Sensor;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Alarm;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_AlarmSet;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_BDG;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Com;

            /// <summary>
            /// The four 6-byte fields fill offsets 16–39, so u8_Sms_Number3 ends at byte 39.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 6)]
            public byte[] u8_Guest_Number;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 6)]
            public byte[] u8_Sms_Number1;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 6)]
            public byte[] u8_Sms_Number2;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 6)]
            public byte[] u8_Sms_Number3;

            /// <summary>
            /// u8_IpAdd1 sits at 40–43 and u8_IpAdd2 at 44–47, then the two 2-byte port fields at
            /// 48–49 and 50–51.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 4)]
            public byte[] u8_IpAdd1;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 4)]
            public byte[] u8_IpAdd2;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Port1;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Port2;

            /// <summary>
            /// u8_IpLTE takes 52–55; u8_Apn1_Count follows at 56–57 and the 32-byte u8_Apn1 at
            /// 58–89.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 4)]
            public byte[] u8_IpLTE;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Apn1_Count;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 32)]
            public byte[] u8_Apn1;
            /// <summary>
            /// u8_Apn2_Count is at 90–91 and u8_Apn2 at 92–123, matching the Apn1 pair's sizes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Apn2_Count;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 32)]
            public byte[] u8_Apn2;

            /// <summary>
            /// The four 4-byte fields fill 124–139 in the order IoL, IoP, VoL, VoP.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 4)]
            public byte[] u8_IoL;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 4)]
            public byte[] u8_IoP;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 4)]
            public byte[] u8_VoL;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 4)]
            public byte[] u8_VoP;

            /// <summary>
            /// Last field, at 140–141, so it ends the 142-byte block.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Buzzert;
        }

        /// <summary>
        /// Header plus a 2-byte u8_Test payload; 16 + 2 + 2 = 20 bytes marshaled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct st_READPACKET_TEST_NOTICE
        {
            /// <summary>
            /// u8_High at 0–1, u8_Low at 2–3 and u8_Kiki at 4–5 open the shared header in every
            /// struct below.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Kiki;
            /// <summary>
            /// u8_DataN and u8_Seigyo are plain bytes, not arrays, at offsets 6 and 7.
            /// </summary>
            public byte u8_DataN;
            public byte u8_Seigyo;
            /// <summary>
            /// u8_State takes 8–15 and closes the 16-byte header, so each payload starts at offset
            /// 16.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// u8_Test is at 16–17.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Test;
            /// <summary>
            /// u8_Delimiter is always the final 2 bytes, here 18–19.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Delimiter;
        }

        /// <summary>
        /// Header plus six single-byte time fields; 16 + 6 + 2 = 24 bytes marshaled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct st_READPACKET_TIME
        {
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// u8_Year through u8_Second sit at offsets 16–21, one byte each; the struct does no
            /// range check, so values arrive as the raw bytes.
            /// </summary>
            public byte u8_Year;
            public byte u8_Month;
            public byte u8_Day;
            public byte u8_Hour;
            public byte u8_Minute;
            public byte u8_Second;
            /// <summary>
            /// Delimiter at 22–23.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Delimiter;
        }

        /// <summary>
        /// Header, two status bytes and a 4-byte u8_Timeout; 16 + 1 + 1 + 4 + 2 = 24 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct st_READPACKET_UNIT_KANSI
        {
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// u8_MainStatus is at 16 and u8_SubStatus at 17, both single bytes.
            /// </summary>
            public byte u8_MainStatus;
            public byte u8_SubStatus;
            /// <summary>
            /// u8_Timeout takes 18–21, followed by the delimiter at 22–23.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 4)]
            public byte[] u8_Timeout;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Delimiter;
        }

        /// <summary>
        /// Header plus a 2-byte u8_Result; 16 + 2 + 2 = 20 bytes, the same size as
        /// st_READPACKET_TEST_NOTICE.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct st_READPACKET_UNIT_UPDATE
        {
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// u8_Result is at 16–17 and the delimiter at 18–19.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Result;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Delimiter;
        }

        /// <summary>
        /// Header plus a 4-byte u8_Unit_Ver; 16 + 4 + 2 = 22 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct st_READPACKET_UNIT_VERSION
        {
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// u8_Unit_Ver takes 16–19 and the delimiter 20–21.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 4)]
            public byte[] u8_Unit_Ver;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Delimiter;
        }

        /// <summary>
        /// Header plus a 10-byte u8_Ver, the largest payload of the header structs; 16 + 10 + 2 =
        /// 28 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct st_READPACKET_VERSION
        {
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// u8_Ver takes 16–25 and the delimiter 26–27.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 10)]
            public byte[] u8_Ver;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 2)]
            public byte[] u8_Delimiter;
        }

    }
}
