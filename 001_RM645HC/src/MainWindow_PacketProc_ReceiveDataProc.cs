/*
 * Turns packets received from the device into model values and display text, and saves and reloads
 * the 微地絡 log as CSV. SetParam reads the settings packet into the raw and text fields of
 * cRM645HCModel, then calls cWindowSet.Set_Window_Mode once the communication mode is known.
 * SetDgLog checks 100 log records by checksum and date and fills the display list classListData_DG
 * and the raw list classListData_DG_Value in step. It then writes a CSV that LoadDgLog reads back
 * into the same two lists. The converters share the packet conventions: multi-byte values arrive
 * high byte first, and many two-byte values are shown as digits with one implied decimal place.
 */
#pragma warning disable 1591

namespace RM645HC
{
    using Microsoft.Win32;
    using RM645HC.Model;
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// 計測設定読込
        /// </summary>
        /// <param name="st_ReadPacket_Set">パケット設定構造体</param>
        private void SetParam( st_READPACKET_SET st_ReadPacket_Set )
        {
            // as3 to as8 are reused for each of the three SMS numbers, so each block must assign
            // all of them before its concatenation.
            string str_Guest1, str_Guest2, str_Guest3, as1, as2, as3, as4, as5, as6, as7, as8;
            string s_Val;

            // 設定情報
            cRM645HCModel.u8_Rotation = st_ReadPacket_Set.st_Packet_Set_Param.u8_Rota[ 1 ];
            // Only index 1 is read from u8_Rota, as it is from u8_Sensor, u8_Alarm, u8_AlarmSet,
            // u8_BDG and u8_Com below. The value is stored both as the current setting and as its
            // Set copy. Any value other than ROTATION_P is shown as 逆相.
            cRM645HCModel.u8_SetRotation = st_ReadPacket_Set.st_Packet_Set_Param.u8_Rota[ 1 ];
            if( cRM645HCModel.u8_Rotation == (byte)RM645HCModel.em_Rotation.ROTATION_P ) {
                cRM645HCModel.str_Rotation = "　正相　";
            }
            else {
                cRM645HCModel.str_Rotation = "　逆相　";
            }
            cRM645HCModel.u8_Sensor = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sensor[ 1 ];
            cRM645HCModel.u8_SetSensor = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sensor[ 1 ];
            // Any value other than SENSOR_YES is shown as 無.
            if( cRM645HCModel.u8_Sensor == (byte)RM645HCModel.em_u8Sensor.SENSOR_YES ) {
                cRM645HCModel.str_Sensor = "　 有 　";
            }
            else {
                cRM645HCModel.str_Sensor = "　 無 　";
            }
            // The model keeps the count minus one while the text shows the received value, so a
            // received 3 is stored as 2 and shown as "3回". A received 0 wraps to 255 under the
            // default unchecked conversion.
            cRM645HCModel.u8_AlarmCount = (byte)( st_ReadPacket_Set.st_Packet_Set_Param.u8_Alarm[ 1 ] - 1 );
            cRM645HCModel.str_AlarmCount = st_ReadPacket_Set.st_Packet_Set_Param.u8_Alarm[ 1 ].ToString() + "回";
            cRM645HCModel.u8_AlarmSet = st_ReadPacket_Set.st_Packet_Set_Param.u8_AlarmSet[ 1 ];
            // A value that matches neither case leaves str_AlarmSet as it was from an earlier
            // call.
            switch( cRM645HCModel.u8_AlarmSet ) {
                case (byte)RM645HCModel.em_AlarmSet.ALARM_WARNING:
                    cRM645HCModel.str_AlarmSet = "　警戒　";
                    break;
                case (byte)RM645HCModel.em_AlarmSet.ALARM_SPWARNING:
                    cRM645HCModel.str_AlarmSet = "特別警戒";
                    break;
            }
            // Same minus-one rule as the alarm count: a received 2 is stored as 1 and shown as
            // "2回".
            cRM645HCModel.u8_DGCount = (byte)( st_ReadPacket_Set.st_Packet_Set_Param.u8_BDG[ 1 ] - 1 );
            cRM645HCModel.str_DGCount = st_ReadPacket_Set.st_Packet_Set_Param.u8_BDG[ 1 ].ToString() + "回";
            // 固有情報 -----------------------------------------------------------
            cRM645HCModel.u8_Comm = st_ReadPacket_Set.st_Packet_Set_Param.u8_Com[ 1 ];
            cRM645HCModel.u8_SetComm = st_ReadPacket_Set.st_Packet_Set_Param.u8_Com[ 1 ];
            // An unknown communication value leaves str_Comm and u8_Mode unchanged, but
            // Set_Window_Mode below still runs with whatever mode the model already holds.
            switch( cRM645HCModel.u8_Comm ) {
                case (byte)RM645HCModel.em_Comm.COMMINUCATION_SMS:
                    cRM645HCModel.str_Comm = "ＳＭＳ";
                    cRM645HCModel.u8_Mode = (byte)WindowSet.SET_MODE.SMS;
                    break;
                case (byte)RM645HCModel.em_Comm.COMMINUCATION_TCP:
                    cRM645HCModel.str_Comm = "ＴＣＰ／ＩＰ";
                    cRM645HCModel.u8_Mode = (byte)WindowSet.SET_MODE.TCP;
                    break;
                default:
                    break;
            }
            // Runs after u8_Mode is assigned so that the window switches to the mode just
            // received.
            cWindowSet.Set_Window_Mode();
            // Ports arrive high byte first: 0x1F, 0x90 gives 31 × 256 + 144 = 8080.
            cRM645HCModel.u16_Port1 = (ushort)( st_ReadPacket_Set.st_Packet_Set_Param.u8_Port1[ 0 ] * 256 +
                                              st_ReadPacket_Set.st_Packet_Set_Param.u8_Port1[ 1 ] );
            cRM645HCModel.u16_Port2 = (ushort)( st_ReadPacket_Set.st_Packet_Set_Param.u8_Port2[ 0 ] * 256 +
                                              st_ReadPacket_Set.st_Packet_Set_Param.u8_Port2[ 1 ] );
            cRM645HCModel.u8_SlaveAddress1 = st_ReadPacket_Set.st_Packet_Set_Param.u8_IpLTE[ 0 ];
            cRM645HCModel.u8_SlaveAddress2 = st_ReadPacket_Set.st_Packet_Set_Param.u8_IpLTE[ 1 ];
            cRM645HCModel.u8_SlaveAddress3 = st_ReadPacket_Set.st_Packet_Set_Param.u8_IpLTE[ 2 ];
            cRM645HCModel.u8_SlaveAddress4 = st_ReadPacket_Set.st_Packet_Set_Param.u8_IpLTE[ 3 ];
            // Each byte is written in decimal with no zero padding and joined with dots.
            cRM645HCModel.str_SlaveIpAddress = cRM645HCModel.u8_SlaveAddress1 + "." +
                                               cRM645HCModel.u8_SlaveAddress2 + "." +
                                               cRM645HCModel.u8_SlaveAddress3 + "." +
                                               cRM645HCModel.u8_SlaveAddress4;
            // The customer number is built from bytes 1 to 5 as hex digit pairs, and byte 0 is not
            // read. Byte 1 uses "X", so it has no leading zero, while the rest use "X2". Example:
            // 0x01, 0x23, 0x45, 0x67, 0x89 gives "123456789".
            str_Guest1 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Guest_Number[ 1 ].ToString( "X" );
            str_Guest2 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Guest_Number[ 2 ].ToString( "X2" );
            str_Guest3 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Guest_Number[ 3 ].ToString( "X2" );
            as1 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Guest_Number[ 4 ].ToString( "X2" );
            as2 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Guest_Number[ 5 ].ToString( "X2" );

            cRM645HCModel.str_CustomerNumber = str_Guest1 + str_Guest2 + str_Guest3 + as1 + as2;
            // Bit 0x80 of byte 0 marks that byte 0 carries a leading digit. When it is set, the
            // bit is cleared and the rest is printed with "X1", so 0x89 adds "9". When it is
            // clear, nothing is added and the number starts with byte 1. Bytes 1 to 5 each add two
            // hex digits in every case.
            if( ( st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number1[ 0 ] & 0x80 ) == 0x80 ) {
                st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number1[ 0 ] =
                    (byte)( st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number1[ 0 ] & ~0x80 );
                as3 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number1[ 0 ].ToString( "X1" );
            }
            else {
                as3 = "";
            }

            as4 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number1[ 1 ].ToString( "X2" );
            as5 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number1[ 2 ].ToString( "X2" );
            as6 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number1[ 3 ].ToString( "X2" );
            as7 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number1[ 4 ].ToString( "X2" );
            as8 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number1[ 5 ].ToString( "X2" );
            cRM645HCModel.str_SMSNumber1 = as3 + as4 + as5 + as6 + as7 + as8;

            // Decoded the same way as the first SMS number, including the 0x80 flag on byte 0.
            if( ( st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number2[ 0 ] & 0x80 ) == 0x80 ) {
                st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number2[ 0 ] =
                    (byte)( st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number2[ 0 ] & ~0x80 );
                as3 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number2[ 0 ].ToString( "X1" );
            }
            else {
                as3 = "";
            }

            as4 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number2[ 1 ].ToString( "X2" );
            as5 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number2[ 2 ].ToString( "X2" );
            as6 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number2[ 3 ].ToString( "X2" );
            as7 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number2[ 4 ].ToString( "X2" );
            as8 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number2[ 5 ].ToString( "X2" );
            cRM645HCModel.str_SMSNumber2 = as3 + as4 + as5 + as6 + as7 + as8;

            // Third SMS number, same flag rule and digit layout.
            if( ( st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number3[ 0 ] & 0x80 ) == 0x80 ) {
                st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number3[ 0 ] =
                    (byte)( st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number3[ 0 ] & ~0x80 );
                as3 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number3[ 0 ].ToString( "X1" );
            }
            else {
                as3 = "";
            }

            as4 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number3[ 1 ].ToString( "X2" );
            as5 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number3[ 2 ].ToString( "X2" );
            as6 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number3[ 3 ].ToString( "X2" );
            as7 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number3[ 4 ].ToString( "X2" );
            as8 = st_ReadPacket_Set.st_Packet_Set_Param.u8_Sms_Number3[ 5 ].ToString( "X2" );
            cRM645HCModel.str_SMSNumber3 = as3 + as4 + as5 + as6 + as7 + as8;
            // Same dotted decimal layout as the slave address above.
            cRM645HCModel.u8_IPAddress1_1 = st_ReadPacket_Set.st_Packet_Set_Param.u8_IpAdd1[ 0 ];
            cRM645HCModel.u8_IPAddress1_2 = st_ReadPacket_Set.st_Packet_Set_Param.u8_IpAdd1[ 1 ];
            cRM645HCModel.u8_IPAddress1_3 = st_ReadPacket_Set.st_Packet_Set_Param.u8_IpAdd1[ 2 ];
            cRM645HCModel.u8_IPAddress1_4 = st_ReadPacket_Set.st_Packet_Set_Param.u8_IpAdd1[ 3 ];
            cRM645HCModel.str_IPAddress1 = cRM645HCModel.u8_IPAddress1_1 + "." +
                                           cRM645HCModel.u8_IPAddress1_2 + "." +
                                           cRM645HCModel.u8_IPAddress1_3 + "." +
                                           cRM645HCModel.u8_IPAddress1_4;
            cRM645HCModel.u8_IPAddress2_1 = st_ReadPacket_Set.st_Packet_Set_Param.u8_IpAdd2[ 0 ];
            cRM645HCModel.u8_IPAddress2_2 = st_ReadPacket_Set.st_Packet_Set_Param.u8_IpAdd2[ 1 ];
            cRM645HCModel.u8_IPAddress2_3 = st_ReadPacket_Set.st_Packet_Set_Param.u8_IpAdd2[ 2 ];
            cRM645HCModel.u8_IPAddress2_4 = st_ReadPacket_Set.st_Packet_Set_Param.u8_IpAdd2[ 3 ];
            cRM645HCModel.str_IPAddress2 = cRM645HCModel.u8_IPAddress2_1 + "." +
                                           cRM645HCModel.u8_IPAddress2_2 + "." +
                                           cRM645HCModel.u8_IPAddress2_3 + "." +
                                           cRM645HCModel.u8_IPAddress2_4;
            
            // The APN bytes are read as ASCII and every space is removed, which strips space
            // padding. Other filler bytes stay in the string.
            s_Val = Encoding.ASCII.GetString( st_ReadPacket_Set.st_Packet_Set_Param.u8_Apn1 );
            cRM645HCModel.str_Apn1 = s_Val.Replace( " ", "" );

            s_Val = Encoding.ASCII.GetString( st_ReadPacket_Set.st_Packet_Set_Param.u8_Apn2 );
            cRM645HCModel.str_Apn2 = s_Val.Replace( " ", "" );

            // The threshold goes through SetFloat_Threshold, while the other three values use
            // SetFloat, which reads four big-endian bytes.
            cRM645HCModel.f_IoL = SetFloat_Threshold( st_ReadPacket_Set.st_Packet_Set_Param.u8_IoL );

            cRM645HCModel.f_IoP = SetFloat( st_ReadPacket_Set.st_Packet_Set_Param.u8_IoP );
            cRM645HCModel.f_VoL = SetFloat( st_ReadPacket_Set.st_Packet_Set_Param.u8_VoL );
            cRM645HCModel.f_VoP = SetFloat( st_ReadPacket_Set.st_Packet_Set_Param.u8_VoP );

            // The display strings are decoded again from the packet rather than from the fields
            // above. The threshold gets two decimals with " mA" and the voltage one decimal with "
            // V".
            cRM645HCModel.str_IoL = SetFloat_Threshold( st_ReadPacket_Set.st_Packet_Set_Param.u8_IoL ).ToString( "F2" ) + " mA";
            cRM645HCModel.str_VoL = SetFloat( st_ReadPacket_Set.st_Packet_Set_Param.u8_VoL ).ToString( "F1" ) + " V";
        }

