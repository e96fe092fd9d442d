/*
 * Builds fixed-layout byte requests for a serially connected device and hands each one to
 * agentSendData, and also turns decoded replies back into model values. Every request starts with
 * a four-byte size field whose last byte is the array length, carries two command bytes at
 * positions 6 and 7, and ends with 0xFF 0xFF. Settings come from cRM645HCModel, and each sender
 * sets ucl_SerialComm's timeout before it sends. agentSendData marks a send as busy, and the
 * timeout handler clears that mark. On a timeout or a dropped connection, the model's window and
 * page values decide which screen is shown next.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Management;
using Ionic.Zip;

using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// MainWindow.xam の相互作用ロジック
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {

        //----------------------------------------------------------------
        /// <summary>
        /// 設定送信処理［確認設定➡｜面4－3］
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
        public bool Send_ValueSet_Page3_8()
        {
            // No path returns this variable after changing it, so each validation failure below
            // returns false without sending; only agentSendData's result can be true.
            bool b_CRCError = false;

            //-------------------------------
            // パケットサイズの取得
            //-------------------------------
            byte[] b_Msg = new byte[154];

            // 0x9A is 154, the array length, so this packet follows the same size-field rule as
            // the shorter requests that write i_MsgSize here.
            b_Msg[0] = 0x00;
            b_Msg[1] = 0x00;
            b_Msg[2] = 0x00;
            b_Msg[3] = 0x9A;
            b_Msg[4] = 0x00;
            b_Msg[5] = 0x01;
            b_Msg[6] = 0xA4;
            b_Msg[7] = 0x12;
            b_Msg[8] = 0x00;
            b_Msg[9] = 0xFF;
            b_Msg[10] = 0x00;
            b_Msg[11] = 0xFF;
            b_Msg[12] = 0x00;
            b_Msg[13] = 0xFF;
            b_Msg[14] = 0x00;
            // Only the alarm setting varies in this fixed run of bytes 8–25; the rest are constant
            // filler.
            b_Msg[15] = cRM645HCModel.u8_AlarmSet;
            b_Msg[16] = 0x00;
            b_Msg[17] = 0xFF;
            b_Msg[18] = 0x00;
            b_Msg[19] = 0xFF;
            b_Msg[20] = 0x00;
            b_Msg[21] = 0x00;
            b_Msg[22] = 0x00;
            b_Msg[23] = 0x00;
            b_Msg[24] = 0x00;
            b_Msg[25] = 0xFF;

            // 確認設定依頼設定Max9桁目まで取得
            if (cRM645HCModel.str_CustomerNumber_Set.Length == 9)
            {
                // The check only ensures nine characters, not digits. A leading '0' (ASCII 0x30)
                // makes ten characters, which the five Asc2Bin calls take two at a time into bytes
                // 27–31; for "123456789" the pairs are ('0','1'), ('2','3'), ('4','5'), ('6','7'),
                // ('8','9').
                char[] str_CustomerNumber = new char[9];            //顧客番号
                str_CustomerNumber = cRM645HCModel.str_CustomerNumber_Set.ToCharArray();

                b_Msg[26] = 0x00;
                b_Msg[27] = Asc2Bin(0x30, (byte)str_CustomerNumber[0]);
                b_Msg[28] = Asc2Bin((byte)str_CustomerNumber[1], (byte)str_CustomerNumber[2]);
                b_Msg[29] = Asc2Bin((byte)str_CustomerNumber[3], (byte)str_CustomerNumber[4]);
                b_Msg[30] = Asc2Bin((byte)str_CustomerNumber[5], (byte)str_CustomerNumber[6]);
                b_Msg[31] = Asc2Bin((byte)str_CustomerNumber[7], (byte)str_CustomerNumber[8]);
            }
            else
            {
                // Any other length, including an empty string, shows the warning and returns false
                // before any byte is sent.
                this.MessageBox_Show("顧客番号は９桁のみ有効です。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return b_CRCError;
            }

            b_Msg[32] = 0x00;
            b_Msg[33] = 0x00;
            b_Msg[34] = 0x00;
            b_Msg[35] = 0x00;
            b_Msg[36] = 0x00;
            b_Msg[37] = 0x00;
            b_Msg[38] = 0x00;
            b_Msg[39] = 0x00;
            b_Msg[40] = 0x00;
            b_Msg[41] = 0x00;
            b_Msg[42] = 0x00;
            b_Msg[43] = 0x00;
            b_Msg[44] = 0x00;
            b_Msg[45] = 0x00;
            b_Msg[46] = 0x00;
            b_Msg[47] = 0x00;
            b_Msg[48] = 0x00;
            b_Msg[49] = 0x00;

            // 確認設定依頼設定
            if (cRM645HCModel.u8_IPAddress1_1_Set.ToString().Length == 0 || cRM645HCModel.u8_IPAddress1_2_Set.ToString().Length == 0 ||
                cRM645HCModel.u8_IPAddress1_3_Set.ToString().Length == 0 || cRM645HCModel.u8_IPAddress1_4_Set.ToString().Length == 0)
            {
                this.MessageBox_Show("ＩＰアドレス①を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return b_CRCError;
            }

            // The four parts of the first address go into bytes 50–53 in field order, and the
            // second address goes into 54–57 the same way.
            b_Msg[50] = cRM645HCModel.u8_IPAddress1_1_Set;
            b_Msg[51] = cRM645HCModel.u8_IPAddress1_2_Set;
            b_Msg[52] = cRM645HCModel.u8_IPAddress1_3_Set;
            b_Msg[53] = cRM645HCModel.u8_IPAddress1_4_Set;

            // 確認設定依頼設定
            if (cRM645HCModel.u8_IPAddress2_1_Set.ToString().Length == 0 || cRM645HCModel.u8_IPAddress2_2_Set.ToString().Length == 0 ||
                cRM645HCModel.u8_IPAddress2_3_Set.ToString().Length == 0 || cRM645HCModel.u8_IPAddress2_4_Set.ToString().Length == 0)
            {
                this.MessageBox_Show("ＩＰアドレス②を入力してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return b_CRCError;
            }

            b_Msg[54] = cRM645HCModel.u8_IPAddress2_1_Set;
            b_Msg[55] = cRM645HCModel.u8_IPAddress2_2_Set;
            b_Msg[56] = cRM645HCModel.u8_IPAddress2_3_Set;
            b_Msg[57] = cRM645HCModel.u8_IPAddress2_4_Set;

            // Each 16-bit port is written high byte first, so port 502 becomes 0x01 then 0xF6.
            b_Msg[58] = (byte)(cRM645HCModel.u16_Port1_Set >> 8);
            b_Msg[59] = (byte)(cRM645HCModel.u16_Port1_Set & 0xff);
            b_Msg[60] = (byte)(cRM645HCModel.u16_Port2_Set >> 8);
            b_Msg[61] = (byte)(cRM645HCModel.u16_Port2_Set & 0xff);

            // The four slave address bytes are copied unchanged from the model, with no range
            // check.
            b_Msg[62] = cRM645HCModel.u8_SlaveAddress1_Set;
            b_Msg[63] = cRM645HCModel.u8_SlaveAddress2_Set;
            b_Msg[64] = cRM645HCModel.u8_SlaveAddress3_Set;
            b_Msg[65] = cRM645HCModel.u8_SlaveAddress4_Set;


            //APN１設定
            String strText1 = cRM645HCModel.str_Apn1_Set;
            // The text length becomes two decimal digits through the D2 format and goes to Asc2Bin
            // as one pair; a length of 8 gives "08". A length of 100 or more gives three digits,
            // and only the first two are used.
            int i_Length1 = strText1.Length;

            String str_Byte = String.Format("{0,0:D2}", i_Length1);

            char[] strArry1 = str_Byte.ToCharArray();

            b_Msg[66] = (0x00);
            b_Msg[67] = Asc2Bin((byte)strArry1[0], (byte)strArry1[1]);

            // 指定の長さになるまで前に空白を足す
            for (int i = i_Length1; i < 32; i++)
            {
                // Spaces are added in front until the text has 32 characters, so "abc" becomes 29
                // spaces then "abc". Text longer than 32 characters skips this loop, and the copy
                // below takes only its first 32.
                strText1 = " " + strText1; // 前にスペースを足す
            }

            char[] strArry2 = strText1.ToCharArray();

            for (int j = 0; j < 32; j++)
            {
                // Each character is cast to a byte and written into bytes 68–99.
                b_Msg[68 + j] = (byte)(strArry2[j]);
            }


            //APN２設定
            String strText2 = cRM645HCModel.str_Apn2_Set;
            // The second APN uses the same layout one block later: its length pair goes in byte
            // 101 and its text in bytes 102–133.
            int i_Length2 = strText2.Length;

            String str_Byte2 = String.Format("{0,0:D2}", i_Length2);
            char[] strArry3 = str_Byte2.ToCharArray();

            b_Msg[100] = (0x00);
            b_Msg[101] = Asc2Bin((byte)strArry3[0], (byte)strArry3[1]);

            //指定の長さになるまで前に空白を足す
            for (int i = i_Length2; i < 32; i++)
            {
                strText2 = " " + strText2; /* 前にスペースを足す */
            }

            char[] strArry4 = strText2.ToCharArray();

            for (int j = 0; j < 32; j++)
            {
                b_Msg[102 + j] = (byte)(strArry4[j]);
            }

            //確認設定送信
            b_Msg[134] = 0x00;
            // Zero filler runs up to the closing 0xFF 0xFF pair in the last two bytes.
            b_Msg[135] = 0x00;
            b_Msg[136] = 0x00;
            b_Msg[137] = 0x00;
            b_Msg[138] = 0x00;
            b_Msg[139] = 0x00;
            b_Msg[140] = 0x00;
            b_Msg[141] = 0x00;
            b_Msg[142] = 0x00;
            b_Msg[143] = 0x00;
            b_Msg[144] = 0x00;
            b_Msg[145] = 0x00;
            b_Msg[146] = 0x00;
            b_Msg[147] = 0x00;
            b_Msg[148] = 0x00;
            b_Msg[149] = 0x00;
            b_Msg[150] = 0x00;
            b_Msg[151] = 0x00;
            b_Msg[152] = 0xFF;
            b_Msg[153] = 0xFF;

            //タイムアウト初期化
            ucl_SerialComm.property_TimeOutCount = 2000;  // 2 秒

            //送信コマンドを送信
            return agentSendData(b_Msg);

        }

        //----------------------------------------------------------------
        /// <summary>
        /// 設定送信処理［対象設定｜面４－４］
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
        public bool Send_ValueSet_Page4_2_1()
        {
            //무전압인입시 동일전송
            return Send_ValueSet_Page3_4_2();
        }

        //----------------------------------------------------------------
        /// <summary>
        /// 設定送信処理［対象設定｜面４－４］
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
        public bool Send_ValueSet_Page4_2_2()
        {
            //정전압인입시 동일전송
            return Send_ValueSet_Page3_4_3();

        }


        //----------------------------------------------------------------
        /// <summary>
        /// 設定送信処理［ＳＭＳ通報コマンド)］
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
        public bool Send_TestSMS(byte u8_Number)
        {
            // This request is the same as Send_TestServer's except that byte 8 is 0x01 here and
            // 0x02 there; both put the caller's number in byte 9.
            int i_MsgSize = 12;
            byte[] b_Msg = new byte[i_MsgSize];

            b_Msg[0] = 0x00;
            b_Msg[1] = 0x00;
            b_Msg[2] = 0x00;
            b_Msg[3] = (byte)i_MsgSize;
            b_Msg[4] = 0x00;
            b_Msg[5] = 0x01;
            b_Msg[6] = 0xA8;
            b_Msg[7] = 0x31;
            b_Msg[8] = 0x01;
            // The number is passed through as given, with no range check.
            b_Msg[9] = u8_Number;
            b_Msg[10] = 0xFF;
            b_Msg[11] = 0xFF;

            //タイムアウト初期化
            ucl_SerialComm.property_TimeOutCount = 2000;  // 2 秒

            //送信コマンドを送信
            return agentSendData(b_Msg);
        }

        //----------------------------------------------------------------
        /// <summary>
        /// 設定送信処理［サーバ通報コマンド)］
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
        public bool Send_TestServer(byte u8_Number)
        {
            // This is a 12-byte request that only differs from Send_TestSMS in byte 8.
            int i_MsgSize = 12;
            byte[] b_Msg = new byte[i_MsgSize];

            b_Msg[0] = 0x00;
            b_Msg[1] = 0x00;
            b_Msg[2] = 0x00;
            b_Msg[3] = (byte)i_MsgSize;
            b_Msg[4] = 0x00;
            b_Msg[5] = 0x01;
            b_Msg[6] = 0xA8;
            b_Msg[7] = 0x31;
            b_Msg[8] = 0x02;
            b_Msg[9] = u8_Number;
            b_Msg[10] = 0xFF;
            b_Msg[11] = 0xFF;

            //タイムアウト初期化
            ucl_SerialComm.property_TimeOutCount = 2000;  // 2 秒
            //送信コマンドを送信
            return agentSendData(b_Msg);
        }

        //----------------------------------------------------------------
        /// <summary>
        /// 読取コマンド送信処理［計時｜面１－１］
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
        public bool Send_TimeCall()
        {
            // This is the bare ten-byte form: size header, two command bytes and the terminator,
            // with no payload.
            int i_MsgSize = 10;
            byte[] b_Msg = new byte[i_MsgSize];

            b_Msg[0] = 0x00;
            b_Msg[1] = 0x00;
            b_Msg[2] = 0x00;
            b_Msg[3] = (byte)i_MsgSize;
            b_Msg[4] = 0x00;
            b_Msg[5] = 0x01;
            b_Msg[6] = 0xA7;
            b_Msg[7] = 0x11;
            b_Msg[8] = 0xFF;
            b_Msg[9] = 0xFF;

            //タイムアウト初期化
            ucl_SerialComm.property_TimeOutCount = 2000;  // 2 秒

            //送信コマンドを送信
            return agentSendData(b_Msg);

        }

        //----------------------------------------------------------------
        /// <summary>
        /// 設定送信処理［計時｜面４－１］
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
        public bool Send_TimeSet()
        {
            // Six date and time bytes sit between the two command bytes and the terminator.
            int i_MsgSize = 16;
            byte[] b_Msg = new byte[i_MsgSize];

            b_Msg[0] = 0x00;
            b_Msg[1] = 0x00;
            b_Msg[2] = 0x00;
            b_Msg[3] = (byte)i_MsgSize;
            b_Msg[4] = 0x00;
            b_Msg[5] = 0x01;
            b_Msg[6] = 0xA7;
            b_Msg[7] = 0x12;

            // A year before 2000 is sent as 0. Other years are sent as the offset from 2000, mod
            // 256, so 2024 gives 24 and 2300 gives 300 % 256 = 44.
            if (cRM645HCModel.u16_Time_Year_Set < 2000)
            {
                b_Msg[8] = 0x00;
            }
            else
            {
                b_Msg[8] = (byte)((cRM645HCModel.u16_Time_Year_Set - 2000) % 256);
            }

            // Month, day, hour, minute and second go out as stored, with no range check.
            b_Msg[9] = cRM645HCModel.u8_Time_Month_Set;
            b_Msg[10] = cRM645HCModel.u8_Time_Day_Set;
            b_Msg[11] = cRM645HCModel.u8_Time_Hour_Set;
            b_Msg[12] = cRM645HCModel.u8_Time_Minute_Set;
            b_Msg[13] = cRM645HCModel.u8_Time_Second_Set;
            b_Msg[14] = 0xFF;
            b_Msg[15] = 0xFF;

            //タイムアウト初期化
            ucl_SerialComm.property_TimeOutCount = 2000;  // 2 秒

            //送信コマンドを送信
            return agentSendData(b_Msg);


        }

        //----------------------------------------------------------------
        /// <summary>
        /// 読取コマンド送信処理［製造者｜面２－１］
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
        public bool Send_Maker()
        {
            // This read shares its first command byte with Send_MakerSet, and its second byte is
            // 0x11 where the set request uses 0x12, the same pairing as Send_TimeCall and
            // Send_TimeSet.
            int i_MsgSize = 10;
            byte[] b_Msg = new byte[i_MsgSize];

            b_Msg[0] = 0x00;
            b_Msg[1] = 0x00;
            b_Msg[2] = 0x00;
            b_Msg[3] = (byte)i_MsgSize;
            b_Msg[4] = 0x00;
            b_Msg[5] = 0x01;
            b_Msg[6] = 0xC1;
            b_Msg[7] = 0x11;
            b_Msg[8] = 0xFF;
            b_Msg[9] = 0xFF;

            //タイムアウト初期化
            ucl_SerialComm.property_TimeOutCount = 2000;  // 2 秒

            //送信コマンドを送信
            return agentSendData(b_Msg);


        }

        //----------------------------------------------------------------
        /// <summary>
        /// 設定送信処理［製造者｜面４－５］
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
        public bool Send_MakerSet()
        {
            int i_MsgSize = 28;
            byte[] b_Msg = new byte[i_MsgSize];

            b_Msg[0] = 0x00;
            b_Msg[1] = 0x00;
            b_Msg[2] = 0x00;
            // The size field is the 28-byte array length, as in the other packets.
            b_Msg[3] = (byte)i_MsgSize;
            b_Msg[4] = 0x00;
            b_Msg[5] = 0x01;
            b_Msg[6] = 0xC1;
            b_Msg[7] = 0x12;
            // The serial number is left-padded with '0' to eight characters, so "123" becomes
            // "00000123". A longer string is not trimmed, but only its first eight characters are
            // copied below.
            String strNumber = cRM645HCModel.str_Serial_Numbe_Set;

            for (int i = strNumber.Length; i < 8; i++)
            {
                strNumber = "0" + strNumber; /* 前に０を足す */
            }
            char[] strArry1 = strNumber.ToCharArray();


            // The model string is padded the same way and also fills an eight-byte field.
            String strModel = cRM645HCModel.str_Model_Set;

            for (int k = strModel.Length; k < 8; k++)
            {
                strModel = "0" + strModel; /* 前に０を足す */
            }
            char[] strArry2 = strModel.ToCharArray();


            byte u8_MakerCode;

            // This mapping is the reverse of SetMaker. Any unmatched string, including SetMaker's
            // out-of-range text, is sent as 0, the same as the first entry.
            if (cRM645HCModel.str_Maker_Set == "初期値") u8_MakerCode = 0x00;
            else if (cRM645HCModel.str_Maker_Set == "selbeza") u8_MakerCode = 0x01;
            else if (cRM645HCModel.str_Maker_Set == "belrotia") u8_MakerCode = 0x02;
            else if (cRM645HCModel.str_Maker_Set == "elnofen") u8_MakerCode = 0x03;
            else u8_MakerCode = 0x00;

            b_Msg[8] = u8_MakerCode;
            b_Msg[9] = 0x00;

            // The model characters come before the serial characters in the packet, the reverse of
            // the order in which they were prepared.
            b_Msg[10] = (byte)strArry2[0];
            b_Msg[11] = (byte)strArry2[1];
            b_Msg[12] = (byte)strArry2[2];
            b_Msg[13] = (byte)strArry2[3];
            b_Msg[14] = (byte)strArry2[4];
            b_Msg[15] = (byte)strArry2[5];
            b_Msg[16] = (byte)strArry2[6];
            b_Msg[17] = (byte)strArry2[7];

            b_Msg[18] = (byte)strArry1[0];
            b_Msg[19] = (byte)strArry1[1];
            b_Msg[20] = (byte)strArry1[2];
            b_Msg[21] = (byte)strArry1[3];
            b_Msg[22] = (byte)strArry1[4];
            b_Msg[23] = (byte)strArry1[5];
            b_Msg[24] = (byte)strArry1[6];
            b_Msg[25] = (byte)strArry1[7];

            b_Msg[26] = 0xFF;
            b_Msg[27] = 0xFF;

            //タイムアウト初期化
            ucl_SerialComm.property_TimeOutCount = 2000;  // 2 秒

            //送信コマンドを送信
            return agentSendData(b_Msg);
        }

        //----------------------------------------------------------------
        /// <summary>
        /// 読取コマンド送信処理［作動ログー計測異常｜面２－２］
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
        public bool Send_Log_Measure()
        {
            // Its timeout is 30000, fifteen times the 2000 used by most requests here.
            int i_MsgSize = 10;
            byte[] b_Msg = new byte[i_MsgSize];

            b_Msg[0] = 0x00;
            b_Msg[1] = 0x00;
            b_Msg[2] = 0x00;
            b_Msg[3] = (byte)i_MsgSize;
            b_Msg[4] = 0x00;
            b_Msg[5] = 0x01;
            b_Msg[6] = 0xA2;
            b_Msg[7] = 0x11;
            b_Msg[8] = 0xFF;
            b_Msg[9] = 0xFF;

            //タイムアウト初期化
            ucl_SerialComm.property_TimeOutCount = 30000;  // 30 秒

            //送信コマンドを送信
            return agentSendData(b_Msg);

        }

        //----------------------------------------------------------------
        /// <summary>
        /// 読取コマンド送信処理［作動ログー平常時｜面２－３］
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
        public bool Send_Log_DG()
        {
            // This differs from Send_Log_Measure only in its first command byte and its shorter
            // timeout.
            int i_MsgSize = 10;
            byte[] b_Msg = new byte[i_MsgSize];

            b_Msg[0] = 0x00;
            b_Msg[1] = 0x00;
            b_Msg[2] = 0x00;
            b_Msg[3] = (byte)i_MsgSize;
            b_Msg[4] = 0x00;
            b_Msg[5] = 0x01;
            b_Msg[6] = 0xA3;
            b_Msg[7] = 0x11;
            b_Msg[8] = 0xFF;
            b_Msg[9] = 0xFF;

            //タイムアウト初期化
            ucl_SerialComm.property_TimeOutCount = 2000;  // 2 秒

            //送信コマンドを送信
            return agentSendData(b_Msg);

        }

        //----------------------------------------------------------------
        /// <summary>
        /// 設定送信処理［作動ログー計測異常｜面４－６］
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
        public bool Send_Init_Measure()
        {
            // It uses the same first command byte as Send_Log_Measure, with 0x16 as the second
            // byte.
            int i_MsgSize = 10;
            byte[] b_Msg = new byte[i_MsgSize];

            b_Msg[0] = 0x00;
            b_Msg[1] = 0x00;
            b_Msg[2] = 0x00;
            b_Msg[3] = (byte)i_MsgSize;
            b_Msg[4] = 0x00;
            b_Msg[5] = 0x01;
            b_Msg[6] = 0xA2;
            b_Msg[7] = 0x16;
            b_Msg[8] = 0xFF;
            b_Msg[9] = 0xFF;

            //タイムアウト初期化
            ucl_SerialComm.property_TimeOutCount = 2000;  // 2 秒

            //送信コマンドを送信
            return agentSendData(b_Msg);

        }

        //----------------------------------------------------------------
        /// <summary>
        /// 設定送信処理［作動ログー平常時｜面４－６］
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
        public bool Send_Init_DG()
        {
            // It uses the same first command byte as Send_Log_DG, with 0x16 as the second byte,
            // mirroring Send_Init_Measure.
            int i_MsgSize = 10;
            byte[] b_Msg = new byte[i_MsgSize];

            b_Msg[0] = 0x00;
            b_Msg[1] = 0x00;
            b_Msg[2] = 0x00;
            b_Msg[3] = (byte)i_MsgSize;
            b_Msg[4] = 0x00;
            b_Msg[5] = 0x01;
            b_Msg[6] = 0xA3;
            b_Msg[7] = 0x16;
            b_Msg[8] = 0xFF;
            b_Msg[9] = 0xFF;

            //タイムアウト初期化
            ucl_SerialComm.property_TimeOutCount = 2000;  // 2 秒

            //送信コマンドを送信
            return agentSendData(b_Msg);

        }

        /// <summary>
        /// This 12-byte request carries two zero payload bytes and uses a 5000 timeout.
        /// </summary>
        public bool Send_Rotation()
        {
            int i_MsgSize = 12;
            byte[] b_Msg = new byte[i_MsgSize];

            b_Msg[0] = 0x00;
            b_Msg[1] = 0x00;
            b_Msg[2] = 0x00;
            b_Msg[3] = (byte)i_MsgSize;
            b_Msg[4] = 0x00;
            b_Msg[5] = 0x01;
            b_Msg[6] = 0xA6;
            b_Msg[7] = 0x12;
            b_Msg[8] = 0x00;
            b_Msg[9] = 0x00;
            b_Msg[10] = 0xFF;
            b_Msg[11] = 0xFF;

            //タイムアウト初期化
            ucl_SerialComm.property_TimeOutCount = 5000;  // 5 秒

            //送信コマンドを送信
            return agentSendData(b_Msg);
        }

        /// <summary>
        /// This is a bare ten-byte request with no payload.
        /// </summary>
        public bool Send_Unit_Watch()
        {
            int i_MsgSize = 10;
            byte[] b_Msg = new byte[i_MsgSize];

            b_Msg[0] = 0x00;
            b_Msg[1] = 0x00;
            b_Msg[2] = 0x00;
            b_Msg[3] = (byte)i_MsgSize;
            b_Msg[4] = 0x00;
            b_Msg[5] = 0x01;
            b_Msg[6] = 0xE2;
            b_Msg[7] = 0x11;
            b_Msg[8] = 0xFF;
            b_Msg[9] = 0xFF;

            //タイムアウト初期化
            ucl_SerialComm.property_TimeOutCount = 2000;  // 2 秒

            //送信コマンドを送信
            return agentSendData(b_Msg);
        }


        //----------------------------------------------------------------
        /// <summary>
        /// 設定送信処理ＥＲ
        /// </summary>
        /// <returns>送信結果</returns>
        //----------------------------------------------------------------
       private bool agentSendData(byte[] b_Msg)
        {
            // Returns true only once the bytes have been handed to method_SendData with the port
            // still connected. A true result says nothing about whether a reply arrived; replies
            // and timeouts arrive later through the serial control's events.
            bool ret = false;

            // ポートがOPENされていない場合はポートのみを表示するようにして終了
            if( ucl_SerialComm.property_ConnectState == false ) {
                // With no open port, the sequence is reset and the main window shown, and nothing
                // is sent.
                this.Init_Sequence();
                this.MessageBox_Show("通信ポートが開けません。\r\n画面中央上の通信ポートを選択してください。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                this.Show_WindowMain();
                return ret;
            }

            // A new request is dropped while an earlier send is still marked busy and the sequence
            // flag is set; with the sequence flag clear, a busy send does not block.
            if( cRM645HCModel.b_SendNowFlg && cRM645HCModel.b_Sequence ) {
                return ret;
            }

            // The busy mark set here is cleared by the receive-timeout handler.
            cRM645HCModel.b_SendNowFlg = true;
            this.label1.property_Content = "";

            // Clearing the receive buffer before sending keeps leftover bytes from an earlier
            // exchange out of this request's reply.
            ucl_SerialComm.method_ClearReceiveData();
            ucl_SerialComm.method_SendData(b_Msg);

            ret = true;

            // If the connection dropped during the send, this does the same reset as the timeout
            // handler and reports false.
            if( ucl_SerialComm.property_ConnectState == false ) {
                this.Init_Sequence();
                ucl_SerialComm.method_ClearReceiveData();
                this.Show_InitWindow();
                i_TimeOutCount = 0; // タイムアウト回数を初期化
                ret = false;
            }
            return ret;
        }

        //----------------------------------------------------------------
        // Timeout発生時の処理
        //----------------------------------------------------------------
        void Show_InitWindow()
        {
            // When set, the user gets the failure message and goes back to the main window. Some
            // pages instead re-show their own window with page 10 and show no message.
            bool f = false;

            switch( cRM645HCModel.u8_Window) {
                case 0:
                    switch (cRM645HCModel.u8_Page) {
                        case 0:
                        case 1:
                            f = true;
                            break;

                        default:
                            break;
                    }
                    break;
                case 1:
                    switch(cRM645HCModel.u8_Page) {
                        case 0:
                            f = true;
                            break;

                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            // For window 1, page 0 takes the message path, while pages 1–9 re-show
                            // the window with page 10; for example, window 1 page 3 calls
                            // Show_WindowNewSet(10).
                            this.Show_WindowNewSet(10);
                            break;

                        default:
                            break;
                    }
                    break;
                case 2:
                    switch(cRM645HCModel.u8_Page) {
                        case 0:
                            f = true;
                            break;

                        case 1:
                        case 2:
                        case 3:
                            // In window 2, pages 1–3 re-show the window at page 10, and page 0
                            // takes the message path.
                            this.Show_WindowCheckSet(10);
                            break;

                        default:
                            break;
                    }
                    break;
                case 3:
                    switch(cRM645HCModel.u8_Page) {
                        case 0:
                        case 1:
                        case 2:
                            f = true;
                            break;

                        default:
                            break;
                    }
                    break;
                // Every page of window 4 falls through here without any action, so a timeout there
                // shows nothing.
                case 4:
                    switch(cRM645HCModel.u8_Page) {
                        case 0:
                            break;

                        case 1:
                            break;

                        default:
                            break;
                    }
                    break;
                case 5:
                    switch(cRM645HCModel.u8_Page) {
                        case 0:
                            f = true;
                            break;

                        case 1:
                            // In window 5, page 1 goes to Show_WindowCheckSet rather than a
                            // window-5 method.
                            this.Show_WindowCheckSet(10);
                            break;

                        default:
                            break;
                    }
                    break;
                case 6:
                    switch(cRM645HCModel.u8_Page) {
                        case 0:
                        case 1:
                            f = true;
                            break;

                        default:
                            break;
                    }
                    break;
                case 7:
                    switch(cRM645HCModel.u8_Page) {
                        case 0:
                        case 1:
                        case 2:
                            f = true;
                            break;

                        default:
                            break;
                    }
                    break;


                default:
                    break;
            }

            // Windows or pages that match no case leave the flag false, so no message is shown and
            // the window does not change.
            if( f ) {
                this.MessageBox_Show("ＵＧＳとの通信に失敗しました。\r\n初期画面に戻ります。", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                this.Show_WindowMain();
            }

        }

        public void Show_ReloadWindow()
        {
            // It re-shows the current window at its previous page for windows 1 and 2, calls
            // Show_WindowSet for window 5, and does nothing for other windows.
            switch(cRM645HCModel.u8_Window) {
                case 1:
                    this.Show_WindowNewSet(cRM645HCModel.u8_PagePrevious);
                    break;

                case 2:
                    this.Show_WindowCheckSet(cRM645HCModel.u8_PagePrevious);
                    break;

                case 5:
                    this.Show_WindowSet();
                    break;

                default:
                    break;
            }
        }


        //----------------------------------------------------------------
        /// <summary>
        /// ＵＧＳコントロール受信タイムアウト処理
        /// </summary>
        /// <param name="sender">イベントの発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        //----------------------------------------------------------------
        private void ucl_SerialComm_event_ReceiveData_TimeOut(object sender, ReceiveData_TimeOutEventArgs e)
        {
            // Clearing the busy mark here lets agentSendData accept the next request.
            cRM645HCModel.b_SendNowFlg = false;
            i_TimeOutCount++;

            // A lost connection resets everything at once, whatever the count.
            if (ucl_SerialComm.property_ConnectState == false)
            {
                this.Init_Sequence();
                ucl_SerialComm.method_ClearReceiveData();
                this.Show_InitWindow();
                i_TimeOutCount = 0; // タイムアウト回数を初期化
                return;
            }

            // && binds tighter than ||, so this is true for window 7 at page 1 or 2; those pages
            // reset on the first timeout.
            if (cRM645HCModel.u8_Window == 7 && cRM645HCModel.u8_Page == 1 || cRM645HCModel.u8_Window == 7 && cRM645HCModel.u8_Page == 2)
            {
                
                    this.Init_Sequence();
                    ucl_SerialComm.method_ClearReceiveData();
                    this.Show_InitWindow();
                    i_TimeOutCount = 0; // タイムアウト回数を初期化
                
            }
            else if (i_TimeOutCount > 2)
            {
                    // Other pages tolerate timeouts until the counter exceeds 2, so the reset
                    // happens on the third timeout counted since the last reset, and the counter
                    // returns to 0.
                    this.Init_Sequence();
                    ucl_SerialComm.method_ClearReceiveData();
                    this.Show_InitWindow();
                    i_TimeOutCount = 0; // タイムアウト回数を初期化
                
            }
        }





        //----------------------------------------------------------------
        /// <summary>
        /// 設定処理［作動ログー計測異常｜面３－３］
        /// </summary>
        /// <param name="st_ReadPacket_Calculation_Call">作動ログー計測異常データ</param>        
        //----------------------------------------------------------------
        private void SetCal(st_READPACKET_CALCULATION_CALL st_ReadPacket_Calculation_Call)
        {
            // The eight raw fields are converted with SetFloat into an amplitude (L) and an angle
            // (P) for each of the four currents. Io is converted but not used in the calculation
            // below.
            float f_IuL = SetFloat(st_ReadPacket_Calculation_Call.u8_IuL);
            float f_IuP = SetFloat(st_ReadPacket_Calculation_Call.u8_IuP);
            float f_IvL = SetFloat(st_ReadPacket_Calculation_Call.u8_IvL);
            float f_IvP = SetFloat(st_ReadPacket_Calculation_Call.u8_IvP);
            float f_IwL = SetFloat(st_ReadPacket_Calculation_Call.u8_IwL);
            float f_IwP = SetFloat(st_ReadPacket_Calculation_Call.u8_IwP);
            float f_IoL = SetFloat(st_ReadPacket_Calculation_Call.u8_IoL);
            float f_IoP = SetFloat(st_ReadPacket_Calculation_Call.u8_IoP);

            // Angles are in degrees, so they are converted to radians. Each phase becomes
            // rectangular parts: Fq = L·cos(P) and Fd = L·sin(P).
            double d_Fq_Iu = f_IuL * Math.Cos(f_IuP * Math.PI / 180);
            double d_Fq_Iv = f_IvL * Math.Cos(f_IvP * Math.PI / 180);
            double d_Fq_Iw = f_IwL * Math.Cos(f_IwP * Math.PI / 180);

            double d_Fd_Iu = f_IuL * Math.Sin(f_IuP * Math.PI / 180);
            double d_Fd_Iv = f_IvL * Math.Sin(f_IvP * Math.PI / 180);
            double d_Fd_Iw = f_IwL * Math.Sin(f_IwP * Math.PI / 180);

            // This is the standard symmetrical-component formula (Iu + a·Iv + a²·Iw)/3 with a =
            // 1∠120°, split into real and imaginary parts, where the /6 comes from the
            // half-coefficients of a.
            double d_Real = (2 * d_Fq_Iu - d_Fq_Iv - d_Fq_Iw - Math.Sqrt(3) * (d_Fd_Iv - d_Fd_Iw)) / 6;
            double d_Imag = (2 * d_Fd_Iu - d_Fd_Iv - d_Fd_Iw + Math.Sqrt(3) * (d_Fq_Iv - d_Fq_Iw)) / 6;

            // The signs of the √3 terms are swapped, which gives (Iu + a²·Iv + a·Iw)/3, the other
            // sequence component.
            double d_Ib_Real = (2 * d_Fq_Iu - d_Fq_Iv - d_Fq_Iw + Math.Sqrt(3) * (d_Fd_Iv - d_Fd_Iw)) / 6;
            double d_Ib_Imag = (2 * d_Fd_Iu - d_Fd_Iv - d_Fd_Iw - Math.Sqrt(3) * (d_Fq_Iv - d_Fq_Iw)) / 6;

            double d_Alpha_Pow = Math.Sqrt(Math.Pow(d_Real, 2) + Math.Pow(d_Imag, 2));
            // This is the ratio of the second magnitude to the first. For Iu = 1∠0°, Iv = 1∠−120°
            // and Iw = 1∠120°, the first is 1 and the second is 0, so the ratio is 0.
            double d_Ratio_Ngs = Math.Sqrt(Math.Pow(d_Ib_Real, 2) + Math.Pow(d_Ib_Imag, 2)) / d_Alpha_Pow;

            //始動条件判別[ファイル] 
            if (f_IuL < 1 || f_IvL < 1 || f_IwL < 1)
            {
                // If any of the three amplitudes is outside 1–50, the result is marked undecided
                // (255) before the ratio is used.
                this.cRM645HCModel.u8_AutoJudge_Rotation = 255;
                return; //計測装置ＡＦＥ搭載以前のデータであり、
            }
            else if (f_IuL > 50 || f_IvL > 50 || f_IwL > 50)
            {
                this.cRM645HCModel.u8_AutoJudge_Rotation = 255;
                return; //計測装置ＡＦＥ自動切替の場合、定格１Ａで１～２Ａ、定格５Ａで１０～２０Ａの切替を行うため、
                        //リモート切替となった時に先行とも旧型となってしまうため
            }
            else if (d_Ratio_Ngs * 100 <= 80)
            {
                // The ratio is at most 0.8, meaning the first component clearly dominates.
                this.cRM645HCModel.u8_AutoJudge_Rotation = 0;     //Ａ相が先行
            }
            else if (1 / d_Ratio_Ngs * 100 <= 80)
            {
                // The inverse ratio is at most 0.8, which is a ratio of 1.25 or more. A zero first
                // magnitude makes the ratio infinite and its inverse 0, which also lands here.
                this.cRM645HCModel.u8_AutoJudge_Rotation = 1;     //Ｂ相が先行
            }
            else
            {
                // Ratios strictly between 0.8 and 1.25 are marked 255. So is 0/0, because
                // comparisons with NaN are false.
                this.cRM645HCModel.u8_AutoJudge_Rotation = 255;
            }

        }



        //----------------------------------------------------------------
        /// <summary>
        /// 設定処理［製造者｜面２－１］
        /// </summary>
        /// <param name="st_ReadPacket_Maker">製造者データ</param>        
        //----------------------------------------------------------------
        private void SetMaker(st_READPACKET_MAKER st_ReadPacket_Maker)
        {
            // This maps codes 0–3 to the same four strings that Send_MakerSet maps back, so those
            // four values round-trip.
            string strMaker;

            switch (st_ReadPacket_Maker.u8_MakerCode)
            {
                case 0:
                    strMaker = "初期値";
                    break;

                case 1:
                    strMaker = "selbeza";
                    break;

                case 2:
                    strMaker = "belrotia";
                    break;

                case 3:
                    strMaker = "elnofen";
                    break;

                default:
                    // Any other code is kept visible as text with the number appended.
                    // Send_MakerSet would send that text back as code 0.
                    strMaker = "設定範囲外：" + st_ReadPacket_Maker.u8_MakerCode.ToString("D1");
                    break ;
            }

            // The byte arrays are decoded as ASCII at their full length, so any padding or
            // terminator bytes become part of the strings, and bytes above 0x7F become '?'.
            string strNo = Encoding.ASCII.GetString(st_ReadPacket_Maker.u8_MakerNumber);
            string strModel = Encoding.ASCII.GetString(st_ReadPacket_Maker.u8_MakerModel);

            // Only the model is updated here; nothing on screen is refreshed by this method.
            this.cRM645HCModel.str_Maker = strMaker;
            this.cRM645HCModel.str_Serial_Number = strNo;
            this.cRM645HCModel.str_Model = strModel;

        }
    }
}
