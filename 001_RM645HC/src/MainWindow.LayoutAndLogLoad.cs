/*
 * Builds the main window's layout and hooks the serial-port control's events to handlers in this
 * class. It also defines byte-packed packet structs and string row classes used for list display.
 * The central path loads a measure-log CSV: each data row becomes a display row in
 * classListData_Measure and a rebuilt binary record. SetMeasureDataLoad files that record into a
 * per-day array of minute slots in cRM645HCModel.Observale_DayData. After every row is read,
 * SetMeasureDayData reduces each day to one point in Observale_GraphData. The remaining helpers
 * turn two-byte values into display strings, test file locks and dates, and handle window shutdown
 * and message boxes.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Management;
using System.IO;
using System.Reflection;
using Ionic.Zip;
using RM645HC.Model;




namespace RM645HC
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>

    public partial class MainWindow : Window
    {
        

        #region Constants
        /// <summary>
        /// Constants of this class.
        /// </summary>
        static class Constants
        {
            /// <summary>Max Buffer Size. Default 5MB</summary>
            public const int
            u32_MaxBuffer = 5000000;
        }
        #endregion Constants

        #region st_PACKET_DEVICE_LOG
        /// <summary>デバイスログ</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct st_PACKET_DEVICE_LOG
        {
            /// <summary>年</summary>
            public byte u8_Year;
            /// <summary>月</summary>
            public byte u8_Month;
            /// <summary>日</summary>
            public byte u8_Day;
            /// <summary>時</summary>
            public byte u8_Hour;
            /// <summary>分</summary>
            public byte u8_Minute;
            /// <summary>秒</summary>
            public byte u8_Second;
            /// <summary>ミリ秒</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_mSecond;
            /// <summary>ログ種別</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Log;
            /// <summary>固定</summary>
            public byte u8_Fixed;
            /// <summary>チェックサム</summary>
            public byte u8_CheckSum;
            /// <summary>予備1</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Yobi1;
            /// <summary>予備2</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Yobi2;
        }
        #endregion

        /// <summary>
        /// One measure-log row for list display, held entirely as text as read from the CSV. The
        /// only number is iColor, which LoadMeasureLog sets to 0 or 1 from the DG count.
        /// </summary>
        public class ClassListData_Measure
        {
            public string strNumber { get; set; }
            public string strDayTime { get; set; }
            public string strState { get; set; }
            public string strDataCT1 { get; set; }
            public string strDataCT2 { get; set; }
            public string strDataCT3 { get; set; }
            public string strDataCT4 { get; set; }
            public string strDataCT5 { get; set; }
            public string strDataCT6 { get; set; }
            public string strDataIo1 { get; set; }
            public string strDataIo2 { get; set; }
            public string strDataVo1 { get; set; }
            public string strDataVo2 { get; set; }
            public string strData3CT1 { get; set; }
            public string strData3CT2 { get; set; }
            public string[] strDataLoadCT { get; set; }
            public string[] strDataCancel { get; set; }
            public string strPhaseIoVo { get; set; }
            public string strFFTNum { get; set; }
            public string strDgCount { get; set; }
            public string strDgThreshold { get; set; }
            public string strIoMax { get; set; }
            public string strSelf { get; set; }
            public string strIoDirection { get; set; }
            public int iColor { get; set; }

            /// <summary>
            /// The constructor allocates both array properties so callers can write by index
            /// straight away.
            /// </summary>
            public ClassListData_Measure()
            {
                // Two load-CT columns (CSV fields 15 and 16) and four cancel columns (fields 17 to
                // 20) are written into these arrays by index. Without this allocation those writes
                // would throw on null.
                this.strDataLoadCT = new string[2];
                this.strDataCancel = new string[4];
            }
        }

        #region st_PACKET_DG_LOG
        /// <summary>DGログ</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct st_PACKET_DG_LOG
        {
            /// <summary>年</summary>
            public byte u8_Year;
            /// <summary>月</summary>
            public byte u8_Month;
            /// <summary>日</summary>
            public byte u8_Day;
            /// <summary>時</summary>
            public byte u8_Hour;
            /// <summary>分</summary>
            public byte u8_Minute;
            /// <summary>秒</summary>
            public byte u8_Second;
            /// <summary>ミリ秒</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (2))]
            public byte[] u8_mSecond;
            /// <summary>残留地絡電流ベクトル Io</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (2))]
            public byte[] u8_Io;
            /// <summary>残留地絡電圧ベクトル Vo</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (2))]
            public byte[] u8_Vo;
            /// <summary>位相角度</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (2))]
            public byte[] u8_Phase;
            /// <summary>固定</summary>
            public byte u8_Fixed;
            /// <summary>チェックサム</summary>
            public byte u8_CheckSum;
        }

        #endregion

        #region st_PACKET_DG_DETAIL_LOG
        /// <summary>DG詳細ログ</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct st_PACKET_DG_DETAIL_LOG
        {
            /// <summary>ループ数</summary>
            public byte u8_Loop;
            /// <summary>検出数</summary>
            public byte u8_Detec;
            /// <summary>ITV捨て</summary>
            public byte u8_Undetec;
            /// <summary>遠近判定</summary>
            public byte u8_Direc;
            /// <summary>DG判定</summary>
            public byte u8_DG_Judge;
            /// <summary>DG判定(非PZGR)</summary>
            public byte u8_DG_Judge2;
            /// <summary>位相差</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (4))]
            public byte[] u8_P;
            /// <summary>デバッグ1</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (4))]
            public byte[] u8_Debug1;
            /// <summary>デバッグ2</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (4))]
            public byte[] u8_Debug2;
            /// <summary>デバッグ3</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (4))]
            public byte[] u8_Debug3;
            /// <summary>デバッグ4</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (4))]
            public byte[] u8_Debug4;

        }
        #endregion

        #region st_PACKET_KANSI
        /// <summary>看視データ</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct st_PACKET_KANSI
        {
            /// <summary>ADC最大値</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_High;
            /// <summary>ADC最小値</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Low;
            /// <summary>ADC機器特性類</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Kiki;
            /// <summary>データ数N</summary>
            public byte u8_DataN;
            /// <summary>SEGMENT制御情報</summary>
            public byte u8_Seigyo;
            /// <summary>デリミタ1</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] u8_Delimiter;

        };
        #endregion

        /// <summary>
        /// Display row of text columns plus an integer colour index.
        /// </summary>
        public class ClassListData_DG
        {
            public string strNumber { get; set; }
            public string strDayTime { get; set; }
            public string strIo { get; set; }
            public string strVo { get; set; }
            public string strDG_Judge_Phase { get; set; }

            public int iColor { get; set; }
        }
 
        /// <summary>
        /// Display row holding a number, a timestamp, a log text and an integer colour index.
        /// </summary>
        public class ClassListData_Device
        {
            public string strNumber { get; set; }
            public string strDayTime { get; set; }
            public string strLog { get; set; }

            public int iColor { get; set; }
        }

        /// <summary>
        /// Display row for a detail log, with every value kept as text.
        /// </summary>
        public class ClassListData_DG_Detail
        {
            public string strNumber { get; set; }
            public string strDayTime { get; set; }
            public string strLoop { get; set; }
            public string strDetec { get; set; }
            public string strUndetec { get; set; }
            public string strDirec { get; set; }
            public string strDG_Judge { get; set; }
            public string strVo_Judge { get; set; }
            public string strIo_Judge { get; set; }
            public string strPulse_Judge { get; set; }
            public string strPhase_Judge { get; set; }
            public string strPhase { get; set; }
            public string strDebug1 { get; set; }
            public string strDebug2 { get; set; }
            public string strDebug3 { get; set; }
            public string strDebug4 { get; set; }
        }

        /// <summary>画面の部品 (built by InitializeComponent)</summary>
        private Grid MainGrid;
        /// <summary>
        /// These controls are created and placed in the grid by InitializeComponent. They are null
        /// until it runs.
        /// </summary>
        private Frame Frame;
        private WpfUcl_Label Label_TOP;
        private Ucl_SerialComm ucl_SerialComm;
        private WpfUcl_Label label1;

        /// <summary>
        /// 画面の構成
        /// </summary>
        public void InitializeComponent()
        {
            this.ContentRendered += Window_ContentRendered;
            this.Closed += Window_Closed;
            this.Closing += Window_Closing;

            MainGrid = new Grid();
            Frame = new System.Windows.Controls.Frame();
            Label_TOP = new WpfUcl_Label();
            ucl_SerialComm = new Ucl_SerialComm();
            label1 = new WpfUcl_Label();

            // The unit's frames are length-prefixed and end FF FF; the largest is the measure log.
            ucl_SerialComm.property_GarretraPacketProtocol = Ucl_SerialComm.GARRETRA_PACKET_PROTOCOL.社内_USB;
            ucl_SerialComm.property_ReadBufferSize = Marshal.SizeOf(typeof(st_READPACKET_MEASURE));
            ucl_SerialComm.event_ReceiveData_Complete += ucl_SerialComm_event_ReceiveData_Complete;
            ucl_SerialComm.event_ReceiveData_TimeOut += ucl_SerialComm_event_ReceiveData_TimeOut;
            ucl_SerialComm.event_ComPortState_Change += ucl_SerialComm_event_ComPortState_Change;
            Label_TOP.SetBinding(WpfUcl_Label.PropertyData, "str_TopText");

            // 上: タイトルと通信ポート / 中: ページ / 下: 状態表示
            MainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
            MainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(56) });
            MainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            MainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            Grid.SetRow(Label_TOP, 0);
            Grid.SetRow(ucl_SerialComm, 1);
            Grid.SetRow(Frame, 2);
            Grid.SetRow(label1, 3);
            ucl_SerialComm.Width = 320;
            ucl_SerialComm.HorizontalAlignment = HorizontalAlignment.Center;

            MainGrid.Children.Add(Frame);
            MainGrid.Children.Add(Label_TOP);
            MainGrid.Children.Add(ucl_SerialComm);
            MainGrid.Children.Add(label1);

            this.Content = MainGrid;
        }

        /// <summary>
        /// 計測ログより、グラフ表示用にデータを取り出す
        /// </summary>
        private bool LoadMeasureLog(string str_Measure_FullPath)
        {
            // Stays false on every path except a complete parse. A title mismatch also returns
            // false, and it shows no message.
            bool b_ret = false;

            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.Filter = "csv ファイル (*.csv)|*.csv|すべてのファイル (*.*)|*.*";
            dialog.FilterIndex = 1;
            dialog.Title = "ログデータを選択してください。";
            dialog.RestoreDirectory = true;
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = true;
            {
                try
                {
                    // The file is read as code page 932. A path that cannot be opened throws here,
                    // and the catch below turns that into a message and a false result.
                    StreamReader cStreamReader = new StreamReader(str_Measure_FullPath, Encoding.GetEncoding(932));//932 : Shift_JIS
                    // ReadLine already removes the line break, so in practice each line splits on
                    // commas only. Fields are not unquoted, so a comma inside a value shifts every
                    // later column.
                    char[] csvLineSplitChars = { ',', '\n' };

                    // The file's first field must match the running assembly's title exactly. This
                    // ties a log to the program that wrote it.
                    string versionInfo = ((AssemblyTitleAttribute)System.Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title.ToString();

                    string[] arrLine_BuffVersion = cStreamReader.ReadLine().Split(csvLineSplitChars);
                    string str_CommentMeasure = cStreamReader.ReadLine();
                    if (versionInfo.CompareTo(arrLine_BuffVersion[0]) == 0)
                    {
                        if (arrLine_BuffVersion[1].CompareTo("計測ログ情報") == 0)
                        {
                            // Both collections are cleared before any data row is read. If a later
                            // row throws, the list keeps the rows added up to that point.
                            classListData_Measure.Clear();
                            cRM645HCModel.Observale_GraphData.Clear();

                            //計測ログリードしたので、計測ログで使用したパラメータを設定する
                            string[] arrLine_Buff = cStreamReader.ReadLine().Split(csvLineSplitChars);
                            if (arrLine_Buff[0] == "警戒") { cRM645HCModel.u8_AlarmSet = 0; } else { cRM645HCModel.u8_AlarmSet = 1; }
                            if (arrLine_Buff[1] == "有") { cRM645HCModel.u8_Sensor = 0; } else { cRM645HCModel.u8_Sensor = 1; }
                            // The pair of flags selects which one of four thresholds receives
                            // field 2. For example, "警戒,無,0.5" gives alarm 0 and sensor 1, so 0.5
                            // goes to f_Threshold_Alarm_Sensor_No. float.Parse uses the current
                            // culture.
                            if (cRM645HCModel.u8_AlarmSet == 0)
                            {
                                if (cRM645HCModel.u8_Sensor == 0)
                                {
                                    cRM645HCModel.f_Threshold_Alarm_Sensor_Yes = float.Parse(arrLine_Buff[2]);
                                }
                                else
                                {
                                    cRM645HCModel.f_Threshold_Alarm_Sensor_No = float.Parse(arrLine_Buff[2]);
                                }
                            }
                            else
                            {
                                if (cRM645HCModel.u8_Sensor == 0)
                                {
                                    cRM645HCModel.f_Threshold_Special_Sensor_Yes = float.Parse(arrLine_Buff[2]);
                                }
                                else
                                {
                                    cRM645HCModel.f_Threshold_Special_Sensor_No = float.Parse(arrLine_Buff[2]);
                                }
                            }

                            string str_CommentMeasure_2 = cStreamReader.ReadLine();

                            // Peek returns -1 at end of stream, so every remaining line is read as
                            // a data row.
                            while (cStreamReader.Peek() >= 0)
                            {
                                //1行ずつ取り出す
                                string[] arrLine = cStreamReader.ReadLine().Split(csvLineSplitChars);
                                // A fresh object is made for each row so that each list entry is
                                // distinct. Reusing one instance would make every entry show the
                                // last row.
                                Buff_ClassList_Mesasure = new ClassListData_Measure();

                                // Each row needs at least 28 fields (indices 0 to 27). A shorter
                                // row throws IndexOutOfRange and ends the whole load through the
                                // catch.
                                Buff_ClassList_Mesasure.strNumber = arrLine[0].ToString();
                                Buff_ClassList_Mesasure.strDayTime = arrLine[1].ToString();
                                Buff_ClassList_Mesasure.strState = arrLine[2].ToString();
                                Buff_ClassList_Mesasure.strDataCT1 = arrLine[3].ToString();
                                Buff_ClassList_Mesasure.strDataCT2 = arrLine[4].ToString();
                                Buff_ClassList_Mesasure.strDataCT3 = arrLine[5].ToString();
                                Buff_ClassList_Mesasure.strDataCT4 = arrLine[6].ToString();
                                Buff_ClassList_Mesasure.strDataCT5 = arrLine[7].ToString();
                                Buff_ClassList_Mesasure.strDataCT6 = arrLine[8].ToString();
                                Buff_ClassList_Mesasure.strDataIo1 = arrLine[9].ToString();
                                Buff_ClassList_Mesasure.strDataIo2 = arrLine[10].ToString();
                                Buff_ClassList_Mesasure.strDataVo1 = arrLine[11].ToString();
                                Buff_ClassList_Mesasure.strDataVo2 = arrLine[12].ToString();
                                Buff_ClassList_Mesasure.strData3CT1 = arrLine[13].ToString();
                                Buff_ClassList_Mesasure.strData3CT2 = arrLine[14].ToString();
                                Buff_ClassList_Mesasure.strDataLoadCT[0] = arrLine[15].ToString();
                                Buff_ClassList_Mesasure.strDataLoadCT[1] = arrLine[16].ToString();
                                Buff_ClassList_Mesasure.strDataCancel[0] = arrLine[17].ToString();
                                Buff_ClassList_Mesasure.strDataCancel[1] = arrLine[18].ToString();
                                Buff_ClassList_Mesasure.strDataCancel[2] = arrLine[19].ToString();
                                Buff_ClassList_Mesasure.strDataCancel[3] = arrLine[20].ToString();
                                Buff_ClassList_Mesasure.strPhaseIoVo = arrLine[21].ToString();
                                // In the file, field 22 is the Io direction and field 23 is the
                                // FFT count. This is a different order from the property
                                // declarations.
                                Buff_ClassList_Mesasure.strIoDirection = arrLine[22].ToString();
                                Buff_ClassList_Mesasure.strFFTNum = arrLine[23].ToString();
                                Buff_ClassList_Mesasure.strDgCount = arrLine[24].ToString();
                                Buff_ClassList_Mesasure.strDgThreshold = arrLine[25].ToString();
                                Buff_ClassList_Mesasure.strIoMax = arrLine[26].ToString();
                                Buff_ClassList_Mesasure.strSelf = arrLine[27].ToString();

                                int iBuff;
                                // The count is written as hex digits (Converter_DGCount_Display). An
                                // unparsable count leaves iBuff at 0, so the row gets colour 0 just
                                // like a zero count. Any count of 1 or more gets colour 1.
                                int.TryParse(Buff_ClassList_Mesasure.strDgCount, System.Globalization.NumberStyles.HexNumber, null, out iBuff);
                                if (iBuff < 1)
                                {
                                    Buff_ClassList_Mesasure.iColor = 0;
                                }
                                else
                                {
                                    Buff_ClassList_Mesasure.iColor = 1;
                                }
                                //リストに計測ログを追加
                                classListData_Measure.Add(Buff_ClassList_Mesasure);

                                //計測ログの文字データを、数値データへ変換する
                                st_PACKET_MEASURE_LOG st_Packet_Measure_Log_Save = new st_PACKET_MEASURE_LOG();
                                // The timestamp is cut at fixed offsets, which fits a "yyyy/MM/dd
                                // HH:mm:ss" layout. Only the last two year digits are kept. The
                                // separator characters are never checked, but a non-digit pair
                                // makes byte.Parse throw.
                                st_Packet_Measure_Log_Save.u8_Year = byte.Parse(Buff_ClassList_Mesasure.strDayTime.Substring(2, 2));
                                st_Packet_Measure_Log_Save.u8_Month = byte.Parse(Buff_ClassList_Mesasure.strDayTime.Substring(5, 2));
                                st_Packet_Measure_Log_Save.u8_Day = byte.Parse(Buff_ClassList_Mesasure.strDayTime.Substring(8, 2));
                                st_Packet_Measure_Log_Save.u8_Hour = byte.Parse(Buff_ClassList_Mesasure.strDayTime.Substring(11, 2));
                                st_Packet_Measure_Log_Save.u8_Minute = byte.Parse(Buff_ClassList_Mesasure.strDayTime.Substring(14, 2));
                                st_Packet_Measure_Log_Save.u8_Second = byte.Parse(Buff_ClassList_Mesasure.strDayTime.Substring(17, 2));
                                // Every array in the record is allocated before use. The byte
                                // copies below write into some of them, and the graph step later
                                // reads ZanIoL, ZanVoL, Phase and NSDG by index.
                                st_Packet_Measure_Log_Save.u8_State = new byte[8];

                                st_Packet_Measure_Log_Save.u8_IuL = new byte[4];
                                st_Packet_Measure_Log_Save.u8_IuP = new byte[4];
                                st_Packet_Measure_Log_Save.u8_IvL = new byte[4];
                                st_Packet_Measure_Log_Save.u8_IvP = new byte[4];
                                st_Packet_Measure_Log_Save.u8_IwL = new byte[4];
                                st_Packet_Measure_Log_Save.u8_IwP = new byte[4];
                                st_Packet_Measure_Log_Save.u8_IoL = new byte[4];
                                st_Packet_Measure_Log_Save.u8_IoP = new byte[4];
                                st_Packet_Measure_Log_Save.u8_VoL = new byte[4];
                                st_Packet_Measure_Log_Save.u8_VoP = new byte[4];
                                st_Packet_Measure_Log_Save.u8_3CTL = new byte[4];
                                st_Packet_Measure_Log_Save.u8_3CTP = new byte[4];
                                st_Packet_Measure_Log_Save.u8_IoCanL = new byte[4];
                                st_Packet_Measure_Log_Save.u8_IoCanP = new byte[4];
                                st_Packet_Measure_Log_Save.u8_ZanIoL = new byte[4];
                                st_Packet_Measure_Log_Save.u8_ZanIoP = new byte[4];
                                st_Packet_Measure_Log_Save.u8_ZanVoL = new byte[4];
                                st_Packet_Measure_Log_Save.u8_ZanVoP = new byte[4];
                                st_Packet_Measure_Log_Save.u8_Phase = new byte[4];
                                st_Packet_Measure_Log_Save.u8_FFT = new byte[2];
                                st_Packet_Measure_Log_Save.u8_NSDG = new byte[2];
                                st_Packet_Measure_Log_Save.u8_tDG = new byte[2];
                                st_Packet_Measure_Log_Save.u8_IoMax = new byte[4];
                                st_Packet_Measure_Log_Save.u8_self = new byte[2];

                                // The record gets zeroed padding and a zero checksum. It is
                                // rebuilt from text, not checked against a received frame.
                                st_Packet_Measure_Log_Save.u8_Blank = new byte[25];
                                st_Packet_Measure_Log_Save.u8_CheckSum = 0;

                                // The first cancel column is divided by 1000 before it is stored.
                                // For example, 1500 becomes 1.5f, with bytes 3F C0 00 00.
                                byte[] bBuff = System.BitConverter.GetBytes(((float.Parse(Buff_ClassList_Mesasure.strDataCancel[0])) / 1000));
                                // The copy reverses BitConverter's byte order. On a little-endian
                                // machine this stores the float most significant byte first.
                                st_Packet_Measure_Log_Save.u8_ZanIoL[0] = bBuff[3];
                                st_Packet_Measure_Log_Save.u8_ZanIoL[1] = bBuff[2];
                                st_Packet_Measure_Log_Save.u8_ZanIoL[2] = bBuff[1];
                                st_Packet_Measure_Log_Save.u8_ZanIoL[3] = bBuff[0];

                                // The third cancel column is stored unscaled, in the same reversed
                                // byte order.
                                byte[] bBuff2 = System.BitConverter.GetBytes(float.Parse(Buff_ClassList_Mesasure.strDataCancel[2]));
                                st_Packet_Measure_Log_Save.u8_ZanVoL[0] = bBuff2[3];
                                st_Packet_Measure_Log_Save.u8_ZanVoL[1] = bBuff2[2];
                                st_Packet_Measure_Log_Save.u8_ZanVoL[2] = bBuff2[1];
                                st_Packet_Measure_Log_Save.u8_ZanVoL[3] = bBuff2[0];

                                // The Io/Vo phase column is stored in the same reversed byte
                                // order.
                                byte[] bBuff3 = System.BitConverter.GetBytes(float.Parse(Buff_ClassList_Mesasure.strPhaseIoVo));
                                st_Packet_Measure_Log_Save.u8_Phase[0] = bBuff3[3];
                                st_Packet_Measure_Log_Save.u8_Phase[1] = bBuff3[2];
                                st_Packet_Measure_Log_Save.u8_Phase[2] = bBuff3[1];
                                st_Packet_Measure_Log_Save.u8_Phase[3] = bBuff3[0];

                                // The DG count is split high byte first, so "12C" gives 1 and 44.
                                // Only the date, time, ZanIoL, ZanVoL, Phase and NSDG are filled;
                                // every other field stays zero.
                                st_Packet_Measure_Log_Save.u8_NSDG[0] = (byte)(iBuff / 256);
                                st_Packet_Measure_Log_Save.u8_NSDG[1] = (byte)(iBuff % 256);

                                // This call files the rebuilt record into its day's minute slot.
                                // It has to run for every row before SetMeasureDayData summarises
                                // the days.
                                SetMeasureDataLoad(st_Packet_Measure_Log_Save);


                            }                         

                            //計測ログから、ｙ軸グラフ用のデータに変換する
                            SetMeasureDayData();

                            // This is reached only after every row, and the day summary, finished
                            // without an exception.
                            b_ret = true;
                        }
                        else
                        {
                            b_ret = false;
                            System.Windows.MessageBox.Show("指定したファイルは計測ログではありません。\r\nもう一度計測ログを指定してください");
                        }
                    }
                }
                catch
                {
                    // Any exception ends the load here, whether from the reader, a missing field,
                    // a parse, or a bad date in SetMeasureDataLoad.
                    System.Windows.MessageBox.Show("計測ログファイル読込に失敗しました。");
                    b_ret = false;
                }
            }

            return b_ret;
        }


        /// <summary>
        /// 計測データログをリストへ登録
        /// </summary>
        private void SetMeasureDataLoad(st_PACKET_MEASURE_LOG st_Packet_Measure_Log_Save)
        {
            // Set to true when an existing day matching the record's year, month and day is found.
            // When false, a new day entry is created.
            bool b_NewDate = false;
            //日付単位のデータ配列
            for (int i = 0; i < cRM645HCModel.Observale_DayData.Count(); i++)
            {
                // Even if this entry is a copy, the slot write below goes through its array
                // reference. The record therefore lands in the array the collection holds.
                cRM645HCModel.st_Packet_Measure_Log_DaySave
                    = cRM645HCModel.Observale_DayData.ElementAt(i);
                if(    (cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Year == st_Packet_Measure_Log_Save.u8_Year)
                    && (cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Month == st_Packet_Measure_Log_Save.u8_Month)
                    && (cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Day == st_Packet_Measure_Log_Save.u8_Day))
                {
                    // The slot index is hour*60 + minute, from 0 to 1439. For example, 13:05 maps
                    // to 785. Seconds are dropped, so a later row in the same minute overwrites
                    // the earlier one. An hour of 24 or more overruns the array and throws.
                    cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[st_Packet_Measure_Log_Save.u8_Hour * 60 + st_Packet_Measure_Log_Save.u8_Minute]
                        = st_Packet_Measure_Log_Save;
                    b_NewDate = true;
                    break;
                }
            }

            //新規にデータを登録する
            if(!b_NewDate)
            {
                cRM645HCModel.st_Packet_Measure_Log_DaySave = new RM645HCModel.st_PACKET_MEASURE_LOG_DAYSAVE();
                // A new day gets 1440 empty slots. Unfilled slots keep a year byte of 0, which is
                // the test SetMeasureDayData uses to skip them.
                cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG = new st_PACKET_MEASURE_LOG[24 * 60];
                cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Year = st_Packet_Measure_Log_Save.u8_Year;
                cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Month = st_Packet_Measure_Log_Save.u8_Month;
                cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Day = st_Packet_Measure_Log_Save.u8_Day;
                cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[st_Packet_Measure_Log_Save.u8_Hour * 60 + st_Packet_Measure_Log_Save.u8_Minute]
                    = st_Packet_Measure_Log_Save;
                // The day is added before the DateTime below is built. If that constructor throws
                // on an impossible date, the day entry is already stored.
                cRM645HCModel.Observale_DayData.Add(cRM645HCModel.st_Packet_Measure_Log_DaySave);
                // The two-digit year is taken as 20xx. Month, day, hour, minute and second must
                // form a valid date, or this throws ArgumentOutOfRangeException.
                DateTime dtBuff = new DateTime(st_Packet_Measure_Log_Save.u8_Year+2000,st_Packet_Measure_Log_Save.u8_Month,st_Packet_Measure_Log_Save.u8_Day,st_Packet_Measure_Log_Save.u8_Hour,st_Packet_Measure_Log_Save.u8_Minute,st_Packet_Measure_Log_Save.u8_Second);
                // b_Time marks that the range has been seeded. The first new day sets both ends to
                // its timestamp.
                if(!b_Time)
                {
                    b_Time = true;
                    cRM645HCModel.DateTimeNew = dtBuff;
                    cRM645HCModel.DateTimeOld = dtBuff;

                }
                // The range is updated only when a new day is created. Each day therefore adds the
                // timestamp of its first row read, not its latest or earliest row.
                if ((cRM645HCModel.DateTimeNew.CompareTo(dtBuff) == -1))
                {
                    cRM645HCModel.DateTimeNew = dtBuff;
                }
                if ((cRM645HCModel.DateTimeOld.CompareTo(dtBuff) == 1))
                {
                    cRM645HCModel.DateTimeOld = dtBuff;
                }
            }

        }    

        /// <summary>
        /// 計測ログより、画面表示用に変換する
        /// </summary>
        private void SetMeasureDayData()
        {
            //1分ごとのデータより、日付単位にデータを変換する
            for (int i = 0; i < cRM645HCModel.Observale_DayData.Count(); i++)
            {
                // A new graph object is made for each day, so the days stay separate entries. They
                // are added in the order the days were first seen.
                cRM645HCModel.cClassGraphData = new RM645HCModel.ClassGraphData();
                RM645HCModel.st_PACKET_MEASURE_LOG_DAYSAVE st_DaySave
                    = cRM645HCModel.Observale_DayData.ElementAt(i);
                //  24Hour*60Minutesのデータを1日単位にする
                float fBuff_Io = 0;
                // Vo starts at 0, so only positive values can replace it. A day whose values are
                // all zero or negative reports 0.
                float fBuff_Vo = 0;
                int iMax_DgTime = 0;
                int iGraphDataCount = 0;
                int iBuff;

                // Every minute slot is scanned, and empty ones are skipped by the year test below.
                for (int k = 0; k < (1440); k++)
                {
                    if (st_DaySave.St_PACKET_DEVICE_LOG[k].u8_Year != 0)
                    {
                        // This counts how many minute slots in the day hold a record.
                        iGraphDataCount += 1;
                        //Ioの最大の位相ずれを求める
                        if (Math.Abs(fBuff_Io) < SetFloat_Threshold(st_DaySave.St_PACKET_DEVICE_LOG[k].u8_ZanIoL))
                        {
                            fBuff_Io = SetFloatPhase(st_DaySave.St_PACKET_DEVICE_LOG[k].u8_ZanIoL, st_DaySave.St_PACKET_DEVICE_LOG[k].u8_Phase);
                        }
                        //Voの最大を求める
                        if (fBuff_Vo < SetFloat(st_DaySave.St_PACKET_DEVICE_LOG[k].u8_ZanVoL))
                        {
                            fBuff_Vo = SetFloat(st_DaySave.St_PACKET_DEVICE_LOG[k].u8_ZanVoL);
                        }
                        //DGカウントの最大を求める
                        int.TryParse(Converter_DGCount_Display(st_DaySave.St_PACKET_DEVICE_LOG[k].u8_NSDG[0],
                                                               st_DaySave.St_PACKET_DEVICE_LOG[k].u8_NSDG[1]), out iBuff);

                        if (iMax_DgTime < iBuff)
                        {
                            iMax_DgTime = iBuff;
                        }

                    }
                }
                //グラフ用のデータ
                cRM645HCModel.cClassGraphData.i_GraphDataCount = iGraphDataCount;
                cRM645HCModel.cClassGraphData.u8_Year = st_DaySave.u8_Year;
                cRM645HCModel.cClassGraphData.u8_Month = st_DaySave.u8_Month;
                cRM645HCModel.cClassGraphData.u8_Day = st_DaySave.u8_Day;
                cRM645HCModel.cClassGraphData.u8_Hour = 0;
                cRM645HCModel.cClassGraphData.u8_Minute = 0;
                cRM645HCModel.cClassGraphData.u8_Second = 0;
                // Averages are left at 0, and only the three maxima come from the scan.
                cRM645HCModel.cClassGraphData.d_AveIo = 0;
                cRM645HCModel.cClassGraphData.d_AveVo = 0;
                cRM645HCModel.cClassGraphData.d_MaxIo = fBuff_Io;
                cRM645HCModel.cClassGraphData.d_MaxVo = fBuff_Vo;
                cRM645HCModel.cClassGraphData.d_MaxDgCount = iMax_DgTime;
                
                cRM645HCModel.Observale_GraphData.Add(cRM645HCModel.cClassGraphData);
            }

        }



        /// <summary>
        /// Reports whether the file can be opened for exclusive read/write access.
        /// </summary>
        private bool IsFileLocked(string path)
        {
            FileStream stream = null;

            try
            {
                // FileShare.None fails if any other handle is open on the file.
                stream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch
            {
                // Every failure counts as locked, including a missing file or denied access.
                return true;
            }
            finally
            {
                // The finally block closes the stream, including the success path just before the
                // method returns false.
                if (stream != null) stream.Close();
            }
            return false;
        }
        
        /// <summary>
        /// Returns whether the record's date and time fields form a parseable date.
        /// </summary>
        public bool Check_Time(st_PACKET_MEASURE_LOG st_Packet_Measure_Log)
        {
            // The components are joined without zero padding into a "20y/M/d H:m:s" string.
            string str_Time = "20" + st_Packet_Measure_Log.u8_Year.ToString() + "/" + st_Packet_Measure_Log.u8_Month.ToString() + "/" + st_Packet_Measure_Log.u8_Day.ToString() + " " + st_Packet_Measure_Log.u8_Hour.ToString() + ":" + st_Packet_Measure_Log.u8_Minute.ToString() + ":" + st_Packet_Measure_Log.u8_Second.ToString();
            try
            {

                // DateTime.Parse uses the current culture, and an impossible value such as month
                // 13 throws. The parsed result itself is discarded.
                DateTime.Parse(str_Time);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// アプリケーションが存在するディレクトリの位置を返す
        /// </summary>
        public static string GetCurrentAppDir()
        {
            // Location gives the path of the executing assembly's file, and its directory is
            // returned.
            return System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// UCLより ComPortStateChange よりキャッチ
        /// ポートのオープン、クローズによるコールバック
        /// </summary>
        private void ucl_SerialComm_event_ComPortState_Change(object sender, ComPortState_ChangeEventArgs e)
        {

            //受信初期化
            this.Init_Sequence();
            //送信禁止にする
            this.Show_Enable(true);


        }

        /// <summary>
        /// 受信したデータより、FFTの回数を計算する
        /// </summary>
        /// <param name="u8_High"> u8_High上位側データ</param> 
        /// <param name="u8_Low"> u8_Low下位側データ</param>  
        private string Converter_FFTCount_Display(byte u8_High, byte u8_Low)
        {
            //エンディアンを変換
            short i16_FFTNum = (short)((ushort)(u8_High * 256 + u8_Low));

            // The result is shown as value × 1000 / 2048, followed by the raw count in brackets.
            // For example, bytes 01 00 give 256, shown as "125(256)". A high byte of 0x80 or more
            // turns negative through the short cast.
            string strBuff = ((float)i16_FFTNum * 1000 / 2048).ToString() + "(" + i16_FFTNum.ToString() + ")";

            return strBuff;
        }

        /// <summary>
        /// 受信したデータより、残留地絡電流を検出した時間を計算する
        /// </summary>
        /// <param name="u8_High"> u8_High上位側データ</param> 
        /// <param name="u8_Low"> u8_Low下位側データ</param>  
        private string Converter_DGTime_Display(byte u8_High, byte u8_Low)
        {
            //エンディアンを変換
            short i16_DgTimer = (short)((ushort)(u8_High * 256 + u8_Low));

            string strBuff;
            // The two bytes are first written as hex digits. For example, 01 50 gives "150".
            strBuff = i16_DgTimer.ToString("X");

            int iValueDgTimer;
            // When the hex string contains a letter, it is returned raw. For example, 00 AB
            // returns "AB".
            if (!(int.TryParse(strBuff, out iValueDgTimer)))
            {
                return strBuff;
            }
            // Otherwise the hex digits are read as a decimal number and scaled by 0.02. For
            // example, "150" gives 3.00, formatted with two decimals in the current culture.
            float fBuff = System.Convert.ToInt32(strBuff);
            fBuff *= 0.02f;

            strBuff = fBuff.ToString("F");
            return strBuff;
        }

        /// <summary>
        /// 受信したデータより、DGカウントを表示用の文字列にする
        /// </summary>
        /// <param name="u8_High"> u8_High上位側データ</param> 
        /// <param name="u8_Low"> u8_Low下位側データ</param>  
        public string Converter_DGCount_Display(byte u8_High, byte u8_Low)
        {
            //エンディアンを変換
            short i16_DgTimer = (short)((ushort)(u8_High * 256 + u8_Low));

            string strBuff;
            // The value is written as hex with at least two digits. For example, 00 05 gives "05"
            // and 01 2C gives "12C". LoadMeasureLog reads this form back with a hex parse.
            strBuff = i16_DgTimer.ToString("X2");
            int iValueDgTimer = 0;
            if (!(int.TryParse(strBuff, out iValueDgTimer)))
            {
                return strBuff;
            }
            return strBuff;
        }


        /// <summary>
        /// ウィンドウを閉じた後の処理
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Closing this window shuts the whole application down. Before that, the two setting
        /// windows get their exit call.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 設定ファイル閉じる
            cWindowNewSet.Window_Exit();
            cWindowCheckSet.Window_Exit();

            // Shutdown ends the application even if other windows are still open.
            System.Windows.Application.Current.Shutdown();
        }

        private void DoNothing()
        {

        }
        /// <summary>
        /// A new message box is built for each call, owned by this window, with the default
        /// background and an empty caption. It returns the button the user chose.
        /// </summary>
        public MessageBoxResult MessageBox_Show(string str_Message, MessageBoxButton i_BoxButton, MessageBoxImage i_BoxImage)
        {
            this.classSASMBox = new Class_GARRETRA_MessageBox(Window.GetWindow(this));
            classSASMBox.method_select_ShowStyle(MessageWindow.BACKGROUND_STYLE.デフォルト);
            return classSASMBox.method_Show(str_Message, "", i_BoxButton, i_BoxImage);

        }
    }
}