        /// <summary>
        /// Decodes two big-endian floats, scales the state value by 1000 and gives it a sign from
        /// the phase, using the same ranges as GetDirection.
        /// </summary>
        public float SetFloatPhase( byte[] u8_State, byte[] u8_Phase )
        {
            float f_StateTmp;
            float f_Phase;
            float f_State;

            f_StateTmp = SetFloat( u8_State );
            f_Phase = SetFloat( u8_Phase );

            f_State = f_StateTmp * 1000f;

            // The result is negated for -180 < phase ≤ -54 and for 126 ≤ phase ≤ 180, which are
            // the ranges GetDirection reports as 電源側. A phase of exactly -180 falls outside both
            // ranges and stays positive. Example: state 0.0125 with phase -90 gives 12.5, then
            // -12.5.
            if( ( -54f >= f_Phase ) && ( -180f < f_Phase ) )
                f_State *= -1.0f;
            else if( ( 180f >= f_Phase ) && ( 126f <= f_Phase ) )
                f_State *= -1.0f;

            return f_State;
        }

        /// <summary>
        /// Uses the same two phase ranges as SetFloatPhase, and anything outside them, including
        /// NaN, gives 負荷側. A change to the ranges must be made in both methods to keep sign and
        /// label in agreement.
        /// </summary>
        public string GetDirection( float f_Phase )
        {
            string RetStr;
            if( ( -54f >= f_Phase ) && ( -180f < f_Phase ) )
                RetStr = "電源側";
            else if( ( 180f >= f_Phase ) && ( 126f <= f_Phase ) )
                RetStr = "電源側";
            else
                RetStr = "負荷側";

            return RetStr;
        }

