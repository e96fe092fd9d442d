/*
 * Decodes reply frames received over the serial control into cRM645HCModel and builds the fixed
 * 10-byte request frames that ask for them. agentReceiveData checks the received length and
 * branches on bytes 6 and 7. A reply whose length exactly matches its struct is copied into that
 * struct and passed to a Set* helper, and label1 always shows the outcome. A success resets
 * i_TimeOutCount, refreshes four device state words and the alarm text, and advances u8_Sequence
 * while b_Sequence is set. A failure counts toward a reset through Init_Sequence,
 * method_ClearReceiveData and Show_InitWindow. Each Send_* method sets the control's timeout count
 * before calling agentSendData.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        #region エージェントカードで受信したデータを処理する
        /// <summary>
        /// Handles one received frame. iStatus is used as the count of valid bytes in b_Msg and is
        /// compared with the array length and with struct sizes. Every branch writes label1, but
        /// only an exact-size match of a known type (or the AT command type) sets the result flag
        /// that chooses the success tail over the failure tail.
        /// </summary>
        unsafe private void agentReceiveData(byte[] b_Msg, int iStatus)
        {
            // Stays false on a length mismatch, an unknown type, or a 227/228 reply outside its
            // expected screen, and any of these sends control into the failure-counting path at
            // the end.
            bool b_ResultFlg = false;
            // Pinning stops the garbage collector from moving the array while bP is handed to
            // PtrToStructure. The pin covers the whole handler.
            fixed (byte* bP = b_Msg)
            {
                // Sixteen is the floor because the tail reads bytes 6–7 as the type and bytes 8–15
                // as four state words. An iStatus above the array length would claim bytes the
                // buffer does not hold. Example: iStatus 12 stops here with the flag false and
                // counts as a failure below.
                if (iStatus < 16 || iStatus > b_Msg.Length)
                {
                    label1.property_Content = "「フレーム長エラー」";
                }
                else if (b_Msg[6] == 161 && b_Msg[7] == 81)
                {
                    // Every branch accepts only an exact match with its struct's unmanaged size,
                    // so one byte too many or too few gives a frame length error and the failure
                    // path. This type (0xA1/0x51) answers Send_Watch's 0xA1/0x11 request.
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_KANSI)))
                    {
                        b_ResultFlg = true;
                        // The copy starts at offset 0 and the struct size equals iStatus, so the
                        // struct spans the whole frame, header bytes included, not just the
                        // payload.
                        st_READPACKET_KANSI wReadPacket = (st_READPACKET_KANSI)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)bP, typeof(st_READPACKET_KANSI));
                        SetKansiData(wReadPacket);
                        label1.property_Content = "リアルタイム監視";
                    }
                    else
                    {
                        label1.property_Content = "リアルタイム監視「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 162 && b_Msg[7] == 81)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_MEASURE)))
                    {
                        // Answers a measurement-log read (0xA2/0x51). The parsed frame goes to
                        // SetMeasureLog.
                        b_ResultFlg = true;
                        st_READPACKET_MEASURE wReadPacket = (st_READPACKET_MEASURE)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)bP, typeof(st_READPACKET_MEASURE));
                        SetMeasureLog(wReadPacket);
                        label1.property_Content = "計測ログ呼び出し";
                    }
                    else
                    {
                        label1.property_Content = "計測ログ呼び出し「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 162 && b_Msg[7] == 86)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_INIT)))
                    {
                        b_ResultFlg = true;
                        // This reply carries nothing else to decode. Raising b_MeasureLogInitFlg
                        // in the model is the only state change, and the dialog appears only while
                        // the graph window is visible.
                        cRM645HCModel.b_MeasureLogInitFlg = true;
                        label1.property_Content = "計測ログ初期化";
                        if (cWindowGraph.Visibility == Visibility.Visible)
                        {
                            MessageBox_Show("計測ログを初期化しました。", MessageBoxButton.OK
                               , MessageBoxImage.Exclamation);
                        }
                    }
                    else
                    {
                        label1.property_Content = "計測ログ初期化「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 163 && b_Msg[7] == 81)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_DG)))
                    {
                        b_ResultFlg = true;
                        st_READPACKET_DG wReadPacket = (st_READPACKET_DG)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)bP, typeof(st_READPACKET_DG));
                        SetDgLog(wReadPacket);
                        label1.property_Content = "微地絡ログ呼び出し";
                    }
                    else
                    {
                        label1.property_Content = "微地絡ログ呼び出し「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 163 && b_Msg[7] == 86)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_INIT)))
                    {
                        // Same pattern as the measurement-log clear, but for type 0xA3, using
                        // b_DgLogInitFlg.
                        b_ResultFlg = true;
                        cRM645HCModel.b_DgLogInitFlg = true;
                        label1.property_Content = "微地絡ログ初期化";
                        if (cWindowGraph.Visibility == Visibility.Visible)
                        {
                            MessageBox_Show("微地絡ログを初期化しました。", MessageBoxButton.OK
                               , MessageBoxImage.Exclamation);
                        }
                    }
                    else
                    {
                        label1.property_Content = "微地絡ログ初期化「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 164 && b_Msg[7] == 81)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_SET)))
                    {
                        // Answers Send_ValueCall (0xA4/0x11). SetParam copies the device's current
                        // settings into the model.
                        b_ResultFlg = true;
                        st_READPACKET_SET wReadPacket = (st_READPACKET_SET)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)bP, typeof(st_READPACKET_SET));
                        SetParam(wReadPacket);
                        label1.property_Content = "設定値呼び出し";
                    }
                    else
                    {
                        label1.property_Content = "設定値呼び出し「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 164 && b_Msg[7] == 82)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_SET)))
                    {
                        // The change response reuses st_READPACKET_SET and SetParam, so the model
                        // takes the values the device echoes back. The completion dialog shows
                        // only when u8_Window is 5 and the settings window's tab at index 1 is
                        // selected.
                        b_ResultFlg = true;
                        st_READPACKET_SET wReadPacket = (st_READPACKET_SET)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)bP, typeof(st_READPACKET_SET));
                        SetParam(wReadPacket);
                        if (cRM645HCModel.u8_Window == 5 && cWindowSet.tabControl.SelectedIndex == 1)
                        {
                            MessageBox_Show("設定完了しました。", MessageBoxButton.OK
                               , MessageBoxImage.Asterisk);
                        }
                        label1.property_Content = "設定値変更応答";
                    }
                    else
                    {
                        label1.property_Content = "設定値変更「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 164 && b_Msg[7] == 86)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_INIT)))
                    {
                        // This branch and the time, device-log and 0xE1 branches only check the
                        // size and update the label. They copy nothing into the model, though a
                        // match still counts as a success for the tail.
                        b_ResultFlg = true;
                        label1.property_Content = "設定値初期化";
                    }
                    else
                    {
                        label1.property_Content = "設定値初期化「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 166 && b_Msg[7] == 82)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_CALCULATION_CALL)))
                    {
                        // Type 0xA6 is accepted with sub-code 82 (0x52) here, not 81. The parsed
                        // frame goes to SetCal.
                        b_ResultFlg = true;
                        st_READPACKET_CALCULATION_CALL wReadPacket = (st_READPACKET_CALCULATION_CALL)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)bP, typeof(st_READPACKET_CALCULATION_CALL));
                        SetCal(wReadPacket);
                        label1.property_Content = "補正係数演算データ（相回転判別）";
                    }
                    else
                    {
                        label1.property_Content = "相回転自動判別（相回転判別）「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 167 && b_Msg[7] == 81)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_TIME)))
                    {
                        b_ResultFlg = true;
                        label1.property_Content = "時刻呼び出し";
                    }
                    else
                    {
                        label1.property_Content = "時刻呼び出し「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 167 && b_Msg[7] == 82)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_TIME)))
                    {
                        b_ResultFlg = true;
                        label1.property_Content = "時刻設定";
                    }
                    else
                    {
                        label1.property_Content = "時刻設定「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 168 && b_Msg[7] == 81)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_DEVICE)))
                    {
                        b_ResultFlg = true;
                        label1.property_Content = "装置ログ呼び出し";
                    }
                    else
                    {
                        label1.property_Content = "装置ログ呼び出し「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 168 && b_Msg[7] == 86)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_INIT)))
                    {
                        b_ResultFlg = true;
                        label1.property_Content = "装置ログ初期化";
                    }
                    else
                    {
                        label1.property_Content = "装置ログ初期化「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 225 && b_Msg[7] == 81)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_DG_DETAIL)))
                    {
                        b_ResultFlg = true;
                        label1.property_Content = "地絡検出内部情報取得";
                    }
                    else
                    {
                        label1.property_Content = "地絡検出内部情報取得「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 168 && b_Msg[7] == 97)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_VERSION)))
                    {
                        // Answers Send_VersionCall (0xA8/0x21). The reply sub-code 0x61 is the
                        // request's 0x21 plus 0x40, the same offset as 0x11 to 0x51 elsewhere.
                        b_ResultFlg = true;
                        st_READPACKET_VERSION wReadPacket = (st_READPACKET_VERSION)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)bP, typeof(st_READPACKET_VERSION));
                        SetVersion(wReadPacket);
                        label1.property_Content = "ファームＶｅｒ";
                    }
                    else
                    {
                        label1.property_Content = "ファームＶｅｒ「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 168 && b_Msg[7] == 113)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_TEST_NOTICE)))
                    {
                        b_ResultFlg = true;
                        st_READPACKET_TEST_NOTICE wReadPacket = (st_READPACKET_TEST_NOTICE)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)bP, typeof(st_READPACKET_TEST_NOTICE));
                        // SetTestNotice only shows a dialog and writes nothing to the model.
                        SetTestNotice(wReadPacket);
                        label1.property_Content = "テスト通知送信";
                    }
                    else
                    {
                        label1.property_Content = "テスト通知送信「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 209 && b_Msg[7] == 81)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_PACKET_THRESHOLD)))
                    {
                        b_ResultFlg = true;
                        // Answers Send_ThresholdCall (0xD1/0x11). SetThreshold stores the four
                        // thresholds, each scaled by 1000.
                        st_PACKET_THRESHOLD wPacketThreshold = (st_PACKET_THRESHOLD)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)bP, typeof(st_PACKET_THRESHOLD));
                        SetThreshold(wPacketThreshold);
                        label1.property_Content = "絶縁低下閾値呼出";
                    }
                    else
                    {
                        label1.property_Content = "絶縁低下閾値呼出「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 255)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_INIT)))
                    {
                        // Any frame whose byte 6 is 255 lands here whatever byte 7 holds. Byte 7
                        // is shown as two hex digits; for example, 0x0A gives "デバッグ：0A".
                        b_ResultFlg = true;
                        string str = b_Msg[7].ToString("X2");
                        label1.property_Content = "デバッグ：" + str;
                    }
                    else
                    {
                        label1.property_Content = "デバッグ「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 169 && b_Msg[7] == 81)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_INIT)))
                    {
                        b_ResultFlg = true;
                        label1.property_Content = "LTEモジュール設定モード移行";
                    }
                    else
                    {
                        label1.property_Content = "LTEモジュール設定モード移行「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 169 && b_Msg[7] == 82)
                {
                    // The AT command reply is the one branch without a size check, so any frame of
                    // 16 bytes or more with these type bytes counts as a success.
                    b_ResultFlg = true;
                    label1.property_Content = "ATコマンド送信";
                    // The payload skips the 8 header bytes plus 2 more at the front and drops 2 at
                    // the end, giving iStatus − 12 bytes. Example: iStatus 20 copies b_Msg[10..17]
                    // into 8 bytes. The 16-byte floor checked above keeps the length at 4 or more,
                    // never negative.
                    Byte[] data = new Byte[iStatus - 8 - 4];
                    for (int i = 8 + 2; i < iStatus - 2; i++)
                    {
                        data[i - (8 + 2)] = b_Msg[i];
                    }
                    // Decodes the copied payload as Shift_JIS text.
                    Encoding enc = Encoding.GetEncoding("sjis");
                    string str = enc.GetString(data);
                }
                else if (b_Msg[6] == 169 && b_Msg[7] == 83)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_INIT)))
                    {
                        b_ResultFlg = true;
                        label1.property_Content = "通常モード移行";
                    }
                    else
                    {
                        label1.property_Content = "通常モード移行「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 193 && (b_Msg[7] == 81 || b_Msg[7] == 82 || b_Msg[7] == 83))
                {
                    // Sub-codes 81, 82 and 83 (0x51–0x53) of type 0xC1 are handled alike: each is
                    // decoded as st_READPACKET_MAKER and passed to SetMaker.
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_MAKER)))
                    {
                        b_ResultFlg = true;
                        st_READPACKET_MAKER wReadPacket = (st_READPACKET_MAKER)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)bP, typeof(st_READPACKET_MAKER));
                        SetMaker(wReadPacket);
                        label1.property_Content = "通常モード移行";
                    }
                    else
                    {
                        label1.property_Content = "通常モード移行「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 226 && b_Msg[7] == 81)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_UNIT_KANSI)))
                    {
                        // Answers a wireless-unit status read (0xE2/0x51). SetUnitStatus stores
                        // the raw codes and a text for the main status.
                        b_ResultFlg = true;
                        label1.property_Content = "無線通信ユニット状態監視";
                        st_READPACKET_UNIT_KANSI wReadPacket = (st_READPACKET_UNIT_KANSI)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)bP, typeof(st_READPACKET_UNIT_KANSI));
                        SetUnitStatus(wReadPacket);
                    }
                    else
                    {
                        label1.property_Content = "無線通信ユニット状態監視「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 227 && b_Msg[7] == 81)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_UNIT_VERSION)))
                    {
                        // The reply to Send_SoftwareVersionCall (0xE3/0x11) is always decoded and
                        // stored. It counts as a success only while b_Sequence is set on window 7
                        // page 1. Otherwise the failure path runs, and on window 7 pages 1–2 that
                        // path resets at once.
                        if (cRM645HCModel.b_Sequence == true && cRM645HCModel.u8_Window == 7 && cRM645HCModel.u8_Page == 1)
                        {
                            b_ResultFlg = true;
                        }
                        label1.property_Content = "無線通信ユニットVer情報呼び出し";
                        st_READPACKET_UNIT_VERSION wReadPacket = (st_READPACKET_UNIT_VERSION)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)bP, typeof(st_READPACKET_UNIT_VERSION));
                        SetUnitVersion(wReadPacket);
                    }
                    else
                    {
                        label1.property_Content = "無線通信ユニットVer情報呼び出し「フレーム長エラー」";
                    }
                }
                else if (b_Msg[6] == 228 && b_Msg[7] == 81)
                {
                    if (iStatus == System.Runtime.InteropServices.Marshal.SizeOf(typeof(st_READPACKET_UNIT_UPDATE)))
                    {
                        // Same rule as the version reply, for Send_SoftwareUpdate (0xE4/0x11) and
                        // page 2. The update result text is stored even when the frame is counted
                        // as a failure.
                        if (cRM645HCModel.b_Sequence == true && cRM645HCModel.u8_Window == 7 && cRM645HCModel.u8_Page == 2)
                        {
                            b_ResultFlg = true;
                        }
                        label1.property_Content = "無線通信ユニットSW「更新」";
                        st_READPACKET_UNIT_UPDATE wReadPacket = (st_READPACKET_UNIT_UPDATE)System.Runtime.InteropServices.Marshal.PtrToStructure((IntPtr)bP, typeof(st_READPACKET_UNIT_UPDATE));
                        SetUnitUpdate(wReadPacket);
                    }
                    else
                    {
                        label1.property_Content = "無線通信ユニットSW「更新」「フレーム長エラー」";
                    }
                }
                else
                {
                    // An unknown pair shows both bytes in hex; for example, 0x12 and 0x34 show
                    // "「12 34」". The sequence is reset immediately. Because the flag stays false,
                    // the failure tail below also runs: it increments i_TimeOutCount and may run
                    // the same three reset calls a second time.
                    string c = b_Msg[6].ToString("X2");
                    string d = b_Msg[7].ToString("X2");
                    label1.property_Content = "データ種別該当なし「" + c + " " + d + "」";
                    Init_Sequence();
                    ucl_SerialComm.method_ClearReceiveData();
                    Show_InitWindow();
                }
                if (b_ResultFlg == true)
                {
                    // Zeroing here means only consecutive failures count toward the three-failure
                    // reset in the other branch.
                    i_TimeOutCount = 0;
                    // Bytes 8–15 are read only after a success, and the 16-byte length check
                    // guarantees they are present. Each pair of bytes goes through Converter_Short
                    // to form one state word.
                    cRM645HCModel.u16_DeviceState1 = Converter_Short(b_Msg[8], b_Msg[9]);
                    cRM645HCModel.u16_DeviceState2 = Converter_Short(b_Msg[10], b_Msg[11]);
                    cRM645HCModel.u16_DeviceState3 = Converter_Short(b_Msg[12], b_Msg[13]);
                    cRM645HCModel.u16_DeviceState4 = Converter_Short(b_Msg[14], b_Msg[15]);
                    //監視データ判断処理
                    if ((cRM645HCModel.u16_DeviceState1 & 32) == 32 ||
                        (cRM645HCModel.u16_DeviceState1 & 48) == 48)
                    {
                        // If bit 0x20 of the first state word is set, the state is 特別警戒 whether or
                        // not 0x10 is also set. If only 0x10 is set, it is 警戒, and anything else
                        // is 健全. Examples: 0x0030 and 0x0020 give 特別警戒, 0x0010 gives 警戒, and
                        // 0x0040 gives 健全.
                        cRM645HCModel.str_AlarmState = "特別警戒";
                    }
                    else if ((cRM645HCModel.u16_DeviceState1 & 16) == 16)
                    {
                        cRM645HCModel.str_AlarmState = "警戒";
                    }
                    else
                    {
                        cRM645HCModel.str_AlarmState = "健全";
                    }

                    // While b_Sequence is set, u8_Sequence advances by one per accepted reply. A
                    // failed reply leaves it unchanged.
                    if (cRM645HCModel.b_Sequence == true)
                    {
                        cRM645HCModel.u8_Sequence++;
                    }
                    // The send-in-progress flag is cleared only on this success path. The failure
                    // path does not touch it here.
                    cRM645HCModel.b_SendNowFlg = false;
                }
                else
                {
                    // A failure can reset in three ways, checked in order: the serial connection
                    // is down, the screen is window 7 page 1 or 2 (no retries there), or this is
                    // the third consecutive failure. Example: two failures leave the counter at 2
                    // with no reset, and the third makes it 3, resets and zeroes it.
                    i_TimeOutCount++;
                    if (ucl_SerialComm.property_ConnectState == false)
                    {
                        // Each reset runs the same steps in the same order: restart the sequence,
                        // drop buffered received data, show the initial window, then zero the
                        // counter.
                        Init_Sequence();
                        ucl_SerialComm.method_ClearReceiveData();
                        Show_InitWindow();
                        i_TimeOutCount = 0;
                    }
                    else if ((cRM645HCModel.u8_Window == 7 && cRM645HCModel.u8_Page == 1) ||
                            (cRM645HCModel.u8_Window == 7 && cRM645HCModel.u8_Page == 2))
                    {
                        Init_Sequence();
                        ucl_SerialComm.method_ClearReceiveData();
                        Show_InitWindow();
                        i_TimeOutCount = 0;
                    }
                    else if (i_TimeOutCount > 2)
                    {
                        Init_Sequence();
                        ucl_SerialComm.method_ClearReceiveData();
                        Show_InitWindow();
                        i_TimeOutCount = 0;
                    }
                }
            }
        }

        #region 監視
        /// <summary>
        /// Converts every measured field of a monitoring frame. Only the IoL and VoL results are
        /// written to the model here, together with a formatted timestamp.
        /// </summary>
        private void SetKansiData(st_READPACKET_KANSI st_ReadPacket_kansi)
        {
            SetFloat(st_ReadPacket_kansi.u8_Acc_Iu);
            SetFloat(st_ReadPacket_kansi.u8_Acc_Iv);
            SetFloat(st_ReadPacket_kansi.u8_Acc_Iw);
            SetFloat_Threshold(st_ReadPacket_kansi.u8_Acc_Io);
            SetFloat(st_ReadPacket_kansi.u8_Acc_Iom);
            SetFloat(st_ReadPacket_kansi.u8_Acc_Vo);
            SetFloat(st_ReadPacket_kansi.u8_Acc_Gnd);
            SetFloat(st_ReadPacket_kansi.u8_Acc_Phase);
            SetFloat(st_ReadPacket_kansi.u8_IuL);
            SetFloat(st_ReadPacket_kansi.u8_IuP);
            SetFloat(st_ReadPacket_kansi.u8_IvL);
            SetFloat(st_ReadPacket_kansi.u8_IvP);
            SetFloat(st_ReadPacket_kansi.u8_IwL);
            SetFloat(st_ReadPacket_kansi.u8_IwP);
            // IoL goes through SetFloat_Threshold, so it is scaled by 1000. Example: a decoded
            // 0.0125 becomes 12.5 and is shown as "12.50 mA".
            float fAns = SetFloat_Threshold(st_ReadPacket_kansi.u8_IoL);
            SetFloat(st_ReadPacket_kansi.u8_IoP);
            // VoL goes through SetFloat without the ×1000 scaling and is shown below with one
            // decimal and " V".
            float fVo = SetFloat(st_ReadPacket_kansi.u8_VoL);
            SetFloat(st_ReadPacket_kansi.u8_VoP);
            SetFloat_Threshold(st_ReadPacket_kansi.u8_3CTL);
            SetFloat(st_ReadPacket_kansi.u8_3CTP);
            SetFloat_Threshold(st_ReadPacket_kansi.u8_IoCanL);
            SetFloat(st_ReadPacket_kansi.u8_IoCanP);
            SetFloat_Threshold(st_ReadPacket_kansi.u8_ZanIoL);
            SetFloat(st_ReadPacket_kansi.u8_ZanIoP);
            SetFloat(st_ReadPacket_kansi.u8_ZanVoL);
            SetFloat(st_ReadPacket_kansi.u8_ZanVoP);
            SetFloat(st_ReadPacket_kansi.u8_Phase);
            cRM645HCModel.f_IoL = fAns;
            cRM645HCModel.f_VoL = fVo;
            cRM645HCModel.str_IoL = fAns.ToString("F2") + " mA";
            cRM645HCModel.str_VoL = fVo.ToString("F1") + " V";
            // Each date and time byte is padded to two digits; for example, month 3 becomes "03".
            // "20" is prefixed to the year byte. Date and time are split across two lines by
            // "\r\n" and two spaces of indent.
            cRM645HCModel.str_Time = "20" + st_ReadPacket_kansi.u8_Year.ToString("D2") + "年" + st_ReadPacket_kansi.u8_Month.ToString("D2") + "月" + st_ReadPacket_kansi.u8_Day.ToString("D2") + "日\r\n  "
                                    + st_ReadPacket_kansi.u8_Hour.ToString("D2") + "時" + st_ReadPacket_kansi.u8_Minute.ToString("D2") + "分" + st_ReadPacket_kansi.u8_Second.ToString("D2") + "秒";
        }

        #region 無線通信ユニット
        /// <summary>
        /// Stores the unit's raw main and sub status codes and maps the main code to a display
        /// text.
        /// </summary>
        private void SetUnitStatus(st_READPACKET_UNIT_KANSI st_ReadPacket_Unit_kansi)
        {
            string str = "";
            cRM645HCModel.u8_Unit_Main_Status = st_ReadPacket_Unit_kansi.u8_MainStatus;
            cRM645HCModel.u8_Unit_Sub_Status = st_ReadPacket_Unit_kansi.u8_SubStatus;
            // Example: main status 0x0D gives "SMS 送信" and 0x16 gives "SVR 送信".
            switch (st_ReadPacket_Unit_kansi.u8_MainStatus)
            {
                case 0x00:
                    str = "モジュール初期化";
                    break;
                case 0x01:
                    str = "圏外監視";
                    break;
                case 0x02:
                    str = "ソフトウェア更新";
                    break;
                case 0x0B:
                    str = "SMS 待機";
                    break;
                case 0x0C:
                    str = "SMS 設定";
                    break;
                case 0x0D:
                    str = "SMS 送信";
                    break;
                case 0x0E:
                    str = "SMS 受信";
                    break;
                case 0x15:
                    str = "SVR 待機";
                    break;
                case 0x16:
                    str = "SVR 送信";
                    break;
                case 0x17:
                    str = "SVR 受信";
                    break;
                // Codes 0x0F–0x14, and any code not listed, leave str empty, so
                // str_Unit_Main_Status is cleared rather than keeping its old text.
                case 0x0F:
                    // 予備
                    break;
                case 0x10:
                    // 予備
                    break;
                case 0x11:
                    // 予備
                    break;
                case 0x12:
                    // 予備
                    break;
                case 0x13:
                    // 予備
                    break;
                case 0x14:
                    // 予備
                    break;
            }
            cRM645HCModel.str_Unit_Main_Status = str;
        }
        #endregion
        #endregion

        #region 機器情報
        /// <summary>
        /// Fills str_Version from the version bytes of reply 0xA8/0x61.
        /// </summary>
        private void SetVersion(st_READPACKET_VERSION st_ReadPacket_Version)
        {
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // The whole byte array is decoded. Any trailing zero bytes become U+0000 characters in
            // the string instead of ending it.
            cRM645HCModel.str_Version = enc.GetString(st_ReadPacket_Version.u8_Ver);
        }

        #region 無線通信ユニット
        private void SetUnitVersion(st_READPACKET_UNIT_VERSION st_ReadPacket_Unit_Version)
        {
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            // Decodes the wireless unit's version bytes the same way as SetVersion, including any
            // trailing zeros.
            cRM645HCModel.str_Unit_Version = enc.GetString(st_ReadPacket_Unit_Version.u8_Unit_Ver);
        }
        private void SetUnitUpdate(st_READPACKET_UNIT_UPDATE st_ReadPacket_Unit_Update)
        {
            string str;
            // Only byte 1 of u8_Result is checked. Values 1, 2 and 3 map to "not needed",
            // "succeeded" and "failed", and any other value stores an empty string.
            if (st_ReadPacket_Unit_Update.u8_Result[1] == 0x01)
            {
                str = "ソフトウェア更新不要";
            }
            else if (st_ReadPacket_Unit_Update.u8_Result[1] == 0x02)
            {
                str = "ソフトウェア更新成功";
            }
            else if (st_ReadPacket_Unit_Update.u8_Result[1] == 0x03)
            {
                str = "ソフトウェア更新失敗";
            }
            else
            {
                str = "";
            }
            cRM645HCModel.str_Unit_Update = str;
        }
        #endregion
        #endregion

        #region 通知先
        private void SetTestNotice(st_READPACKET_TEST_NOTICE st_ReadPacket_Test_Notice)
        {
            // u8_Test[0] selects the target kind (1 for phone numbers ①–③, 2 for connection
            // destinations ①–②), and u8_Test[1] is the zero-based index. Any other pair shows no
            // dialog.
            if (st_ReadPacket_Test_Notice.u8_Test[0] == 0x01)
            {
                if (st_ReadPacket_Test_Notice.u8_Test[1] == 0x00)
                {
                    MessageBox_Show("電話番号①にテスト送信完了。", MessageBoxButton.OK
                         , MessageBoxImage.Asterisk);
                }
                else if (st_ReadPacket_Test_Notice.u8_Test[1] == 0x01)
                {
                    MessageBox_Show("電話番号②にテスト送信完了。", MessageBoxButton.OK
                         , MessageBoxImage.Asterisk);
                }
                else if (st_ReadPacket_Test_Notice.u8_Test[1] == 0x02)
                {
                    MessageBox_Show("電話番号③にテスト送信完了。", MessageBoxButton.OK
                         , MessageBoxImage.Asterisk);
                }
            }
            else if (st_ReadPacket_Test_Notice.u8_Test[0] == 0x02)
            {
                if (st_ReadPacket_Test_Notice.u8_Test[1] == 0x00)
                {
                    MessageBox_Show("接続先①にテスト送信完了。", MessageBoxButton.OK
                         , MessageBoxImage.Asterisk);
                }
                else if (st_ReadPacket_Test_Notice.u8_Test[1] == 0x01)
                {
                    MessageBox_Show("接続先②にテスト送信完了。", MessageBoxButton.OK
                         , MessageBoxImage.Asterisk);
                }
            }
        }
        #endregion

        #region 絶縁低下閾値
        private void SetThreshold(st_PACKET_THRESHOLD st_Packet_Threshold)
        {
            // All four thresholds pass through SetFloat_Threshold, so the model holds the device
            // values multiplied by 1000.
            cRM645HCModel.f_Threshold_Alarm_Sensor_Yes = SetFloat_Threshold(st_Packet_Threshold.u8_Threshold_Alarm_Sensor_Yes);
            cRM645HCModel.f_Threshold_Special_Sensor_Yes = SetFloat_Threshold(st_Packet_Threshold.u8_Threshold_Special_Sensor_Yes);
            cRM645HCModel.f_Threshold_Alarm_Sensor_No = SetFloat_Threshold(st_Packet_Threshold.u8_Threshold_Alarm_Sensor_No);
            cRM645HCModel.f_Threshold_Special_Sensor_No = SetFloat_Threshold(st_Packet_Threshold.u8_Threshold_Special_Sensor_No);
        }
        #endregion

        #region データ処理
        private float SetFloat_Threshold(byte[] u8_State)
        {
            // The four bytes are combined most-significant first into an int. GetBytes and
            // ToSingle both use the host's byte order, so the float gets exactly that bit pattern
            // on any host. Example: 3F 80 00 00 gives 1.0f, returned as 1000. BF 80 00 00 gives a
            // negative int but still the bit pattern of −1.0f, returned as −1000.
            return (System.BitConverter.ToSingle(System.BitConverter.GetBytes(u8_State[0] << 24 |
                                                                              u8_State[1] << 16 |
                                                                              u8_State[2] << 8 |
                                                                              u8_State[3]), 0)) * 1000;
        }

        private int CheckBuffer(byte ucHigh1, byte ucLow1, byte ucHigh2, byte ucLow2)
        {
            byte ucMax = ucHigh1;
            int iMid = ucLow1;
            int iMin = ucHigh2;
            int iSeizou = ucLow2;
            // Combines the four bytes most-significant first. Example: 01 02 03 04 gives 16909060.
            // A first byte of 128 or more pushes the sum past int.MaxValue, and in C#'s default
            // unchecked context it wraps to the negative int with the same bit pattern.
            return (ucMax * 256 * 256 * 256 + iMid * 256 * 256 + iMin * 256 + iSeizou);
        }
        #endregion
        #endregion

        #region 送受信部
        #region 監視（リアルタイム）
        /// <summary>
        /// Requests a monitoring frame. The reply (0xA1/0x51) is decoded by SetKansiData.
        /// </summary>
        public bool Send_Watch()
        {
            // Every request uses the same 10-byte layout: three zeros, then 0x0A (equal to the
            // frame's own 10 bytes), then 0x00 0x01, then the type and sub-code, then two 0xFF
            // bytes.
            byte[] u8_SendData = new byte[10];
            u8_SendData[0] = u8_SendData[1] = u8_SendData[2] = 0x00;
            u8_SendData[3] = 0x0a;
            u8_SendData[4] = 0x00;
            u8_SendData[5] = 0x01;
            u8_SendData[6] = 0xa1;
            u8_SendData[7] = 0x11;
            u8_SendData[8] = u8_SendData[9] = 0xff;
            // The timeout count is set before sending so it applies to this request's reply. Each
            // request sets its own value.
            ucl_SerialComm.property_TimeOutCount = 2000;
            return agentSendData(u8_SendData);
        }
        #endregion
        #region 通信系
        /// <summary>
        /// Requests the insulation thresholds. The reply's byte 6 echoes 0xD1, and its sub-code is
        /// 0x51.
        /// </summary>
        public bool Send_ThresholdCall()
        {
            byte[] u8_SendData = new byte[10];
            u8_SendData[0] = u8_SendData[1] = u8_SendData[2] = 0x00;
            u8_SendData[3] = 0x0a;
            u8_SendData[4] = 0x00;
            u8_SendData[5] = 0x01;
            u8_SendData[6] = 0xd1;
            u8_SendData[7] = 0x11;
            u8_SendData[8] = u8_SendData[9] = 0xff;
            ucl_SerialComm.property_TimeOutCount = 2000;
            return agentSendData(u8_SendData);
        }
        #endregion

        #region 監視装置情報
        /// <summary>
        /// Requests the firmware version with sub-code 0x21. The receive handler expects 0xA8/0x61
        /// in reply.
        /// </summary>
        public bool Send_VersionCall()
        {
            byte[] u8_SendData = new byte[10];
            u8_SendData[0] = u8_SendData[1] = u8_SendData[2] = 0x00;
            u8_SendData[3] = 0x0a;
            u8_SendData[4] = 0x00;
            u8_SendData[5] = 0x01;
            u8_SendData[6] = 0xa8;
            u8_SendData[7] = 0x21;
            u8_SendData[8] = u8_SendData[9] = 0xff;
            ucl_SerialComm.property_TimeOutCount = 2000;
            return agentSendData(u8_SendData);
        }
        #region 無線通信ユニット
        public bool Send_SoftwareVersionCall()
        {
            byte[] u8_SendData = new byte[10];
            u8_SendData[0] = u8_SendData[1] = u8_SendData[2] = 0x00;
            u8_SendData[3] = 0x0a;
            u8_SendData[4] = 0x00;
            u8_SendData[5] = 0x01;
            u8_SendData[6] = 0xe3;
            u8_SendData[7] = 0x11;
            u8_SendData[8] = u8_SendData[9] = 0xff;
            // The version request to the wireless unit uses 30000, fifteen times the 2000 of the
            // plain reads.
            ucl_SerialComm.property_TimeOutCount = 30000;
            return agentSendData(u8_SendData);
        }
        public bool Send_SoftwareUpdate()
        {
            byte[] u8_SendData = new byte[10];
            u8_SendData[0] = u8_SendData[1] = u8_SendData[2] = 0x00;
            u8_SendData[3] = 0x0a;
            u8_SendData[4] = 0x00;
            u8_SendData[5] = 0x01;
            u8_SendData[6] = 0xe4;
            u8_SendData[7] = 0x11;
            u8_SendData[8] = u8_SendData[9] = 0xff;
            // The update request uses 1800000, 900 times the plain reads' value, the largest of
            // all the requests.
            ucl_SerialComm.property_TimeOutCount = 1800000;
            return agentSendData(u8_SendData);
        }
        #endregion
        #endregion

        #region 初期設定
        /// <summary>
        /// Requests the current settings. The reply 0xA4/0x51 goes through SetParam into the model.
        /// </summary>
        public bool Send_ValueCall()
        {
            byte[] u8_SendData = new byte[10];
            u8_SendData[0] = u8_SendData[1] = u8_SendData[2] = 0x00;
            u8_SendData[3] = 0x0a;
            u8_SendData[4] = 0x00;
            u8_SendData[5] = 0x01;
            u8_SendData[6] = 0xa4;
            u8_SendData[7] = 0x11;
            u8_SendData[8] = u8_SendData[9] = 0xff;
            ucl_SerialComm.property_TimeOutCount = 2000;
            return agentSendData(u8_SendData);
        }
        #endregion
        #endregion
    }
}
