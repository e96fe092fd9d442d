/*
 * Defines the fixed binary layouts of the packets exchanged with the device, as structs nested in
 * MainWindow that the interop marshaler maps field by field onto raw byte buffers. Each struct
 * that carries u8_High starts with the same 16-byte block (u8_High, u8_Low, u8_Kiki, u8_DataN,
 * u8_Seigyo and an 8-byte u8_State) and ends with a 2-byte u8_Delimiter, with a command-specific
 * body between them. C# structs default to sequential layout, and the structs built only from byte
 * fields have no alignment padding, so their marshaled size is just the sum of the declared sizes.
 * Multi-byte values stay as raw byte arrays, so the marshaler changes no byte order and any
 * numeric decoding is left to the code that reads or fills them. Some bodies embed record structs
 * inline, such as the measurement records, device logs and DG logs, as fixed-count arrays.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Runtime.InteropServices.ComTypes;

namespace RM645HC
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// One 128-byte measurement record: six one-byte time parts, 8 state bytes, nineteen 4-byte
        /// values (76 bytes), three 2-byte values, a 4-byte u8_IoMax, a 2-byte u8_self, a 25-byte
        /// u8_Blank and a final checksum byte, so 6+8+76+6+4+2+25+1 = 128. It has no header or
        /// delimiter of its own and is used here as the element type of st_READPACKET_MEASURE, so
        /// any change to its size is multiplied across that whole record area.
        /// </summary>
        public struct st_PACKET_MEASURE_LOG
        {
            /// <summary>
            /// The timestamp is six single bytes, so each part can hold only 0 to 255, and the
            /// marshaler copies each one as stored without any conversion.
            /// </summary>
            public byte u8_Year;
            public byte u8_Month;
            public byte u8_Day;
            public byte u8_Hour;
            public byte u8_Minute;
            public byte u8_Second;
            /// <summary>
            /// Each ByValArray field is inlined at its declared length. Marshal.PtrToStructure
            /// allocates the array at exactly SizeConst. Before Marshal.StructureToPtr, the array
            /// must be set to that same length, or the marshaler rejects the instance.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// The L/P pairs that follow sit in a fixed order. Reordering, inserting or resizing
            /// any field here shifts every later byte of the record, including the checksum byte.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IuL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IuP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IvL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IvP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IwL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IwP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IoL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IoP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_VoL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_VoP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_3CTL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_3CTP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IoCanL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IoCanP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_ZanIoL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_ZanIoP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_ZanVoL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_ZanVoP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Phase;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_FFT;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_NSDG;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_tDG;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IoMax;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_self;
            /// <summary>
            /// With these 25 bytes the record totals 128, and u8_CheckSum sits at offset 127.
            /// Changing this count moves the checksum and changes the stride of every record array
            /// built from this type.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] u8_Blank;
            public byte u8_CheckSum;

        };

        /// <summary>
        /// 计测・状態・記録・変流器計盤 機能 設定データ(書込み)
        /// </summary>
        public struct st_PACKET_SET
        {
            /// <summary>
            /// The write setting packet is 160 bytes in all: a 16-byte header (2+2+2+1+1+8), a
            /// 142-byte parameter block and a 2-byte delimiter.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Kiki;
            /// <summary>
            /// u8_DataN and u8_Seigyo are single bytes at offsets 6 and 7. They lie between the
            /// three 2-byte fields and the 8-byte u8_State, which starts at offset 8.
            /// </summary>
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// The parameter block is a struct embedded inline rather than referenced, so its
            /// fields begin at offset 16, right after u8_State. Its own arrays must also be sized
            /// to their SizeConst before the packet is written.
            /// </summary>
            public st_PACKET_SET_PARAM st_Packet_Set_Param;
            /// <summary>
            /// The delimiter lands at offset 158 (16 + 142). It moves if the parameter block
            /// changes size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Delimiter;
        };

        /// <summary>
        /// 設定データ パラメータ(書込み)
        /// </summary>
        public struct st_PACKET_SET_PARAM
        {
            /// <summary>
            /// The parameter body of the write setting packet is 142 bytes. It holds nine 2-byte
            /// fields (18), four 6-byte fields (24), two 4-byte u8_IpAdd fields (8), two 2-byte
            /// ports (4) and a 4-byte u8_IpLTE. Then come two pairs of a 2-byte count and a 32-byte
            /// area (68) and four 4-byte values (16): 18+24+8+4+4+68+16 = 142.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Rota;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Sensor;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Alarm;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_AlarmSet;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_BDG;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Com;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Guest_Number_Set;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_IpAdd_Set;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_IoVo_Set;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] u8_Guest_Number;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] u8_Sms_Number1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] u8_Sms_Number2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] u8_Sms_Number3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IpAdd1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IpAdd2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Port1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Port2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IpLTE;
            /// <summary>
            /// Each count field comes before a u8_Apn area that always takes 32 bytes on the wire,
            /// whatever the count holds. Bytes past the used length are sent as whatever the array
            /// contains.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Apn1_Count;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] u8_Apn1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Apn2_Count;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] u8_Apn2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IoL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IoP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_VoL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_VoP;
        };

        /// <summary>
        /// 閾値設定機能 閾値設定データ(書込み)
        /// </summary>
        public struct st_PACKET_THRESHOLD
        {
            /// <summary>
            /// The threshold write packet is 34 bytes: the 16-byte header, four 4-byte thresholds
            /// and the delimiter (16+16+2).
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_State;
            //0x0110	アラーム時検知値（アラーム有）99999.9 ～ 00000.0 － 4
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Threshold_Alarm_Sensor_Yes;
            //0x0114	異常時検知値（アラーム有）99999.9 ～ 00000.0 － 4
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Threshold_Special_Sensor_Yes;
            //0x0118	アラーム時検知値（アラーム無）99999.9 ～ 00000.0 － 4
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Threshold_Alarm_Sensor_No;
            //0x011C	異常時検知値（アラーム無）99999.9 ～ 00000.0 － 4
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Threshold_Special_Sensor_No;
            /// <summary>
            /// The four thresholds fill consecutive 4-byte slots, the same step as the addresses in
            /// their comments. The delimiter follows them at offset 32.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Delimiter;
        };

        /// <summary>
        /// 計測・状態・記録・変流器計盤 機能計測データ呼出(読込み)
        /// </summary>
        public struct st_READPACKET_CALCULATION_CALL
        {
            /// <summary>
            /// The measurement call response is 52 bytes: the 16-byte header, a 2-byte u8_Yobi,
            /// eight 4-byte current values (32) and the delimiter.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// u8_Yobi pushes the current values to offset 18. Removing it would misalign every
            /// value after it and put the delimiter at the wrong place.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Yobi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IuL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IuP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IvL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IvP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IwL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IwP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IoL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IoP;
            /// <summary>
            /// The delimiter sits at offset 50, the last two of the 52 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Delimiter;
        };

        /// <summary>
        /// 制御盤 機能 設定データ(読込み)
        /// </summary>
        public struct st_READPACKET_SET
        {
            /// <summary>
            /// The read-side setting packet shares the 16-byte header and the delimiter with
            /// st_PACKET_SET. Its body is st_READPACKET_SET_PARAM rather than st_PACKET_SET_PARAM,
            /// so editing one of those parameter types does not change the other layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_State;
            public st_READPACKET_SET_PARAM st_Packet_Set_Param;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Delimiter;
        };

        /// <summary>
        /// 制御盤 機能 機器呼出(読込み)
        /// </summary>
        public struct st_READPACKET_DEVICE
        {
            /// <summary>
            /// The device call response is the header, then device log records inline, then the
            /// delimiter. Because the record count is fixed by SizeConst, the marshaled size always
            /// includes every slot, not only the ones the device fills.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// This array always holds 200 entries. An array of any other length is rejected when
            /// the struct is written with StructureToPtr.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
            public st_PACKET_DEVICE_LOG[] st_Packet_Device_Log;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Delimiter;
        };

        /// <summary>
        /// 計測・状態・記録・変流器計盤 機能診断括呼出(読込み)
        /// </summary>
        public struct st_READPACKET_KANSI
        {
            /// <summary>
            /// The diagnosis call response is 134 bytes: the 16-byte header and six time bytes,
            /// eight 4-byte u8_Acc values (32), nineteen 4-byte values (76), a 2-byte u8_FFT and
            /// the delimiter. In total, 16+6+32+76+2+2 = 134.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_State;
            public byte u8_Year;
            public byte u8_Month;
            public byte u8_Day;
            public byte u8_Hour;
            public byte u8_Minute;
            public byte u8_Second;
            /// <summary>
            /// The u8_Acc block starts right after the timestamp, at offset 22 (16 + 6).
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Acc_Iu;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Acc_Iv;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Acc_Iw;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Acc_Io;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Acc_Iom;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Acc_Vo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Acc_Gnd;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Acc_Phase;
            /// <summary>
            /// From u8_IuL through u8_FFT, the field order and sizes match the same run in
            /// st_PACKET_MEASURE_LOG. The record's u8_NSDG, u8_tDG, u8_IoMax, u8_self, blank and
            /// checksum bytes are not part of this packet.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IuL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IuP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IvL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IvP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IwL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IwP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IoL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IoP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_VoL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_VoP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_3CTL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_3CTP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IoCanL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_IoCanP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_ZanIoL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_ZanIoP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_ZanVoL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_ZanVoP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] u8_Phase;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_FFT;
            /// <summary>
            /// The delimiter sits at offset 132, after the 2-byte u8_FFT.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Delimiter;
        };

        /// <summary>
        /// 計測・状態・記録・変流器計盤 機能停動呼出(読込み)
        /// </summary>
        public struct st_READPACKET_DG
        {
            /// <summary>
            /// The DG call response is the header, a fixed run of DG log records inline and the
            /// delimiter.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// The array always holds 100 entries, so the packet's marshaled size does not depend
            /// on how many of them carry data.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public st_PACKET_DG_LOG[] st_Packet_Dg_Log;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Delimiter;
        };

        /// <summary>
        /// 計測・状態・記録・変流器計盤 機能停動呼出(読込み)
        /// </summary>
        public struct st_READPACKET_DG_DETAIL
        {
            /// <summary>
            /// The DG detail response is the header, six timestamp bytes at offsets 16 to 21, then
            /// detail records inline and the delimiter.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_State;
            public byte u8_Year;
            public byte u8_Month;
            public byte u8_Day;
            public byte u8_Hour;
            public byte u8_Minute;
            public byte u8_Second;
            /// <summary>
            /// The array holds exactly 50 detail records. Unlike the two log arrays above, it
            /// starts after the six-byte timestamp rather than directly after u8_State.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public st_PACKET_DG_DETAIL_LOG[] st_Packet_DG_Detail_Log;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Delimiter;
        };

        /// <summary>
        /// 記録データ呼出(読込み)
        /// </summary>
        public struct st_READPACKET_MEASURE
        {
            /// <summary>
            /// The record data call response is the header, the measurement records inline and the
            /// delimiter.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// At 128 bytes per record, 129600 records fill 16,588,800 bytes, so the whole packet
            /// marshals to 16,588,818 bytes (16 + 16,588,800 + 2). Reading it with PtrToStructure
            /// allocates all 129600 records at once, each with its own inner arrays.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 129600)]
            public st_PACKET_MEASURE_LOG[] st_Packet_Measure_Log;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Delimiter;
        };

        /// <summary>
        /// メーカ機種・製造番号呼出(読込み)
        /// </summary>
        public struct st_READPACKET_MAKER
        {
            /// <summary>
            /// The maker call response is 36 bytes: the 16-byte header, a one-byte u8_MakerCode, a
            /// one-byte u8_Yobi, an 8-byte u8_MakerModel, an 8-byte u8_MakerNumber and the
            /// delimiter.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// Here u8_MakerCode and u8_Yobi are single bytes, unlike the 2-byte u8_Yobi of the
            /// measurement call. As a result, u8_MakerModel starts at offset 18 and u8_MakerNumber
            /// at offset 26.
            /// </summary>
            public byte u8_MakerCode;
            public byte u8_Yobi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_MakerModel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_MakerNumber;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Delimiter;
        };

        /// <summary>
        /// 初回実行呼出(読込み)
        /// </summary>
        public struct st_READPACKET_INIT
        {
            /// <summary>
            /// The initial call response has no body, only the 16-byte header and the delimiter, 18
            /// bytes in all.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_High;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Low;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Kiki;
            public byte u8_DataN;
            public byte u8_Seigyo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] u8_State;
            /// <summary>
            /// With no body, the delimiter follows u8_State directly at offset 16.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Delimiter;
        };
    }
}