        /// <summary>
        /// u8配列-float変換
        /// </summary>
        /// <param name="u8_State">u8パケット</param>
        /// <returns>float-status</returns>
        public float SetFloat( byte[] u8_State )
        {
            // The four bytes are reversed before BitConverter.ToSingle, which reads in host byte
            // order. On a little-endian machine the packet is therefore read high byte first:
            // 0x3F, 0x80, 0x00, 0x00 gives 1.0. Only the first four bytes are used, and a shorter
            // array throws.
            byte[] u8_LocalBuff = new byte[ 4 ];
            float fReturn;

            u8_LocalBuff[ 0 ] = u8_State[ 3 ];
            u8_LocalBuff[ 1 ] = u8_State[ 2 ];
            u8_LocalBuff[ 2 ] = u8_State[ 1 ];
            u8_LocalBuff[ 3 ] = u8_State[ 0 ];
            fReturn = BitConverter.ToSingle( u8_LocalBuff, 0 );

            return fReturn;
        }

        /// <summary>
        /// A制御変換
        /// </summary>
        /// <param name="cDataH">A1</param>
        /// <param name="cDataI">A2</param>
        /// <returns>処理結果</returns>
        private byte Asc2Bin( byte cDataH, byte cDataI )
        {
            // The first character becomes the upper nibble: '4' and 'A' give (4 << 4) + 10 = 0x4A.
            return (byte)( ( Asc2Bin( cDataH ) << 4 ) + Asc2Bin( cDataI ) );
        }

        /// <summary>
        /// A制御変換
        /// </summary>
        /// <param name="cData">A</param>
        /// <returns>処理結果</returns>
        private byte Asc2Bin( byte cData )
        {
            // ASCII codes 48–57 ('0'–'9') map to 0–9, and 97–102 ('a'–'f') and 65–70 ('A'–'F') map
            // to 10–15. Any other byte yields 0 without error, so it cannot be told apart from
            // '0'.
            byte cReturn = 0;

            if( cData >= 48 && cData <= 57 ) {
                cReturn = (byte)( cData - 48 );
            }
            else if( cData >= 97 && cData <= 102 ) {
                cReturn = (byte)( cData - 97 + 10 );
            }
            else if( cData >= 65 && cData <= 70 ) {
                cReturn = (byte)( cData - 65 + 10 );
            }

            return cReturn;
        }

