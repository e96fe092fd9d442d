/*
 * Builds fixed 154-byte setting frames from the values held in cRM645HCModel and passes each one
 * to agentSendData, returning that call's bool. Every frame has the same nine header bytes and
 * ends with two 0xFF bytes at 152 and 153. Send_ValueSet fills every field and validates several
 * of them first. The other builders take one to four fields from the model and write fixed 0xFF or
 * 0x00 bytes elsewhere. A failed check clears cRM645HCModel.b_Sequence, shows a warning through
 * MessageBox_Show and returns false without sending, and each builder sets
 * ucl_SerialComm.property_TimeOutCount to 2000 just before it sends.
 */
namespace RM645HC
{
    ///-----------------------------------------------------------------------------------
    /// MainWindow.xaml の相互作用ロジック
    ///-----------------------------------------------------------------------------------

    ///==================================================================================
    /// using
    ///==================================================================================
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    
    using LiveCharts;
    using LiveCharts.Wpf;

    using Ionic.Zip;

    using RM645HC.Model;
    using System.Management;

    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        //--------------------------- 設定画面  -----------------------------------------------------------------

        #region -  設定画面1：シリアルポート設定　送信処理  -
        /// <summary>
        /// 設定データファイル送信処理
        /// </summary>
        public bool Send_ValueSet()
        {
            // A new byte array starts all zero in C#, so explicit 0x00 writes below only spell out
            // the layout, and any byte left unwritten is sent as 0. The layout is: header 0–8, six
            // field pairs 9–20, reserved 21–24, I/O cancel 25, customer number 26–31, three phone
            // numbers of six bytes each at 32–49, two IP addresses 50–57, two ports 58–61, slave
            // addresses 62–65, two APN blocks of 34 bytes at 66–133, zero filler 134–151 and the
            // end mark.
            byte[] array_SendArry = new byte[154];

            // ヘッダ部
            array_SendArry[0] = 0x00;
            // These nine header bytes are written identically by every frame builder in this file,
            // so a change to them has to be repeated in each builder to keep the frames
            // consistent.
            array_SendArry[1] = 0x00;
            array_SendArry[2] = 0x00;
            array_SendArry[3] = 0x9a;
            array_SendArry[4] = 0x00;
            array_SendArry[5] = 0x01;
            array_SendArry[6] = 0xa4;
            array_SendArry[7] = 0x12;
            array_SendArry[8] = 0x00;

            // 回転ステータスのチェック
            if (cRM645HCModel.u8_SetRotation == 2)
            {
                // An index of 2 in u8_SetRotation is not sent as 2. It becomes 0xFF, the same byte
                // the single-purpose builders further down write into fields they do not take from
                // the model.
                array_SendArry[9] = 0xFF;
            }
            else
            {
                // Any value other than 2 is copied unchanged with no range check, so 0 goes out as
                // 0x00 and 1 as 0x01.
                array_SendArry[9] = cRM645HCModel.u8_SetRotation;
            }
            // Each of the six setting fields from byte 9 to byte 20 is one value byte followed by
            // a 0x00 byte. The value sits at the odd offsets 9, 11, 13, 15, 17 and 19.
            array_SendArry[10] = 0x00;

            // センサステータスのチェック
            if (cRM645HCModel.u8_Sensor == 2)
            {
                // The 0xFF test reads u8_Sensor, but the byte otherwise carries u8_SetSensor. One
                // member decides whether the field is 0xFF and the other supplies its value.
                array_SendArry[11] = 0xFF;
            }
            else
            {
                array_SendArry[11] = cRM645HCModel.u8_SetSensor;
            }
            array_SendArry[12] = 0x00;

            // 警報回数のチェック
            if (cRM645HCModel.u8_AlarmCount == 5)
            {
                // Alarm-count index 5 is the 0xFF case, and indexes 0 to 4 go through the switch
                // below.
                array_SendArry[13] = 0xFF;
            }
            else
            {
                // The index maps to 0→0x01, 1→0x02, 2→0x04, 3→0x06 and 4→0x08. An index of 6 or
                // more matches no case, so byte 13 keeps the array's initial 0x00. This table is
                // not the "index plus one" rule the other builders use, so index 3 is 0x06 here
                // but 0x04 there.
                switch (cRM645HCModel.u8_AlarmCount)
                {
                    case 0:
                        array_SendArry[13] = 0x01;
                        break;

                    case 1:
                        array_SendArry[13] = 0x02;
                        break;

                    case 2:
                        array_SendArry[13] = 0x04;
                        break;

                    case 3:
                        array_SendArry[13] = 0x06;
                        break;

                    case 4:
                        array_SendArry[13] = 0x08;
                        break;
                }
            }
            // This is the padding byte after the alarm-count value.
            array_SendArry[14] = 0x00;

            // 警報設置有無のチェック
            if (cRM645HCModel.u8_AlarmSet == 2)
            {
                // Alarm-setting index 2 becomes 0xFF, and any other value is sent as it is.
                array_SendArry[15] = 0xFF;
            }
            else
            {
                array_SendArry[15] = cRM645HCModel.u8_AlarmSet;
            }
            array_SendArry[16] = 0x00;

            // ＤＧ運転時間のチェック
            if (cRM645HCModel.u8_DGCount == 4)
            {
                // DG index 4 is the 0xFF case, and indexes 0 to 3 go through the switch below.
                array_SendArry[17] = 0xFF;
            }
            else
            {
                // The index maps to 0→0x02, 1→0x04, 2→0x06 and 3→0x08, so the byte is twice the
                // index plus two. An index of 5 or more leaves byte 17 at 0x00 because the array
                // starts zeroed.
                switch (cRM645HCModel.u8_DGCount)
                {
                    case 0:
                        array_SendArry[17] = 0x02;
                        break;

                    case 1:
                        array_SendArry[17] = 0x04;
                        break;

                    case 2:
                        array_SendArry[17] = 0x06;
                        break;

                    case 3:
                        array_SendArry[17] = 0x08;
                        break;
                }
            }
            array_SendArry[18] = 0x00;

            // 通信設置有無のチェック
            if (cRM645HCModel.u8_Comm == 2)
            {
                // Here the communication field reads u8_Comm, and index 2 becomes 0xFF.
                // Send_ValueSet_PageSlaveSet reads u8_SetComm for the same byte.
                array_SendArry[19] = 0xFF;
            }
            else
            {
                array_SendArry[19] = cRM645HCModel.u8_Comm;
            }
            array_SendArry[20] = 0x00;

            // 予備
            array_SendArry[21] = 0x00;
            // Reserved bytes 21 to 24 are all 0x00 in this frame. Most of the single-purpose
            // builders below write 0xFF at 21 and 23 instead.
            array_SendArry[22] = 0x00;
            array_SendArry[23] = 0x00;
            array_SendArry[24] = 0x00;

            // 入出力キャンセルのチェック
            if (cRM645HCModel.u8_IoVoCansel == 2)
            {
                // The I/O cancel field at byte 25 has no padding byte after it, because byte 26
                // already begins the customer number block.
                array_SendArry[25] = 0xFF;
            }
            else
            {
                array_SendArry[25] = cRM645HCModel.u8_IoVoCansel;
            }

            // 顧客番号のオーバーフローチェック
            if (cRM645HCModel.str_CustomerNumber.Length == 9)
            {
                // Only an exact length of 9 is accepted, and the characters are not checked for
                // digits. The new char[9] is replaced straight away by the array from ToCharArray,
                // which also has 9 elements because of the length check.
                string str_CustomerNumber = "";
                char[] cnDt = new char[9];
                str_CustomerNumber = cRM645HCModel.str_CustomerNumber;
                cnDt = str_CustomerNumber.ToCharArray();
                array_SendArry[26] = 0x00;
                // A literal '0' is paired with the first digit so that 9 characters become 10 and
                // fill five bytes, one per Asc2Bin pair. For "123456789" the pairs are ('0','1'),
                // ('2','3'), ('4','5'), ('6','7') and ('8','9'), stored at 27 to 31 after a 0x00
                // at 26.
                array_SendArry[27] = Asc2Bin((byte)'0', (byte)cnDt[0]);
                array_SendArry[28] = Asc2Bin((byte)cnDt[1], (byte)cnDt[2]);
                array_SendArry[29] = Asc2Bin((byte)cnDt[3], (byte)cnDt[4]);
                array_SendArry[30] = Asc2Bin((byte)cnDt[5], (byte)cnDt[6]);
                array_SendArry[31] = Asc2Bin((byte)cnDt[7], (byte)cnDt[8]);
            }
            else
            {
                // This is the first validation point in the method. Failing it discards the partly
                // built frame, skips every later check and never reaches agentSendData. Clearing
                // b_Sequence before the message leaves that flag false for whatever code reads it
                // next.
                cRM645HCModel.b_Sequence = false;
                MessageBox_Show("顧客番号は9桁のみ有効です。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // SMS1基地局番地のオーバーフローチェック
            string str_PhoneNumber1 = cRM645HCModel.str_SMSNumber1_Set;
            // A null number is replaced by ten '0' characters, so an unset number is sent through
            // the 10-digit layout below. An empty string is not null, has length 0 and falls to
            // the error branch.
            if (cRM645HCModel.str_SMSNumber1_Set == null)
            {
                str_PhoneNumber1 = "0000000000";
            }
            char[] ph1Dt = str_PhoneNumber1.ToCharArray();
            // A 10-digit number fills the six-byte block with a 0x00 lead byte followed by five
            // Asc2Bin pairs, for example ('0','1') … ('8','9') for "0123456789".
            if (str_PhoneNumber1.Length == 10)
            {
                array_SendArry[32] = 0x00;
                array_SendArry[33] = Asc2Bin((byte)ph1Dt[0], (byte)ph1Dt[1]);
                array_SendArry[34] = Asc2Bin((byte)ph1Dt[2], (byte)ph1Dt[3]);
                array_SendArry[35] = Asc2Bin((byte)ph1Dt[4], (byte)ph1Dt[5]);
                array_SendArry[36] = Asc2Bin((byte)ph1Dt[6], (byte)ph1Dt[7]);
                array_SendArry[37] = Asc2Bin((byte)ph1Dt[8], (byte)ph1Dt[9]);
            }
            else if (str_PhoneNumber1.Length == 11)
            {
                // An 11-digit number pairs a literal '0' with its first digit in the lead byte and
                // adds 0x80 to that result. The other ten digits fill the next five bytes. For
                // "01234567890" the lead byte is 0x80 plus Asc2Bin('0','0'), followed by the pairs
                // ('1','2'), ('3','4'), ('5','6'), ('7','8') and ('9','0').
                array_SendArry[32] = (byte)(0x80 + Asc2Bin((byte)'0', (byte)ph1Dt[0]));
                array_SendArry[33] = Asc2Bin((byte)ph1Dt[1], (byte)ph1Dt[2]);
                array_SendArry[34] = Asc2Bin((byte)ph1Dt[3], (byte)ph1Dt[4]);
                array_SendArry[35] = Asc2Bin((byte)ph1Dt[5], (byte)ph1Dt[6]);
                array_SendArry[36] = Asc2Bin((byte)ph1Dt[7], (byte)ph1Dt[8]);
                array_SendArry[37] = Asc2Bin((byte)ph1Dt[9], (byte)ph1Dt[10]);
            }
            else
            {
                // Any other length fails, including values up to 9 characters or 12 and more. Only
                // the length is checked, and each character goes to Asc2Bin as it is.
                cRM645HCModel.b_Sequence = false;
                MessageBox_Show("電話番号①は１０～１１桁を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // SMS2基地局番地のオーバーフローチェック
            string str_PhoneNumber2 = cRM645HCModel.str_SMSNumber2_Set;
            // Phone number 2 follows the same null default and the same 10- and 11-digit layouts
            // as number 1, but in bytes 38 to 43. It is reached only if number 1 passed.
            if (cRM645HCModel.str_SMSNumber2_Set == null)
            {
                str_PhoneNumber2 = "0000000000";
            }
            char[] ph2Dt = str_PhoneNumber2.ToCharArray();
            if (str_PhoneNumber2.Length == 10)
            {
                array_SendArry[38] = 0x00;
                array_SendArry[39] = Asc2Bin((byte)ph2Dt[0], (byte)ph2Dt[1]);
                array_SendArry[40] = Asc2Bin((byte)ph2Dt[2], (byte)ph2Dt[3]);
                array_SendArry[41] = Asc2Bin((byte)ph2Dt[4], (byte)ph2Dt[5]);
                array_SendArry[42] = Asc2Bin((byte)ph2Dt[6], (byte)ph2Dt[7]);
                array_SendArry[43] = Asc2Bin((byte)ph2Dt[8], (byte)ph2Dt[9]);
            }
            else if (str_PhoneNumber2.Length == 11)
            {
                // The 11-digit lead byte for number 2 lands at 38, with the remaining pairs at 39
                // to 43.
                array_SendArry[38] = (byte)(0x80 + Asc2Bin((byte)'0', (byte)ph2Dt[0]));
                array_SendArry[39] = Asc2Bin((byte)ph2Dt[1], (byte)ph2Dt[2]);
                array_SendArry[40] = Asc2Bin((byte)ph2Dt[3], (byte)ph2Dt[4]);
                array_SendArry[41] = Asc2Bin((byte)ph2Dt[5], (byte)ph2Dt[6]);
                array_SendArry[42] = Asc2Bin((byte)ph2Dt[7], (byte)ph2Dt[8]);
                array_SendArry[43] = Asc2Bin((byte)ph2Dt[9], (byte)ph2Dt[10]);
            }
            else
            {
                cRM645HCModel.b_Sequence = false;
                MessageBox_Show("電話番号②は１０～１１桁を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // SMS3基地局番地のオーバーフローチェック
            string str_PhoneNumber3 = cRM645HCModel.str_SMSNumber3_Set;
            // Phone number 3 uses bytes 44 to 49 with the same rules, so all three number blocks
            // together fill 32 to 49 without gaps.
            if (cRM645HCModel.str_SMSNumber3_Set == null)
            {
                str_PhoneNumber3 = "0000000000";
            }
            char[] ph3Dt = str_PhoneNumber3.ToCharArray();
            if (str_PhoneNumber3.Length == 10)
            {
                array_SendArry[44] = 0x00;
                array_SendArry[45] = Asc2Bin((byte)ph3Dt[0], (byte)ph3Dt[1]);
                array_SendArry[46] = Asc2Bin((byte)ph3Dt[2], (byte)ph3Dt[3]);
                array_SendArry[47] = Asc2Bin((byte)ph3Dt[4], (byte)ph3Dt[5]);
                array_SendArry[48] = Asc2Bin((byte)ph3Dt[6], (byte)ph3Dt[7]);
                array_SendArry[49] = Asc2Bin((byte)ph3Dt[8], (byte)ph3Dt[9]);
            }
            else if (str_PhoneNumber3.Length == 11)
            {
                array_SendArry[44] = (byte)(0x80 + Asc2Bin((byte)'0', (byte)ph3Dt[0]));
                array_SendArry[45] = Asc2Bin((byte)ph3Dt[1], (byte)ph3Dt[2]);
                array_SendArry[46] = Asc2Bin((byte)ph3Dt[3], (byte)ph3Dt[4]);
                array_SendArry[47] = Asc2Bin((byte)ph3Dt[5], (byte)ph3Dt[6]);
                array_SendArry[48] = Asc2Bin((byte)ph3Dt[7], (byte)ph3Dt[8]);
                array_SendArry[49] = Asc2Bin((byte)ph3Dt[9], (byte)ph3Dt[10]);
            }
            else
            {
                cRM645HCModel.b_Sequence = false;
                MessageBox_Show("電話番号③は１０～１１桁を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // パケット通信①1基地局番地のオーバーフローチェック
            if (cRM645HCModel.u8_IPAddress1_1_Set.ToString().Length != 0
                && cRM645HCModel.u8_IPAddress1_2_Set.ToString().Length != 0
                && cRM645HCModel.u8_IPAddress1_3_Set.ToString().Length != 0
                && cRM645HCModel.u8_IPAddress1_4_Set.ToString().Length != 0)
            {
                array_SendArry[50] = cRM645HCModel.u8_IPAddress1_1_Set;
                array_SendArry[51] = cRM645HCModel.u8_IPAddress1_2_Set;
                array_SendArry[52] = cRM645HCModel.u8_IPAddress1_3_Set;
                array_SendArry[53] = cRM645HCModel.u8_IPAddress1_4_Set;
            }
            else
            {
                // On this failure, the phone-number blocks already encoded are discarded along
                // with the rest of the frame.
                cRM645HCModel.b_Sequence = false;
                MessageBox_Show("ＩＰアドレス①を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // パケット通信②の基地局番地オーバーフローチェック
            if (cRM645HCModel.u8_IPAddress2_1_Set.ToString().Length != 0
                && cRM645HCModel.u8_IPAddress2_2_Set.ToString().Length != 0
                && cRM645HCModel.u8_IPAddress2_3_Set.ToString().Length != 0
                && cRM645HCModel.u8_IPAddress2_4_Set.ToString().Length != 0)
            {
                // The second address takes bytes 54 to 57 in the same octet order.
                array_SendArry[54] = cRM645HCModel.u8_IPAddress2_1_Set;
                array_SendArry[55] = cRM645HCModel.u8_IPAddress2_2_Set;
                array_SendArry[56] = cRM645HCModel.u8_IPAddress2_3_Set;
                array_SendArry[57] = cRM645HCModel.u8_IPAddress2_4_Set;
            }
            else
            {
                cRM645HCModel.b_Sequence = false;
                MessageBox_Show("ＩＰアドレス②を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // ポート番号①のオーバーフローチェック
            if (cRM645HCModel.u16_Port1_Set != 0)
            {
                // The port is stored high byte first, so 8080 (0x1F90) becomes 0x1F at 58 and 0x90
                // at 59. A port of 0 is the only value rejected, and every other 16-bit value fits
                // in the two bytes.
                array_SendArry[58] = (byte)(cRM645HCModel.u16_Port1_Set >> 8);
                array_SendArry[59] = (byte)(cRM645HCModel.u16_Port1_Set & 0xFF);
            }
            else
            {
                cRM645HCModel.b_Sequence = false;
                MessageBox_Show("ポート番号①を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // ポート番号②のオーバーフローチェック
            if (cRM645HCModel.u16_Port2_Set != 0)
            {
                // Port 2 uses the same high-byte-first order at bytes 60 and 61, and 0 is rejected
                // here as well.
                array_SendArry[60] = (byte)(cRM645HCModel.u16_Port2_Set >> 8);
                array_SendArry[61] = (byte)(cRM645HCModel.u16_Port2_Set & 0xFF);
            }
            else
            {
                cRM645HCModel.b_Sequence = false;
                MessageBox_Show("ポート番号②を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            // 子局アドレス
            array_SendArry[62] = cRM645HCModel.u8_SlaveAddress1_Set;
            // The four slave addresses go into bytes 62 to 65 in member order, together with the
            // first address written just above. None of them is checked.
            array_SendArry[63] = cRM645HCModel.u8_SlaveAddress2_Set;
            array_SendArry[64] = cRM645HCModel.u8_SlaveAddress3_Set;
            array_SendArry[65] = cRM645HCModel.u8_SlaveAddress4_Set;

            // APN-1名称 
            string str_Apn1 = cRM645HCModel.str_Apn1_Set;
            // The APN length is written as two decimal digits and passed through Asc2Bin as one
            // pair. For "abc", the length 3 formats as "03" and byte 67 gets Asc2Bin('0','3'),
            // with 0x00 at 66. Lengths from 0 to 99 format to exactly two characters.
            int i_Length = str_Apn1.Length;
            string str_LengthSet = string.Format("{0,0:D2}", i_Length);
            char[] calDt = str_LengthSet.ToCharArray();
            
            array_SendArry[66] = 0x00;
            array_SendArry[67] = Asc2Bin((byte)calDt[0], (byte)calDt[1]);

            // Spaces are added to the front until the string is 32 characters long, so the name
            // ends up right-aligned. "abc" becomes 29 spaces followed by "abc". A name longer than
            // 32 characters is not padded, and only its first 32 characters are copied below.
            for (int i = i_Length; i < 32; i++)
            {
                str_Apn1 = " " + str_Apn1;
            }
            char[] aDt_1 = str_Apn1.ToCharArray();
            for (int i = 0; i < 32; i++)
            {
                // Casting each UTF-16 char to byte keeps only its low 8 bits, so ASCII characters
                // are copied as they are into bytes 68 to 99.
                array_SendArry[68 + i] = (byte)aDt_1[i];
            }

            // APN-2名称
            string str_Apn2 = cRM645HCModel.str_Apn2_Set;
            // APN 2 reuses i_Length and str_LengthSet and follows the APN 1 rules: the length pair
            // goes at 100–101 and the 32 right-aligned characters at 102–133.
            i_Length = str_Apn2.Length;
            str_LengthSet = string.Format("{0,0:D2}", i_Length);
            char[] cal2Dt = str_LengthSet.ToCharArray();
            
            array_SendArry[100] = 0x00;
            array_SendArry[101] = Asc2Bin((byte)cal2Dt[0], (byte)cal2Dt[1]);

            for (int i = i_Length; i < 32; i++)
            {
                str_Apn2 = " " + str_Apn2;
            }
            char[] aDt_2 = str_Apn2.ToCharArray();
            for (int i = 0; i < 32; i++)
            {
                array_SendArry[102 + i] = (byte)aDt_2[i];
            }

            // Bytes 134 to 151 are 0x00, the same filler every builder in this file writes before
            // the end mark.
            array_SendArry[134] = 0x00;
            array_SendArry[135] = 0x00;
            array_SendArry[136] = 0x00;
            array_SendArry[137] = 0x00;
            array_SendArry[138] = 0x00;
            array_SendArry[139] = 0x00;
            array_SendArry[140] = 0x00;
            array_SendArry[141] = 0x00;
            array_SendArry[142] = 0x00;
            array_SendArry[143] = 0x00;
            array_SendArry[144] = 0x00;
            array_SendArry[145] = 0x00;
            array_SendArry[146] = 0x00;
            array_SendArry[147] = 0x00;
            array_SendArry[148] = 0x00;
            array_SendArry[149] = 0x00;
            array_SendArry[150] = 0x00;
            array_SendArry[151] = 0x00;

            // エンドマーク
            array_SendArry[152] = 0xFF;
            // This is the second of the two 0xFF end-mark bytes, and every builder here ends its
            // frame with the same pair.
            array_SendArry[153] = 0xFF;
            // The timeout count is set right before the send so that this transfer uses 2000.
            // Every builder in this file sets the same value.
            ucl_SerialComm.property_TimeOutCount = 2000;

            // The bool from agentSendData becomes this method's result, so a false here comes from
            // the send rather than from the checks above.
            return agentSendData(array_SendArry);
        }
        #endregion

        #region -  設定画面：拠点局設定　送信処理 -
        /// <summary>
        /// Sends rotation, sensor, alarm count, DG time and communication setting straight from the
        /// model without checks, so this method always reaches agentSendData. Alarm setting,
        /// reserved bytes 21 and 23 and I/O cancel are fixed at 0xFF. Customer number, phone
        /// numbers, IP addresses, ports, slave addresses and APN fields are all 0x00.
        /// </summary>
        public bool Send_ValueSet_PageSlaveSet()
        {
            byte[] array_SendArry = new byte[154];

            #region -  コマンド -
            array_SendArry[0] = 0x00;
            array_SendArry[1] = 0x00;
            array_SendArry[2] = 0x00;
            array_SendArry[3] = 0x9a;
            array_SendArry[4] = 0x00;
            array_SendArry[5] = 0x01;
            array_SendArry[6] = 0xa4;
            array_SendArry[7] = 0x12;
            array_SendArry[8] = 0x00;
            #endregion

            #region -  回転ステータスの書込み -
            // The rotation value is copied without the 2→0xFF mapping of Send_ValueSet, so an
            // index of 2 goes out as 0x02.
            array_SendArry[9] = cRM645HCModel.u8_SetRotation;
            array_SendArry[10] = 0x00;
            #endregion
            #region -  センサステータスの書込み -
            array_SendArry[11] = cRM645HCModel.u8_SetSensor;
            array_SendArry[12] = 0x00;
            #endregion
            #region -  警報回数の書込み -   
            // The alarm count here is the index plus one, so index 2 is sent as 0x03 where
            // Send_ValueSet sends 0x04, and index 5 is sent as 0x06 rather than 0xFF.
            array_SendArry[13] = (byte)(cRM645HCModel.u8_AlarmCount + 1);
            array_SendArry[14] = 0x00;
            #endregion
            #region -  警報設置有無の書込み -   
            array_SendArry[15] = 0xFF;
            array_SendArry[16] = 0x00;
            #endregion
            #region -  ＤＧ運転時間の書込み - 
            // The DG value is also the index plus one, so index 0 goes out as 0x01, whereas
            // Send_ValueSet's table gives 0x02.
            array_SendArry[17] = (byte)(cRM645HCModel.u8_DGCount + 1);
            array_SendArry[18] = 0x00;
            #endregion
            #region -  通信設置有無の書込み - 
            // This byte reads u8_SetComm, not the u8_Comm that Send_ValueSet reads, and no 0xFF
            // mapping is applied.
            array_SendArry[19] = cRM645HCModel.u8_SetComm;
            array_SendArry[20] = 0x00;
            #endregion
            #region -  予備 -
            // Reserved byte 21 is 0xFF in this frame, whereas Send_ValueSet writes 0x00 there.
            array_SendArry[21] = 0xFF;
            #endregion
            #region -  予備 -   
            array_SendArry[22] = 0x00;
            // Byte 23 is 0xFF while byte 22 stays 0x00, the same pattern the other single-purpose
            // builders use, except Send_ValueSet_Page3_6.
            array_SendArry[23] = 0xFF;
            #endregion
            #region -  入出力キャンセルの書込み - 
            array_SendArry[24] = 0x00;
            // The I/O cancel byte is fixed at 0xFF, and no model value is read for it.
            array_SendArry[25] = 0xFF;
            #endregion
            #region -  顧客番号の書込み - 
            array_SendArry[26] = 0x00;
            array_SendArry[27] = 0x00;
            array_SendArry[28] = 0x00;
            array_SendArry[29] = 0x00;
            array_SendArry[30] = 0x00;
            array_SendArry[31] = 0x00;
            #endregion
            #region -  SMS基地局番地、IPアドレス、ポート番号、子局アドレス、APN名称の書込み -   
            // This loop zeroes bytes 32 to 133, covering all three phone blocks, both IP
            // addresses, both ports, the slave addresses and both APN blocks in one range.
            for (int i = 32; i < 134; i++)
            {
                array_SendArry[i] = 0x00;
            }
            #endregion
            #region -  予備 -   
            array_SendArry[134] = 0x00;
            array_SendArry[135] = 0x00;
            array_SendArry[136] = 0x00;
            array_SendArry[137] = 0x00;
            array_SendArry[138] = 0x00;
            array_SendArry[139] = 0x00;
            array_SendArry[140] = 0x00;
            array_SendArry[141] = 0x00;
            array_SendArry[142] = 0x00;
            array_SendArry[143] = 0x00;
            array_SendArry[144] = 0x00;
            array_SendArry[145] = 0x00;
            #endregion
            #region -  予備 -   
            array_SendArry[146] = 0x00;
            array_SendArry[147] = 0x00;
            array_SendArry[148] = 0x00;
            array_SendArry[149] = 0x00;
            #endregion
            #region -  予備 -   
            array_SendArry[150] = 0x00;
            array_SendArry[151] = 0x00;
            #endregion
            #region -  エンドマーク -   
            array_SendArry[152] = 0xFF;
            array_SendArry[153] = 0xFF;
            #endregion
            // The same timeout value is set before the send, as in every builder in this file.
            ucl_SerialComm.property_TimeOutCount = 2000;

            return agentSendData(array_SendArry);
        }
        #endregion

        #region -  設定画面3：動作チェック時計画面　送信処理  -
        /// <summary>
        /// No frame is built here. The result of Send_TimeSet is returned unchanged, and this
        /// method sets no timeout count of its own.
        /// </summary>
        public bool Send_ValueSet_Page3_2_1()
        {
            return Send_TimeSet();
        }
        #endregion

        #region -  設定画面3：動作チェック時計画面　送信処理  -
        /// <summary>
        /// Takes sensor, alarm count and DG time from the model and fixes rotation, alarm setting
        /// and communication at 0xFF. It has no checks, so it always reaches agentSendData.
        /// </summary>
        public bool Send_ValueSet_Page3_2_2()
        {
            byte[] array_SendArry = new byte[154];

            #region -  コマンド -
            array_SendArry[0] = 0x00;
            array_SendArry[1] = 0x00;
            array_SendArry[2] = 0x00;
            array_SendArry[3] = 0x9a;
            array_SendArry[4] = 0x00;
            array_SendArry[5] = 0x01;
            array_SendArry[6] = 0xa4;
            array_SendArry[7] = 0x12;
            array_SendArry[8] = 0x00;
            #endregion

            #region -  回転ステータスの書込み -
            array_SendArry[9] = 0xFF;
            array_SendArry[10] = 0x00;
            #endregion
            #region -  センサステータスの書込み -
            // The sensor value is copied as it is, and u8_Sensor is not consulted here.
            array_SendArry[11] = cRM645HCModel.u8_SetSensor;
            array_SendArry[12] = 0x00;
            #endregion
            #region -  警報回数の書込み -   
            // The alarm count is the index plus one, as in Send_ValueSet_PageSlaveSet, so index 0
            // is sent as 0x01.
            array_SendArry[13] = (byte)(cRM645HCModel.u8_AlarmCount + 1);
            array_SendArry[14] = 0x00;
            #endregion
            #region -  警報設置有無の書込み -   
            array_SendArry[15] = 0xFF;
            array_SendArry[16] = 0x00;
            #endregion
            #region -  ＤＧ運転時間の書込み - 
            // The DG value is likewise the index plus one, so index 3 is sent as 0x04.
            array_SendArry[17] = (byte)(cRM645HCModel.u8_DGCount + 1);
            array_SendArry[18] = 0x00;
            #endregion
            #region -  通信設置有無の書込み - 
            // The communication byte is fixed at 0xFF here, where Send_ValueSet_PageSlaveSet sends
            // u8_SetComm.
            array_SendArry[19] = 0xFF;
            array_SendArry[20] = 0x00;
            #endregion
            #region -  予備 -
            array_SendArry[21] = 0xFF;
            #endregion
            #region -  予備 -   
            array_SendArry[22] = 0x00;
            array_SendArry[23] = 0xFF;
            #endregion
            #region -  入出力キャンセルの書込み - 
            array_SendArry[24] = 0x00;
            array_SendArry[25] = 0xFF;
            #endregion
            #region -  顧客番号の書込み - 
            array_SendArry[26] = 0x00;
            array_SendArry[27] = 0x00;
            array_SendArry[28] = 0x00;
            array_SendArry[29] = 0x00;
            array_SendArry[30] = 0x00;
            array_SendArry[31] = 0x00;
            #endregion
            #region -  SMS基地局番地、IPアドレス、ポート番号、子局アドレス、APN名称の書込み -   
            for (int i = 32; i < 134; i++)
            {
                array_SendArry[i] = 0x00;
            }
            #endregion
            #region -  予備 -   
            array_SendArry[134] = 0x00;
            array_SendArry[135] = 0x00;
            array_SendArry[136] = 0x00;
            array_SendArry[137] = 0x00;
            array_SendArry[138] = 0x00;
            array_SendArry[139] = 0x00;
            array_SendArry[140] = 0x00;
            array_SendArry[141] = 0x00;
            array_SendArry[142] = 0x00;
            array_SendArry[143] = 0x00;
            array_SendArry[144] = 0x00;
            array_SendArry[145] = 0x00;
            #endregion
            #region -  予備 -   
            array_SendArry[146] = 0x00;
            array_SendArry[147] = 0x00;
            array_SendArry[148] = 0x00;
            array_SendArry[149] = 0x00;
            #endregion
            #region -  予備 -   
            array_SendArry[150] = 0x00;
            array_SendArry[151] = 0x00;
            #endregion
            #region -  エンドマーク -   
            array_SendArry[152] = 0xFF;
            array_SendArry[153] = 0xFF;
            #endregion
            ucl_SerialComm.property_TimeOutCount = 2000;

            return agentSendData(array_SendArry);
        }
        #endregion

        #region -  設定画面3：動作チェック時計画面　送信処理  -
        /// <summary>
        /// Only the sensor field comes from the model. Every other setting field, reserved bytes 21
        /// and 23 and I/O cancel are 0xFF, and bytes 26 to 151 are zero.
        /// </summary>
        public bool Send_ValueSet_Page3_3_1()
        {
            byte[] array_SendArry = new byte[154];

            #region -  コマンド -
            array_SendArry[0] = 0x00;
            array_SendArry[1] = 0x00;
            array_SendArry[2] = 0x00;
            array_SendArry[3] = 0x9a;
            array_SendArry[4] = 0x00;
            array_SendArry[5] = 0x01;
            array_SendArry[6] = 0xa4;
            array_SendArry[7] = 0x12;
            array_SendArry[8] = 0x00;
            #endregion

            #region -  回転ステータスの書込み -
            array_SendArry[9] = 0xFF;
            array_SendArry[10] = 0x00;
            #endregion
            #region -  センサステータスの書込み -
            // This is the only model value this frame carries.
            array_SendArry[11] = cRM645HCModel.u8_SetSensor;
            array_SendArry[12] = 0x00;
            #endregion
            #region -  警報回数の書込み -   
            // Alarm count is fixed at 0xFF here rather than being derived from u8_AlarmCount.
            array_SendArry[13] = 0xFF;
            array_SendArry[14] = 0x00;
            #endregion
            #region -  警報設置有無の書込み -   
            array_SendArry[15] = 0xFF;
            array_SendArry[16] = 0x00;
            #endregion
            #region -  ＤＧ運転時間の書込み - 
            array_SendArry[17] = 0xFF;
            array_SendArry[18] = 0x00;
            #endregion
            #region -  通信設置有無の書込み - 
            array_SendArry[19] = 0xFF;
            array_SendArry[20] = 0x00;
            #endregion
            #region -  予備 -
            array_SendArry[21] = 0xFF;
            #endregion
            #region -  予備 -   
            array_SendArry[22] = 0x00;
            array_SendArry[23] = 0xFF;
            #endregion
            #region -  入出力キャンセルの書込み - 
            array_SendArry[24] = 0x00;
            array_SendArry[25] = 0xFF;
            #endregion
            #region -  顧客番号の書込み - 
            array_SendArry[26] = 0x00;
            array_SendArry[27] = 0x00;
            array_SendArry[28] = 0x00;
            array_SendArry[29] = 0x00;
            array_SendArry[30] = 0x00;
            array_SendArry[31] = 0x00;
            #endregion
            #region -  SMS基地局番地、IPアドレス、ポート番号、子局アドレス、APN名称の書込み -   
            for (int i = 32; i < 134; i++)
            {
                array_SendArry[i] = 0x00;
            }
            #endregion
            #region -  予備 -   
            array_SendArry[134] = 0x00;
            array_SendArry[135] = 0x00;
            array_SendArry[136] = 0x00;
            array_SendArry[137] = 0x00;
            array_SendArry[138] = 0x00;
            array_SendArry[139] = 0x00;
            array_SendArry[140] = 0x00;
            array_SendArry[141] = 0x00;
            array_SendArry[142] = 0x00;
            array_SendArry[143] = 0x00;
            array_SendArry[144] = 0x00;
            array_SendArry[145] = 0x00;
            #endregion
            #region -  予備 -   
            array_SendArry[146] = 0x00;
            array_SendArry[147] = 0x00;
            array_SendArry[148] = 0x00;
            array_SendArry[149] = 0x00;
            #endregion
            #region -  予備 -   
            array_SendArry[150] = 0x00;
            array_SendArry[151] = 0x00;
            #endregion
            #region -  エンドマーク -   
            array_SendArry[152] = 0xFF;
            array_SendArry[153] = 0xFF;
            #endregion
            ucl_SerialComm.property_TimeOutCount = 2000;

            return agentSendData(array_SendArry);
        }
        #endregion

        #region -  設定画面3：動作チェック時計画面　送信処理  -
        /// <summary>
        /// Only the rotation field comes from the model, and it is copied without the 2→0xFF
        /// mapping that Send_ValueSet applies. All other setting fields are 0xFF.
        /// </summary>
        public bool Send_ValueSet_Page3_4_1()
        {
            byte[] array_SendArry = new byte[154];

            #region -  コマンド -
            array_SendArry[0] = 0x00;
            array_SendArry[1] = 0x00;
            array_SendArry[2] = 0x00;
            array_SendArry[3] = 0x9a;
            array_SendArry[4] = 0x00;
            array_SendArry[5] = 0x01;
            array_SendArry[6] = 0xa4;
            array_SendArry[7] = 0x12;
            array_SendArry[8] = 0x00;
            #endregion

            #region -  回転ステータスの書込み -
            array_SendArry[9] = (byte)cRM645HCModel.u8_SetRotation;
            array_SendArry[10] = 0x00;
            #endregion
            #region -  センサステータスの書込み -
            // The sensor byte is 0xFF here, because this frame carries rotation only.
            array_SendArry[11] = 0xFF;
            array_SendArry[12] = 0x00;
            #endregion
            #region -  警報回数の書込み -   
            array_SendArry[13] = 0xFF;
            array_SendArry[14] = 0x00;
            #endregion
            #region -  警報設置有無の書込み -   
            array_SendArry[15] = 0xFF;
            array_SendArry[16] = 0x00;
            #endregion
            #region -  ＤＧ運転時間の書込み - 
            array_SendArry[17] = 0xFF;
            array_SendArry[18] = 0x00;
            #endregion
            #region -  通信設置有無の書込み - 
            array_SendArry[19] = 0xFF;
            array_SendArry[20] = 0x00;
            #endregion
            #region -  予備 -
            array_SendArry[21] = 0xFF;
            #endregion
            #region -  予備 -   
            array_SendArry[22] = 0x00;
            array_SendArry[23] = 0xFF;
            #endregion
            #region -  入出力キャンセルの書込み - 
            array_SendArry[24] = 0x00;
            array_SendArry[25] = 0xFF;
            #endregion
            #region -  顧客番号の書込み - 
            array_SendArry[26] = 0x00;
            array_SendArry[27] = 0x00;
            array_SendArry[28] = 0x00;
            array_SendArry[29] = 0x00;
            array_SendArry[30] = 0x00;
            array_SendArry[31] = 0x00;
            #endregion
            #region -  SMS基地局番地、IPアドレス、ポート番号、子局アドレス、APN名称の書込み -   
            for (int i = 32; i < 134; i++)
            {
                array_SendArry[i] = 0x00;
            }
            #endregion
            #region -  予備 -   
            array_SendArry[134] = 0x00;
            array_SendArry[135] = 0x00;
            array_SendArry[136] = 0x00;
            array_SendArry[137] = 0x00;
            array_SendArry[138] = 0x00;
            array_SendArry[139] = 0x00;
            array_SendArry[140] = 0x00;
            array_SendArry[141] = 0x00;
            array_SendArry[142] = 0x00;
            array_SendArry[143] = 0x00;
            array_SendArry[144] = 0x00;
            array_SendArry[145] = 0x00;
            #endregion
            #region -  予備 -   
            array_SendArry[146] = 0x00;
            array_SendArry[147] = 0x00;
            array_SendArry[148] = 0x00;
            array_SendArry[149] = 0x00;
            #endregion
            #region -  予備 -   
            array_SendArry[150] = 0x00;
            array_SendArry[151] = 0x00;
            #endregion
            #region -  エンドマーク -   
            array_SendArry[152] = 0xFF;
            array_SendArry[153] = 0xFF;
            #endregion
            ucl_SerialComm.property_TimeOutCount = 2000;

            return agentSendData(array_SendArry);
        }

        /// <summary>
        /// Every setting field is 0xFF, and byte 25 is fixed at 1. This is the only byte in which
        /// this frame differs from the one built by Send_ValueSet_Page3_4_3.
        /// </summary>
        public bool Send_ValueSet_Page3_4_2()
        {
            byte[] array_SendArry = new byte[154];

            #region -  コマンド -
            array_SendArry[0] = 0x00;
            array_SendArry[1] = 0x00;
            array_SendArry[2] = 0x00;
            array_SendArry[3] = 0x9a;
            array_SendArry[4] = 0x00;
            array_SendArry[5] = 0x01;
            array_SendArry[6] = 0xa4;
            array_SendArry[7] = 0x12;
            array_SendArry[8] = 0x00;
            #endregion

            #region -  回転ステータスの書込み -
            array_SendArry[9] = 0xFF;
            array_SendArry[10] = 0x00;
            #endregion
            #region -  センサステータスの書込み -
            array_SendArry[11] = 0xFF;
            array_SendArry[12] = 0x00;
            #endregion
            #region -  警報回数の書込み -   
            array_SendArry[13] = 0xFF;
            array_SendArry[14] = 0x00;
            #endregion
            #region -  警報設置有無の書込み -   
            array_SendArry[15] = 0xFF;
            array_SendArry[16] = 0x00;
            #endregion
            #region -  ＤＧ運転時間の書込み - 
            array_SendArry[17] = 0xFF;
            array_SendArry[18] = 0x00;
            #endregion
            #region -  通信設置有無の書込み - 
            array_SendArry[19] = 0xFF;
            array_SendArry[20] = 0x00;
            #endregion
            #region -  予備 -
            array_SendArry[21] = 0xFF;
            #endregion
            #region -  予備 -   
            array_SendArry[22] = 0x00;
            array_SendArry[23] = 0xFF;
            #endregion
            #region -  入出力キャンセルの書込み - 
            array_SendArry[24] = 0x00;
            // A fixed 1 goes into the I/O cancel byte, whatever value the model holds.
            array_SendArry[25] = (byte)1;
            #endregion
            #region -  顧客番号の書込み - 
            array_SendArry[26] = 0x00;
            array_SendArry[27] = 0x00;
            array_SendArry[28] = 0x00;
            array_SendArry[29] = 0x00;
            array_SendArry[30] = 0x00;
            array_SendArry[31] = 0x00;
            #endregion
            #region -  SMS基地局番地、IPアドレス、ポート番号、子局アドレス、APN名称の書込み -   
            for (int i = 32; i < 134; i++)
            {
                array_SendArry[i] = 0x00;
            }
            #endregion
            #region -  予備 -   
            array_SendArry[134] = 0x00;
            array_SendArry[135] = 0x00;
            array_SendArry[136] = 0x00;
            array_SendArry[137] = 0x00;
            array_SendArry[138] = 0x00;
            array_SendArry[139] = 0x00;
            array_SendArry[140] = 0x00;
            array_SendArry[141] = 0x00;
            array_SendArry[142] = 0x00;
            array_SendArry[143] = 0x00;
            array_SendArry[144] = 0x00;
            array_SendArry[145] = 0x00;
            #endregion
            #region -  予備 -   
            array_SendArry[146] = 0x00;
            array_SendArry[147] = 0x00;
            array_SendArry[148] = 0x00;
            array_SendArry[149] = 0x00;
            #endregion
            #region -  予備 -   
            array_SendArry[150] = 0x00;
            array_SendArry[151] = 0x00;
            #endregion
            #region -  エンドマーク -   
            array_SendArry[152] = 0xFF;
            array_SendArry[153] = 0xFF;
            #endregion
            ucl_SerialComm.property_TimeOutCount = 2000;

            return agentSendData(array_SendArry);
        }

        /// <summary>
        /// This builds the same frame as Send_ValueSet_Page3_4_2 except that byte 25 is 0, so the
        /// pair of methods sends the two I/O cancel values without reading the model.
        /// </summary>
        public bool Send_ValueSet_Page3_4_3()
        {
            byte[] array_SendArry = new byte[154];

            #region -  コマンド -
            array_SendArry[0] = 0x00;
            array_SendArry[1] = 0x00;
            array_SendArry[2] = 0x00;
            array_SendArry[3] = 0x9a;
            array_SendArry[4] = 0x00;
            array_SendArry[5] = 0x01;
            array_SendArry[6] = 0xa4;
            array_SendArry[7] = 0x12;
            array_SendArry[8] = 0x00;
            #endregion

            #region -  回転ステータスの書込み -
            array_SendArry[9] = 0xFF;
            array_SendArry[10] = 0x00;
            #endregion
            #region -  センサステータスの書込み -
            array_SendArry[11] = 0xFF;
            array_SendArry[12] = 0x00;
            #endregion
            #region -  警報回数の書込み -   
            array_SendArry[13] = 0xFF;
            array_SendArry[14] = 0x00;
            #endregion
            #region -  警報設置有無の書込み -   
            array_SendArry[15] = 0xFF;
            array_SendArry[16] = 0x00;
            #endregion
            #region -  ＤＧ運転時間の書込み - 
            array_SendArry[17] = 0xFF;
            array_SendArry[18] = 0x00;
            #endregion
            #region -  通信設置有無の書込み - 
            array_SendArry[19] = 0xFF;
            array_SendArry[20] = 0x00;
            #endregion
            #region -  予備 -
            array_SendArry[21] = 0xFF;
            #endregion
            #region -  予備 -   
            array_SendArry[22] = 0x00;
            array_SendArry[23] = 0xFF;
            #endregion
            #region -  入出力キャンセルの書込み - 
            array_SendArry[24] = 0x00;
            // A fixed 0 goes into the I/O cancel byte.
            array_SendArry[25] = (byte)0;
            #endregion
            #region -  顧客番号の書込み - 
            array_SendArry[26] = 0x00;
            array_SendArry[27] = 0x00;
            array_SendArry[28] = 0x00;
            array_SendArry[29] = 0x00;
            array_SendArry[30] = 0x00;
            array_SendArry[31] = 0x00;
            #endregion
            #region -  SMS基地局番地、IPアドレス、ポート番号、子局アドレス、APN名称の書込み -   
            for (int i = 32; i < 134; i++)
            {
                array_SendArry[i] = 0x00;
            }
            #endregion
            #region -  予備 -   
            array_SendArry[134] = 0x00;
            array_SendArry[135] = 0x00;
            array_SendArry[136] = 0x00;
            array_SendArry[137] = 0x00;
            array_SendArry[138] = 0x00;
            array_SendArry[139] = 0x00;
            array_SendArry[140] = 0x00;
            array_SendArry[141] = 0x00;
            array_SendArry[142] = 0x00;
            array_SendArry[143] = 0x00;
            array_SendArry[144] = 0x00;
            array_SendArry[145] = 0x00;
            #endregion
            #region -  予備 -   
            array_SendArry[146] = 0x00;
            array_SendArry[147] = 0x00;
            array_SendArry[148] = 0x00;
            array_SendArry[149] = 0x00;
            #endregion
            #region -  予備 -   
            array_SendArry[150] = 0x00;
            array_SendArry[151] = 0x00;
            #endregion
            #region -  エンドマーク -   
            array_SendArry[152] = 0xFF;
            array_SendArry[153] = 0xFF;
            #endregion
            ucl_SerialComm.property_TimeOutCount = 2000;

            return agentSendData(array_SendArry);
        }
        #endregion

        #region -  設定画面3：動作チェック変更設定値画面　送信処理  -
        /// <summary>
        /// Takes the alarm setting and the three phone numbers from the model. All other setting
        /// fields are 0xFF, and bytes 50 to 151 are zero. Unlike the other partial builders, this
        /// one can fail on a phone length before anything is sent.
        /// </summary>
        public bool Send_ValueSet_Page3_6()
        {
            byte[] array_SendArry = new byte[154];

            #region -  コマンド -
            array_SendArry[0] = 0x00;
            array_SendArry[1] = 0x00;
            array_SendArry[2] = 0x00;
            array_SendArry[3] = 0x9a;
            array_SendArry[4] = 0x00;
            array_SendArry[5] = 0x01;
            array_SendArry[6] = 0xa4;
            array_SendArry[7] = 0x12;
            array_SendArry[8] = 0x00;
            #endregion

            #region -  回転ステータスの書込み -
            array_SendArry[9] = 0xFF;
            array_SendArry[10] = 0x00;
            #endregion
            #region -  センサステータスの書込み -
            array_SendArry[11] = 0xFF;
            array_SendArry[12] = 0x00;
            #endregion
            #region -  警報回数の書込み -   
            array_SendArry[13] = 0xFF;
            array_SendArry[14] = 0x00;
            #endregion
            #region -  警報設置有無の書込み -   
            // The alarm setting is copied as it is, without the 2→0xFF mapping that Send_ValueSet
            // applies.
            array_SendArry[15] = (byte)cRM645HCModel.u8_AlarmSet;
            array_SendArry[16] = 0x00;
            #endregion
            #region -  ＤＧ運転時間の書込み - 
            array_SendArry[17] = 0xFF;
            array_SendArry[18] = 0x00;
            #endregion
            #region -  通信設置有無の書込み - 
            array_SendArry[19] = 0xFF;
            array_SendArry[20] = 0x00;
            #endregion
            #region -  予備 -
            array_SendArry[21] = 0xFF;
            #endregion
            #region -  予備 -   
            array_SendArry[22] = 0x00;
            // Byte 23 is 0x00 in this frame, while the other single-purpose builders write 0xFF
            // there.
            array_SendArry[23] = 0x00;
            #endregion
            #region -  入出力キャンセルの書込み - 
            array_SendArry[24] = 0x00;
            array_SendArry[25] = 0xFF;
            #endregion
            #region -  顧客番号の書込み - 
            array_SendArry[26] = 0x00;
            array_SendArry[27] = 0x00;
            array_SendArry[28] = 0x00;
            array_SendArry[29] = 0x00;
            array_SendArry[30] = 0x00;
            array_SendArry[31] = 0x00;
            #endregion

            #region -  SMS1基地局番地の書込み -

            // The str_SMSNumber1_Set text is used unless u8_SMSNumber1_Set is 0, in which case
            // str_SMSNumber1 is sent instead. Unlike Send_ValueSet, no ten-zero default is
            // substituted here.
            string str_PhoneNumber1 = cRM645HCModel.str_SMSNumber1_Set;
            if (cRM645HCModel.u8_SMSNumber1_Set == 0)
            {
                str_PhoneNumber1 = cRM645HCModel.str_SMSNumber1;
            }

            char[] ph1Dt = str_PhoneNumber1.ToCharArray();
            // The 10- and 11-digit encodings are the same as in Send_ValueSet, so a change to one
            // encoding has to be mirrored in both methods.
            if (str_PhoneNumber1.Length == 10)
            {
                array_SendArry[32] = 0x00;
                array_SendArry[33] = Asc2Bin((byte)ph1Dt[0], (byte)ph1Dt[1]);
                array_SendArry[34] = Asc2Bin((byte)ph1Dt[2], (byte)ph1Dt[3]);
                array_SendArry[35] = Asc2Bin((byte)ph1Dt[4], (byte)ph1Dt[5]);
                array_SendArry[36] = Asc2Bin((byte)ph1Dt[6], (byte)ph1Dt[7]);
                array_SendArry[37] = Asc2Bin((byte)ph1Dt[8], (byte)ph1Dt[9]);
            }
            else if (str_PhoneNumber1.Length == 11)
            {
                // For 11 digits, the lead byte is 0x80 plus Asc2Bin of '0' and the first digit,
                // and the last ten digits follow in pairs.
                array_SendArry[32] = (byte)(0x80 + Asc2Bin((byte)'0', (byte)ph1Dt[0]));
                array_SendArry[33] = Asc2Bin((byte)ph1Dt[1], (byte)ph1Dt[2]);
                array_SendArry[34] = Asc2Bin((byte)ph1Dt[3], (byte)ph1Dt[4]);
                array_SendArry[35] = Asc2Bin((byte)ph1Dt[5], (byte)ph1Dt[6]);
                array_SendArry[36] = Asc2Bin((byte)ph1Dt[7], (byte)ph1Dt[8]);
                array_SendArry[37] = Asc2Bin((byte)ph1Dt[9], (byte)ph1Dt[10]);
            }
            else
            {
                // A bad length stops the method here. Numbers 2 and 3 are not checked, b_Sequence
                // is cleared and no frame is sent.
                cRM645HCModel.b_Sequence = false;
                MessageBox_Show("電話番号①は１０～１１桁を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            #endregion

            #region -  SMS2基地局番地の書込み -

            // Number 2 chooses between str_SMSNumber2_Set and str_SMSNumber2 according to
            // u8_SMSNumber2_Set, then fills bytes 38 to 43.
            string str_PhoneNumber2 = cRM645HCModel.str_SMSNumber2_Set;
            if (cRM645HCModel.u8_SMSNumber2_Set == 0)
            {
                str_PhoneNumber2 = cRM645HCModel.str_SMSNumber2;
            }

            char[] ph2Dt = str_PhoneNumber2.ToCharArray();
            if (str_PhoneNumber2.Length == 10)
            {
                array_SendArry[38] = 0x00;
                array_SendArry[39] = Asc2Bin((byte)ph2Dt[0], (byte)ph2Dt[1]);
                array_SendArry[40] = Asc2Bin((byte)ph2Dt[2], (byte)ph2Dt[3]);
                array_SendArry[41] = Asc2Bin((byte)ph2Dt[4], (byte)ph2Dt[5]);
                array_SendArry[42] = Asc2Bin((byte)ph2Dt[6], (byte)ph2Dt[7]);
                array_SendArry[43] = Asc2Bin((byte)ph2Dt[8], (byte)ph2Dt[9]);
            }
            else if (str_PhoneNumber2.Length == 11)
            {
                array_SendArry[38] = (byte)(0x80 + Asc2Bin((byte)'0', (byte)ph2Dt[0]));
                array_SendArry[39] = Asc2Bin((byte)ph2Dt[1], (byte)ph2Dt[2]);
                array_SendArry[40] = Asc2Bin((byte)ph2Dt[3], (byte)ph2Dt[4]);
                array_SendArry[41] = Asc2Bin((byte)ph2Dt[5], (byte)ph2Dt[6]);
                array_SendArry[42] = Asc2Bin((byte)ph2Dt[7], (byte)ph2Dt[8]);
                array_SendArry[43] = Asc2Bin((byte)ph2Dt[9], (byte)ph2Dt[10]);
            }
            else
            {
                cRM645HCModel.b_Sequence = false;
                MessageBox_Show("電話番号②は１０～１１桁を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            #endregion

            #region -  SMS3基地局番地の書込み -

            // Number 3 makes the same choice based on u8_SMSNumber3_Set and fills bytes 44 to 49.
            string str_PhoneNumber3 = cRM645HCModel.str_SMSNumber3_Set;
            if (cRM645HCModel.u8_SMSNumber3_Set == 0)
            {
                str_PhoneNumber3 = cRM645HCModel.str_SMSNumber3;
            }

            char[] ph3Dt = str_PhoneNumber3.ToCharArray();
            if (str_PhoneNumber3.Length == 10)
            {
                array_SendArry[44] = 0x00;
                array_SendArry[45] = Asc2Bin((byte)ph3Dt[0], (byte)ph3Dt[1]);
                array_SendArry[46] = Asc2Bin((byte)ph3Dt[2], (byte)ph3Dt[3]);
                array_SendArry[47] = Asc2Bin((byte)ph3Dt[4], (byte)ph3Dt[5]);
                array_SendArry[48] = Asc2Bin((byte)ph3Dt[6], (byte)ph3Dt[7]);
                array_SendArry[49] = Asc2Bin((byte)ph3Dt[8], (byte)ph3Dt[9]);
            }
            else if (str_PhoneNumber3.Length == 11)
            {
                array_SendArry[44] = (byte)(0x80 + Asc2Bin((byte)'0', (byte)ph3Dt[0]));
                array_SendArry[45] = Asc2Bin((byte)ph3Dt[1], (byte)ph3Dt[2]);
                array_SendArry[46] = Asc2Bin((byte)ph3Dt[3], (byte)ph3Dt[4]);
                array_SendArry[47] = Asc2Bin((byte)ph3Dt[5], (byte)ph3Dt[6]);
                array_SendArry[48] = Asc2Bin((byte)ph3Dt[7], (byte)ph3Dt[8]);
                array_SendArry[49] = Asc2Bin((byte)ph3Dt[9], (byte)ph3Dt[10]);
            }
            else
            {
                cRM645HCModel.b_Sequence = false;
                MessageBox_Show("電話番号③は１０～１１桁を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            #endregion

            #region -  パケット通信①IPアドレス、パケット通信①ポート番号、パケット通信②IPアドレス、パケット通信②ポート番号 -

            // Both IP addresses and both ports are zero in this frame, with no check like the one
            // in Send_ValueSet.
            array_SendArry[50] = 0x00;
            array_SendArry[51] = 0x00;
            array_SendArry[52] = 0x00;
            array_SendArry[53] = 0x00;
            array_SendArry[54] = 0x00;
            array_SendArry[55] = 0x00;
            array_SendArry[56] = 0x00;
            array_SendArry[57] = 0x00;
            array_SendArry[58] = 0x00;
            array_SendArry[59] = 0x00;
            array_SendArry[60] = 0x00;
            array_SendArry[61] = 0x00;
            #endregion

            #region -  子局アドレス -   
            // The slave addresses are zero here as well.
            array_SendArry[62] = 0x00;
            array_SendArry[63] = 0x00;
            array_SendArry[64] = 0x00;
            array_SendArry[65] = 0x00;
            #endregion

            #region -  APN-1名称、APN-2名称の書込み -   
            // Both APN blocks are zero, including their length bytes, so no space padding is
            // applied in this frame.
            array_SendArry[66] = 0x00;
            array_SendArry[67] = 0x00;
            for (int i = 0; i < 32; i++)
            {
                array_SendArry[68 + i] = 0x00;
            }

            array_SendArry[100] = 0x00;
            array_SendArry[101] = 0x00;
            for (int i = 0; i < 32; i++)
            {
                array_SendArry[102 + i] = 0x00;
            }
            #endregion

            #region -  エンドマーク -   
            // Bytes 134 to 151 are the same zero filler used elsewhere. Only 152 and 153 form the
            // 0xFF end mark.
            array_SendArry[134] = 0x00;
            array_SendArry[135] = 0x00;
            array_SendArry[136] = 0x00;
            array_SendArry[137] = 0x00;
            array_SendArry[138] = 0x00;
            array_SendArry[139] = 0x00;
            array_SendArry[140] = 0x00;
            array_SendArry[141] = 0x00;
            array_SendArry[142] = 0x00;
            array_SendArry[143] = 0x00;
            array_SendArry[144] = 0x00;
            array_SendArry[145] = 0x00;
            array_SendArry[146] = 0x00;
            array_SendArry[147] = 0x00;
            array_SendArry[148] = 0x00;
            array_SendArry[149] = 0x00;
            array_SendArry[150] = 0x00;
            array_SendArry[151] = 0x00;
            array_SendArry[152] = 0xFF;
            array_SendArry[153] = 0xFF;
            #endregion
            // The same 2000 timeout count is set before the send, so a timeout count set elsewhere
            // does not carry over to this frame.
            ucl_SerialComm.property_TimeOutCount = 2000;

            return agentSendData(array_SendArry);
        }
        #endregion
    }
}