        /// <summary>
        /// Short変換
        /// </summary>
        /// <param name="u8_High">上位</param>
        /// <param name="u8_Low">下位</param>
        /// <returns>short-status</returns>
        private ushort Converter_Short( byte u8_High, byte u8_Low )
        {
            // High byte first: 0x01, 0x2C gives 300.
            return (ushort)( u8_High * 256 + u8_Low );
        }

        /// <summary>
        /// 地絡計突入時計測値変換(mA型)
        /// </summary>
        /// <param name="fZCT">地絡計突入時計測値</param>
        /// <returns>表示用文字列</returns>
        private string Converter_ZCTIo_Display( float fZCT )
        {
            // Scales by 1000 and keeps one decimal: 0.0123 gives "12.3 mA". An alignment of 0 adds
            // no padding.
            return string.Format( "{0, 0:f1} mA", fZCT * 1000 );
        }

        /// <summary>
        /// 地絡計突入時計測値変換(all)
        /// </summary>
        /// <param name="fZCT">地絡計突入時計測値</param>
        /// <param name="iText">テキスト表示有無</param>
        /// <returns></returns>
        private string Converter_ZCTIo_DisplayAll( float fZCT, int iText )
        {
            string strReturn;

            // iText 1 appends " A" to the unscaled value. iText 2 scales by 1000 and appends "
            // mA". Any other value returns the unscaled value with no unit. Plain ToString uses
            // the general format of the current culture, not a fixed number of decimals.
            strReturn = fZCT.ToString();

            if( iText == 1 ) {
                strReturn += " A";
            }
            else if( iText == 2 ) {
                fZCT *= 1000;
                strReturn = fZCT.ToString();
                strReturn += " mA";
            }

            return strReturn;
        }

        /// <summary>
        /// リアルタイム位相表示変換
        /// </summary>
        /// <param name="fPhase">リアルタイム位相値</param>
        /// <returns>表示用文字列</returns>
        private string Converter_Phase_Display( float fPhase )
        {
            double Val;
            string RetStr;

            // 小数点以下を切り捨て
            Val = ToRoundDown( (double)fPhase, 1 );

            RetStr = string.Format( "{0, 0:f1} deg", Val );

            return RetStr;
        }

        /// <summary>
        /// リアルタイム位相表示変換
        /// </summary>
        /// <param name="fPhase">リアルタイム位相値</param>
        /// <param name="iText">テキスト表示有無</param>
        private string Converter_Phase_DisplayAll( float fPhase, int iText )
        {
            string strReturn;

            // "F1" rounds rather than truncates, unlike the float Converter_Phase_Display; " deg"
            // is added only when iText is 1.
            strReturn = fPhase.ToString( "F1" );

            if( iText == 1 ) {
                strReturn += " deg";
            }

            return strReturn;
        }

        /// <summary>
        /// リアルタイム位相表示変換
        /// </summary>
        /// <param name="u8_High">u8-high</param>
        /// <param name="u8_Low">u8-low</param>
        /// <returns>float-status</returns>
        private string Converter_Phase_Display( byte u8_High, byte u8_Low )
        {
            // Bit 0x40 of the high byte marks a negative phase. In that case only the low five
            // bits of the high byte are kept as digits.
            byte u8_State = 0;
            short sVal;
            string Val;

            if( ( u8_High & 0x40 ) == 0x40 ) {
                u8_State = (byte)RM645HCModel.em_u8Converter_Phase.U8CONV_NAGATIVE;
                u8_High = (byte)( u8_High & 0x1F );
            }
            else {
                u8_State = (byte)RM645HCModel.em_u8Converter_Phase.U8CONV_POSITIVE;
            }
            // The bytes are printed in hex with at least two digits, and each hex digit is then
            // read as a decimal digit. Example: 0x41, 0x25 is negative, the high byte masks to
            // 0x01, and 0x0125 prints as "125".
            sVal = (short)( u8_High * 256 + u8_Low );
            Val = sVal.ToString( "X2" );

            // A decimal point goes before the last digit only when the text parses as an int:
            // "125" gives "12.5", or "-12.5" when negative, and 0x00, 0x05 gives "05" and then
            // "0.5". If a hex letter appears, the raw hex text is returned with no point and no
            // sign.
            if( int.TryParse( Val, out int tmp ) ) {
                if( u8_State == (byte)RM645HCModel.em_u8Converter_Phase.U8CONV_POSITIVE ) {
                    Val = Val.Substring( 0, Val.Length - 1 ) + "." + Val.Substring( Val.Length - 1 );
                }
                else {
                    Val = "-" + Val.Substring( 0, Val.Length - 1 ) + "." + Val.Substring( Val.Length - 1 );
                }
            }

            return Val;
        }

        /// <summary>
        /// 地絡計突入時計測値変換
        /// </summary>
        /// <param name="fZPD">u8-fZPD</param>
        /// <returns>float-status</returns>
        private string Converter_ZPD_Display( float fZPD )
        {
            // One decimal with " V" appended.
            return string.Format( "{0, 0:f1} V", fZPD );
        }

        /// <summary>
        /// 地絡計突入時計測値変換(all)
        /// </summary>
        /// <param name="fZPD">地絡計突入時計測値</param>
        /// <param name="iText">テキスト表示有無</param>
        /// <returns></returns>
        private string Converter_ZPD_DisplayAll( float fZPD, int iText )
        {
            string strReturn;

            // "F1" rounds to one decimal, and " V" is added only when iText is 1.
            strReturn = fZPD.ToString( "F1" );

            if( iText == 1 ) {
                strReturn += " V";
            }

            return strReturn;
        }

        /// <summary>
        /// 切り捨て
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="iDigits"></param>
        /// <returns></returns>
        public static double ToRoundDown( double dValue, int iDigits )
        {
            // Radix is 10 to the power iDigits. Positive values use Floor and zero or negative
            // values use Ceiling, so the result always truncates toward zero. With 1 digit, 3.789
            // gives 37.89, then 37, then 3.7, and -3.789 gives -37.89, then -37, then -3.7.
            double Radix = Math.Pow( 10, iDigits );

            if( dValue > 0 ) {
                return System.Math.Floor( dValue * Radix ) / Radix;
            }
            else {
                return System.Math.Ceiling( dValue * Radix ) / Radix;
            }
        }

        /// <summary>
        /// DGLOG読込
        /// </summary>
        /// <param name="st_ReadPacket_Dg">パケット微地絡ログ構造体</param>
        private void SetDgLog( st_READPACKET_DG st_ReadPacket_Dg )
        {
            // Counts only records that pass both the checksum and the date check, so the row
            // numbers have no gaps even when records are skipped.
            int iLog = 0;


            // Both lists are cleared together and later added to together, so index i of
            // classListData_DG and of classListData_DG_Value describe the same record. LoadDgLog
            // keeps the same pairing.
            classListData_DG.Clear();
            classListData_DG_Value.Clear();

            // ListView 更新
            for( int iCount = 0; iCount < 100; iCount++ ) {
                // Buff_ClassList_DG is a shared field reassigned for every record, and the objects
                // built for skipped records are never added to a list. Exactly 100 records are
                // read, so st_Packet_Dg_Log must hold at least 100 entries.
                Buff_ClassList_DG = new ClassListData_DG();
                // The record is marshalled into unmanaged memory and copied back out so that the
                // checksum runs over its raw bytes in marshalled layout.
                int size = System.Runtime.InteropServices.Marshal.SizeOf( typeof( st_PACKET_DG_LOG ) );
                System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal( size );
                System.Runtime.InteropServices.Marshal.StructureToPtr( st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ], buffer, false );
                byte[] work = new byte[ size ];
                System.Runtime.InteropServices.Marshal.Copy( buffer, work, 0, size );
                System.Runtime.InteropServices.Marshal.FreeHGlobal( buffer );
                // CheckSum adds the first 15 bytes and compares the result with the 16th. On a
                // mismatch iColor becomes 1 and the values are blanked.
                if( !( CheckSum( work, 16 ) ) ) {
                    Buff_ClassList_DG.iColor = 1;
                }
                else {
                    Buff_ClassList_DG.iColor = 0;
                }
                if( Buff_ClassList_DG.iColor == 0 ) {
                    // A record whose checksum matches but whose date field is out of range is also
                    // blanked and left out. The limits are inclusive: year up to 99, month 12, day
                    // 31, hour 24, minute and second 60. Zero passes every check.
                    if( ( st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Year > 99 ) ||
                        ( st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Month > 12 ) ||
                        ( st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Day > 31 ) ||
                        ( st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Hour > 24 ) ||
                        ( st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Minute > 60 ) ||
                        ( st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Second > 60 ) ) {
                        Buff_ClassList_DG.strIo = "";
                        Buff_ClassList_DG.strVo = "";
                        Buff_ClassList_DG.strDG_Judge_Phase = "";
                    }
                    else {
                        iLog++;
                        Buff_ClassList_DG.strNumber = iLog.ToString();
                        // The year gets a "20" prefix and each date and time field has two digits.
                        // The milliseconds come from two bytes high first, padded to three digits
                        // and followed by "ms". LoadDgLog reads these fields back at fixed
                        // character offsets, so a layout change must be matched there.
                        Buff_ClassList_DG.strDayTime =
                            "20" + st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Year.ToString( "D2" ) + "/"
                            + st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Month.ToString( "D2" ) + "/"
                            + st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Day.ToString( "D2" ) + " "
                            + st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Hour.ToString( "D2" ) + ":"
                            + st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Minute.ToString( "D2" ) + ":"
                            + st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Second.ToString( "D2" ) + " "
                            + ( st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_mSecond[ 0 ] * 256 +
                                st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_mSecond[ 1 ] ).ToString( "D3" ) + "ms";
                        // Io uses the CT converter with its 10710 limit, Vo uses the ZCT converter
                        // with its 17680 limit, and the phase uses the hex-digit decoder.
                        // LoadDgLog parses the Io and Vo text back into counts.
                        Buff_ClassList_DG.strIo = Converter_CT_Display( st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Io[ 0 ],
                                                                         st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Io[ 1 ] );
                        Buff_ClassList_DG.strVo = Converter_ZCT_Display( st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Vo[ 0 ],
                                                                          st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Vo[ 1 ] );
                        Buff_ClassList_DG.strDG_Judge_Phase = Converter_Phase_Display(
                                st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Phase[ 0 ],
                                st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ].u8_Phase[ 1 ] );
                        classListData_DG.Add( Buff_ClassList_DG );

                        // The new struct is replaced at once by the received record, so the value
                        // list holds the raw record, including bytes that are not shown.
                        Buff_st_Packet_DG_Log = new st_PACKET_DG_LOG();
                        Buff_st_Packet_DG_Log = st_ReadPacket_Dg.st_Packet_Dg_Log[ iCount ];
                        classListData_DG_Value.Add( Buff_st_Packet_DG_Log );
                    }
                }
                else {
                    Buff_ClassList_DG.strIo = "";
                    Buff_ClassList_DG.strVo = "";
                    Buff_ClassList_DG.strDG_Judge_Phase = "";
                }
            }


            // ログ書出し
            if( classListData_DG.Count() > 0 ) {
                // The dialog object only carries the file name and folder: a timestamp prefix plus
                // a fixed name in the application directory. The path is built from these two
                // properties.
                SaveFileDialog saveFileDg = new SaveFileDialog();
                DateTime dt = DateTime.Now;
                saveFileDg.FileName = dt.ToString( "yyMMdd_HH-mm-ss_" ) + "微地絡ログ情報.csv";
                saveFileDg.InitialDirectory = GetCurrentAppDir();
                // The file is opened in append mode with code page 932, so an existing file with
                // the same name gains lines instead of being replaced.
                var logFile = new System.IO.StreamWriter( saveFileDg.InitialDirectory + @"\" + saveFileDg.FileName, true,
                                Encoding.GetEncoding( 932 ) );
                StringBuilder builder = new StringBuilder();
                // The first line becomes "<assembly title>,微地絡ログ情報", which LoadDgLog checks field
                // by field before reading rows. The second line holds the first five column
                // headers of listView_DG, and LoadDgLog skips it.
                AssemblyTitleAttribute titleAttribute =
                    (AssemblyTitleAttribute)Attribute.GetCustomAttribute( Assembly.GetExecutingAssembly(),
                        typeof( AssemblyTitleAttribute ) );
                GridView gridView_DG = (GridView)cWindowGraph.listView_DG.View;
                builder.Append( titleAttribute.Title + "," );
                builder.Append( "微地絡ログ情報\n" );
                builder.Append( gridView_DG.Columns[ 0 ].Header?.ToString() + "," );
                builder.Append( gridView_DG.Columns[ 1 ].Header?.ToString() + "," );
                builder.Append( gridView_DG.Columns[ 2 ].Header?.ToString() + "," );
                builder.Append( gridView_DG.Columns[ 3 ].Header?.ToString() + "," );
                builder.Append( gridView_DG.Columns[ 4 ].Header?.ToString() + "\n" );
                // Every "␣" becomes "＿", both in the header and in every row below.
                builder = builder.Replace( "␣", "＿" );
                logFile.Write( builder.ToString() );
                // Each row holds number, date and time, Io, Vo and phase, in the same order that
                // LoadDgLog reads back by index 0 to 4. Fields are not quoted, so a comma inside a
                // value would shift the columns.
                for( int idx = 0; idx < classListData_DG.Count(); idx++ ) {
                    StringBuilder oneLine = new StringBuilder();
                    oneLine.Append( classListData_DG[ idx ].strNumber + "," );
                    oneLine.Append( classListData_DG[ idx ].strDayTime + "," );
                    oneLine.Append( classListData_DG[ idx ].strIo + "," );
                    oneLine.Append( classListData_DG[ idx ].strVo + "," );
                    oneLine.Append( classListData_DG[ idx ].strDG_Judge_Phase + "\n" );
                    oneLine = oneLine.Replace( "␣", "＿" );
                    logFile.Write( oneLine.ToString() );
                }
                logFile.Close();
            }
        }


        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <param name="str_Dg_FullPath"></param>
        /// <returns></returns>
        private bool LoadDgLog( string str_Dg_FullPath )
        {
            bool bRetStatus = false;
            OpenFileDialog openFileDg = new OpenFileDialog();

            openFileDg.Filter = "csv ファイル (*.csv)|*.csv|すべてのファイル (*.*)|*.*";
            openFileDg.FilterIndex = 1;
            openFileDg.Title = "ログデータを選択してください。";
            openFileDg.RestoreDirectory = true;
            openFileDg.CheckFileExists = true;
            openFileDg.CheckPathExists = true;


            try {
                string strInfo;

                char[] delimiterTokens = { ',', '\n' };

                // Reads with code page 932 to match the writer in SetDgLog.
                var logFile = new System.IO.StreamReader( str_Dg_FullPath, Encoding.GetEncoding( 932 ) );
                // The first line must split into the assembly title and then "微地絡ログ情報". A title
                // mismatch returns false with no message, and a marker mismatch shows a message.
                // An empty file makes ReadLine return null, which ends in the catch below.
                string[] readLine = logFile.ReadLine().Split( delimiterTokens );
                string strTitle;
                strTitle = (
                    Attribute.GetCustomAttribute( Assembly.GetExecutingAssembly(),
                        typeof( AssemblyTitleAttribute ) ) as AssemblyTitleAttribute
                ).Title;
                // The second line holds the column headers and is read only to skip it.
                strInfo = logFile.ReadLine(); // １行読み込む
                if( strTitle.CompareTo( readLine[ 0 ] ) == 0 ) {
                    if( readLine[ 1 ].CompareTo( "微地絡ログ情報" ) == 0 ) {
                        // The lists are cleared before the rows are parsed. An exception partway
                        // through therefore leaves only the rows read so far, and the method
                        // returns false.
                        classListData_DG.Clear();
                        classListData_DG_Value.Clear();
                        while( logFile.Peek() >= 0 ) // ストリームの末尾まで繰り返す
                        {
                            // Each row must split into at least five fields, and a shorter row
                            // throws into the catch.
                            readLine = logFile.ReadLine().Split( delimiterTokens );
                            Buff_ClassList_DG = new ClassListData_DG();
                            Buff_ClassList_DG.strNumber = readLine[ 0 ].ToString();
                            Buff_ClassList_DG.strDayTime = readLine[ 1 ].ToString();
                            Buff_ClassList_DG.strIo = readLine[ 2 ].ToString();
                            Buff_ClassList_DG.strVo = readLine[ 3 ].ToString();
                            Buff_ClassList_DG.strDG_Judge_Phase = readLine[ 4 ].ToString();
                            classListData_DG.Add( Buff_ClassList_DG );

                            Buff_st_Packet_DG_Log = new st_PACKET_DG_LOG();
                            // The offsets assume the "20YY/MM/DD HH:mm:ss" layout written by
                            // SetDgLog. The milliseconds and phase are not restored and are set to
                            // zero.
                            Buff_st_Packet_DG_Log.u8_Year =
                                byte.Parse( Buff_ClassList_DG.strDayTime.Substring( 2, 2 ) );
                            Buff_st_Packet_DG_Log.u8_Month =
                                byte.Parse( Buff_ClassList_DG.strDayTime.Substring( 5, 2 ) );
                            Buff_st_Packet_DG_Log.u8_Day = byte.Parse( Buff_ClassList_DG.strDayTime.Substring( 8, 2 ) );

                            Buff_st_Packet_DG_Log.u8_Hour = byte.Parse( Buff_ClassList_DG.strDayTime.Substring( 11, 2 ) );
                            Buff_st_Packet_DG_Log.u8_Minute = byte.Parse( Buff_ClassList_DG.strDayTime.Substring( 14, 2 ) );
                            Buff_st_Packet_DG_Log.u8_Second = byte.Parse( Buff_ClassList_DG.strDayTime.Substring( 17, 2 ) );
                            // The displayed tenths are turned back into a count. For example
                            // "30.0" gives 300, stored high byte first as 0x01, 0x2C. Text wrapped
                            // as "OVF(...)" is unwrapped before parsing.
                            ushort sVal = (ushort)( float.Parse( Buff_ClassList_DG.strIo.Replace( "OVF(", "" ).Replace( ")", "" ) ) * 10 );
                            // Vo is converted the same way as Io. float.Parse follows the decimal
                            // separator of the current culture.
                            ushort sVol = (ushort)( float.Parse( Buff_ClassList_DG.strVo.Replace( "OVF(", "" ).Replace( ")", "" ) ) * 10 );
                            Buff_st_Packet_DG_Log.u8_mSecond = new byte[ 2 ];
                            Buff_st_Packet_DG_Log.u8_mSecond[ 0 ] = (byte)( 0x00 );
                            Buff_st_Packet_DG_Log.u8_mSecond[ 1 ] = (byte)( 0x00 );
                            Buff_st_Packet_DG_Log.u8_Io = new byte[ 2 ];
                            Buff_st_Packet_DG_Log.u8_Io[ 0 ] = (byte)( sVal / 256 );
                            Buff_st_Packet_DG_Log.u8_Io[ 1 ] = (byte)( sVal % 256 );
                            Buff_st_Packet_DG_Log.u8_Vo = new byte[ 2 ];
                            Buff_st_Packet_DG_Log.u8_Vo[ 0 ] = (byte)( sVol / 256 );
                            Buff_st_Packet_DG_Log.u8_Vo[ 1 ] = (byte)( sVol % 256 );
                            Buff_st_Packet_DG_Log.u8_Phase = new byte[ 2 ];
                            Buff_st_Packet_DG_Log.u8_Phase[ 0 ] = (byte)( 0x00 );
                            Buff_st_Packet_DG_Log.u8_Phase[ 1 ] = (byte)( 0x00 );
                            // u8_Fixed and u8_CheckSum are also left at zero, since the CSV holds
                            // no column for them.
                            Buff_st_Packet_DG_Log.u8_Fixed = (byte)( 0 );
                            Buff_st_Packet_DG_Log.u8_CheckSum = (byte)( 0 );
                            classListData_DG_Value.Add( Buff_st_Packet_DG_Log );
                        }

                        // Reached only after every row has parsed.
                        bRetStatus = true;
                    }
                    else {
                        bRetStatus = false;
                        MessageBox.Show( "指定したファイルは微地絡ログではありません。\r\nもう一度微地絡ログを指定してください" );
                    }
                }
            }
            catch {
                // Any exception while opening, reading or parsing ends here with a message and a
                // false result.
                MessageBox.Show( "微地絡ログファイル読込に失敗しました。" );
                bRetStatus = false;
            }

            return bRetStatus;
        }

        /// <summary>
        /// CheckSum計算
        /// </summary>
        /// <param name="u8_Buff">バッファ</param>
        /// <param name="iCheckMax">最大値</param>
        /// <returns></returns>
        private bool CheckSum( byte[] u8_Buff, int iCheckMax )
        {
            // Bytes 0 to iCheckMax−2 are summed in a byte, so the sum wraps modulo 256, and
            // compared with byte iCheckMax−1. Example: 0x80 and 0x90 sum to 0x110, which is kept
            // as 0x10.
            byte u8_CheckSum = 0;
            int iCount;

            for( iCount = 0; iCount < iCheckMax - 1; iCount++ ) {
                u8_CheckSum += u8_Buff[ iCount ];
            }

            if( u8_CheckSum == u8_Buff[ iCheckMax - 1 ] ) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// CheckSum計算
        /// </summary>
        /// <param name="u8_Buff">バッファ</param>
        /// <param name="iCheckMax">最大値</param>
        /// <returns></returns>
        private bool CheckSum1( byte[] u8_Buff, int iCheckMax )
        {
            byte u8_CheckSum = 0;
            int iCount;

            byte u8_Base = 0xFF;

            for( iCount = 0; iCount < iCheckMax - 1; iCount++ ) {
                u8_CheckSum += u8_Buff[ iCount ];
            }

            // 0xFF − sum + 1 is the two's complement of the sum modulo 256, so the check holds
            // when all iCheckMax bytes add up to zero modulo 256. A sum of 0x30 needs a last byte
            // of 0xD0.
            u8_CheckSum = (byte)( u8_Base - u8_CheckSum + 1 );


            if( u8_CheckSum == u8_Buff[ iCheckMax - 1 ] ) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 地絡電流値変換
        /// </summary>
        /// <param name="fCT">float地絡電流値</param>
        /// <returns>CT-status</returns>
        private string Converter_CT_Display( float fCT )
        {
            // One decimal with " A" appended.
            return string.Format( "{0, 0:f1} A", fCT );
        }

        /// <summary>
        /// 地絡電流値変換
        /// </summary>
        /// <param name="u8_High">u8-high</param>
        /// <param name="u8_Low">u8-low</param>
        /// <returns>CT-status</returns>
        private string Converter_CT_Display( byte u8_High, byte u8_Low )
        {
            // The value is printed in decimal with at least two digits, and a point goes before
            // the last digit: 300 gives "30.0" and 5 gives "05", then "0.5". The text holds only
            // decimal digits, so TryParse succeeds. Values above 10710 are wrapped: 10711 gives
            // "OVF(1071.1)".
            ushort s_Val = (ushort)( u8_High * 256 + u8_Low );
            string s_State;

            s_State = s_Val.ToString( "D2" );
            if( int.TryParse( s_State, out int tmp_CT ) ) {
                if( tmp_CT > 10710 ) {
                    s_State = "OVF(" + s_State.Substring( 0, s_State.Length - 1 ) + "." + s_State.Substring( s_State.Length - 1 ) + ")";
                }
                else {
                    s_State = s_State.Substring( 0, s_State.Length - 1 ) + "." + s_State.Substring( s_State.Length - 1 );
                }
            }

            return s_State;
        }

        /// <summary>
        /// 地絡電流値変換
        /// </summary>
        /// <param name="u8_High">u8-high</param>
        /// <param name="u8_Low">u8-low</param>
        /// <returns>CT-status</returns>
        private ushort Converter_CT( byte u8_High, byte u8_Low )
        {
            // Returns the raw big-endian count with no scaling or limit check.
            return (ushort)( u8_High * 256 + u8_Low );
        }

        /// <summary>
        /// CT計測値変換
        /// </summary>
        /// <param name="fCT">CT計測値</param>
        /// <param name="iText">テキスト表示有無</param>
        /// <returns></returns>
        private string Converter_CT_DisplayAll( float fCT, int iText )
        {
            string strReturn;

            // Two decimals, with " A" only when iText is 1.
            strReturn = fCT.ToString( "F2" );

            if( iText == 1 ) {
                strReturn += " A";
            }

            return strReturn;
        }

        /// <summary>
        /// 地絡計計測値変換
        /// </summary>
        /// <param name="fZCT">地絡計計測値</param>
        /// <param name="iText">テキスト表示有無</param>
        /// <returns></returns>
        private string Converter_ZCT_DisplayAll( float fZCT, int iText )
        {
            string strReturn;

            // Two decimals, with " mA" only when iText is 1.
            strReturn = fZCT.ToString( "F2" );

            if( iText == 1 ) {
                strReturn += " mA";
            }

            return strReturn;
        }

        /// <summary>
        /// 地絡電流値変換
        /// </summary>
        /// <param name="u8_High">u8-high</param>
        /// <param name="u8_Low">u8-low</param>
        /// <returns>ZCT-status</returns>
        private string Converter_ZCT_Display( byte u8_High, byte u8_Low )
        {
            // Same layout as Converter_CT_Display, but values above 17680 are wrapped: 17681 gives
            // "OVF(1768.1)".
            ushort s_Val = (ushort)( u8_High * 256 + u8_Low );
            string s_State;

            s_State = s_Val.ToString( "D2" );
            if( int.TryParse( s_State, out int tmp_ZCT ) ) {
                if( tmp_ZCT > 17680 ) {
                    s_State = "OVF(" + s_State.Substring( 0, s_State.Length - 1 ) + "." + s_State.Substring( s_State.Length - 1 ) + ")";
                }
                else {
                    s_State = s_State.Substring( 0, s_State.Length - 1 ) + "." + s_State.Substring( s_State.Length - 1 );
                }
            }

            return s_State;
        }

        /// <summary>
        /// 地絡電流値変換
        /// </summary>
        /// <param name="u8_High">u8-high</param>
        /// <param name="u8_Low">u8-low</param>
        /// <returns>ZCT-status</returns>
        private string Converter_ZCTMAX_Display( byte u8_High, byte u8_Low )
        {
            // The hex digits are read as decimal with one implied place, as in the byte phase
            // decoder, but no sign bit is handled. Example: 0x01, 0x25 gives "12.5". Text with hex
            // letters is returned unchanged.
            short s_Val = (short)( u8_High * 256 + u8_Low );
            string s_State;

            s_State = s_Val.ToString( "X2" );
            if( int.TryParse( s_State, out int tmp_ZCT ) ) {
                s_State = s_State.Substring( 0, s_State.Length - 1 ) + "." + s_State.Substring( s_State.Length - 1 );
            }

            return s_State;
        }

        /// <summary>
        /// 地絡電圧計測値変換
        /// </summary>
        /// <param name="fZCT">地絡電圧計測値</param>
        /// <param name="iText">テキスト表示有無</param>
        /// <returns></returns>
        private string Converter_ZCTMAX_DisplayAll( float fZCT, int iText )
        {
            string strReturn;

            // Two decimals, with " A" only when iText is 1.
            strReturn = fZCT.ToString( "F2" );

            if( iText == 1 ) {
                strReturn += " A";
            }

            return strReturn;
        }

        /// <summary>
        /// 対地電圧値変換
        /// </summary>
        /// <param name="fGND">float対地電圧値</param>
        /// <returns>CT-status</returns>
        private string Converter_GND_Display( float fGND )
        {
            // One decimal with no unit.
            return string.Format( "{0, 0:f1}", fGND );
        }

        /// <summary>
        /// 地絡電圧値変換
        /// </summary>
        /// <param name="u8_High">u8-high</param>
        /// <param name="u8_Low">u8-low</param>
        /// <returns>ZPD-status</returns>
        private string Converter_ZPD_Display( byte u8_High, byte u8_Low )
        {
            // Same layout as Converter_CT_Display, but values above 5000 are wrapped: 5001 gives
            // "OVF(500.1)".
            ushort s_Val = (ushort)( u8_High * 256 + u8_Low );
            string s_State;

            s_State = s_Val.ToString( "D2" );
            if( int.TryParse( s_State, out int tmp_Zpd ) ) {
                if( tmp_Zpd > 5000 ) {
                    s_State = "OVF(" + s_State.Substring( 0, s_State.Length - 1 ) + "." + s_State.Substring( s_State.Length - 1 ) + ")";
                }
                else {
                    s_State = s_State.Substring( 0, s_State.Length - 1 ) + "." + s_State.Substring( s_State.Length - 1 );
                }
            }

            return s_State;
        }
    }
}
