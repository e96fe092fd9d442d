/*
 * Wraps a serial port in a WPF control that sends byte or text frames and splits incoming bytes
 * into frames in one of three modes set by property_GarretraPacketProtocol: STX/ETX/BCC framing, a
 * length-prefixed frame ending in two 0xFF bytes, or raw bundles. Each send starts a shared
 * reply-timeout timer, which the receive handler stops when a frame completes. The handler then
 * raises an event or routes version and speed-change replies to their analyzers. Static
 * DispatcherTimers drive the timeout, the indicators, repeat sends, RTS/DTR pulses and
 * reconnection, through handlers attached while the control is loaded. Port settings load from and
 * save to application settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.ComponentModel;
using System.Collections;      // IEnumerable 用

namespace RM645HC
{
    /// <summary>
    /// Ucl_SerialComm.xaml の相互作用ロジック
    /// </summary>
    public partial class Ucl_SerialComm : UserControl
    {
        //バージョン取得件数の定義
        internal const int GARRETRA_VERSION_LENGTH_NORMAL = 8;                  //通常バージョン１件分
        /// <summary>
        /// Version replies are cut into entries of these lengths: 8 bytes each for the normal
        /// request and 10 for the detailed one. The receive handler passes the right one to
        /// Analyze_GARRETRA_Version as its iCount.
        /// </summary>
        internal const int GARRETRA_VERSION_LENGTH_DETAIL = 10;                 //詳細バージョン１件分

        /// <summary>
        /// Starting value of i_GetVerCount, meaning no version reply has been parsed yet;
        /// Analyze_GARRETRA_Version replaces it with the entry count.
        /// </summary>
        internal const int GARRETRA_VERSION_DISABLE_COUNT = -1;                 //無効

        /// <summary>
        /// The timers are static, so every instance shares them. Starting one or changing its
        /// Interval affects each instance whose handler is attached, and each attached handler runs
        /// on every tick. The reference clock is the reply timeout: serialPort_DataSend starts it
        /// and a completed frame stops it.
        /// </summary>
        private static DispatcherTimer timer_ReferenceClock = new DispatcherTimer();  //送受信用の参照クロック用タイマー
        private static DispatcherTimer timer_SerialSend = new DispatcherTimer();      //シリアル送信状態表示用タイマー
        private static DispatcherTimer timer_SerialReceive = new DispatcherTimer();   //シリアル受信状態表示用タイマー
        /// <summary>
        /// Its period comes from i_GARRETRA_RepeatSend_Time. Each tick sends again only while the
        /// reply timeout is not running.
        /// </summary>
        private static DispatcherTimer timer_RepeatSend = new DispatcherTimer();      //繰返し送信処理用タイマー
        private static DispatcherTimer timer_PinChangeRTS = new DispatcherTimer();    //信号線 RTS制御用タイマー
        private static DispatcherTimer timer_PinChangeDTR = new DispatcherTimer();    //信号線 DTR制御用タイマー
        /// <summary>
        /// Started by serialPort_DataSend after a failed write while auto-reconnect is on, with the
        /// interval from i_AutoReConnectTime. Its tick keeps trying to open the port until
        /// connected.
        /// </summary>
        private static DispatcherTimer timer_AutoReConnect = new DispatcherTimer();   //自動接続用タイマー

        //共有タイマーに登録するこのインスタンスのハンドラ
        private EventHandler tick_ReferenceClock;
        /// <summary>
        /// Each handler is a lambda created once in the constructor and kept in a field. This lets
        /// Detach_TimerTicks remove exactly the delegate that Attach_TimerTicks added; a newly
        /// created lambda would not match and could not be removed.
        /// </summary>
        private EventHandler tick_SerialSend;
        private EventHandler tick_SerialReceive;
        private EventHandler tick_RepeatSend;
        private EventHandler tick_PinChangeRTS;
        private EventHandler tick_PinChangeDTR;
        private EventHandler tick_AutoReConnect;



        //送受信状態の点滅色の管理用
        public class classBindSerialCom : INotifyPropertyChanged
        {
            /// <summary>
            /// Raised with the property name so WPF bindings on the send and receive indicators
            /// refresh. The constructor sets grid_Base.DataContext to an instance of this class.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            // プロパティ通知処理の実行部分のみ共通メソッド化してイベント発行部分を分かりやすくする
            private void NotifyPropertyChanged_Value(string info)
            {
                // Nothing is raised while no binding has subscribed yet.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
            private Brush brushBackground_Send;
            /// <summary>
            /// Indicate_SerialSend sets this to the send gradient from the control's resources, and
            /// back to Transparent when timer_SerialSend ticks.
            /// </summary>
            public Brush bind_Color_SendStateBackground
            {
                get
                {
                    return brushBackground_Send;
                }
                set
                {
                    brushBackground_Send = value;
                    NotifyPropertyChanged_Value("bind_Color_SendStateBackground");
                }
            }
            private Brush brushBackground_Receive;
            /// <summary>
            /// Indicate_SerialReceive sets this to the receive gradient, and back to Transparent
            /// when timer_SerialReceive ticks.
            /// </summary>
            public Brush bind_Color_ReceiveStateBackground
            {
                get
                {
                    return brushBackground_Receive;
                }
                set
                {
                    brushBackground_Receive = value;
                    NotifyPropertyChanged_Value("bind_Color_ReceiveStateBackground");
                }
            }

            /// <summary>
            /// Both indicators start transparent, so nothing is lit until the first send or
            /// receive.
            /// </summary>
            public classBindSerialCom()
            {
                this.brushBackground_Send = Brushes.Transparent;
                this.brushBackground_Receive = Brushes.Transparent;
            }
        }
        /// <summary>
        /// Single binding source for the indicator colours. It is set as grid_Base.DataContext, and
        /// the Indicate_ methods replace its brushes through Dispatcher.BeginInvoke.
        /// </summary>
        private classBindSerialCom clsShowData = new classBindSerialCom();

        /// <summary>
        /// Repeat period in milliseconds. method_SendRepeat sets it from its 100 ms units, so an
        /// argument of 5 gives 500, and Exec_RepeatSendTimer applies it when the timer starts.
        /// </summary>
        private int i_GARRETRA_RepeatSend_Time = 1000;
        /// <summary>
        /// シリアルポートのオブジェクトインスタンスを作成 
        /// </summary>
        private SerialPort serialPort;
        /// <summary>
        /// This stays false until the first successful open. It picks between the plain MessageBox
        /// and Class_GARRETRA_MessageBox for open errors.
        /// </summary>
        private bool blSerialPortOpenRecord = false;                                         //シリアルポートを一度オープンさせたかを確認する

        //送信制御用
        private bool bl_GARRETRA_NoReturn;                                                        //SASコマンドの応答を解析するか
        /// <summary>
        /// True from method_SendRepeat until serialPort_RepeatStop or a reply timeout clears it. A
        /// second method_SendRepeat call while it is true is ignored.
        /// </summary>
        private bool bl_GARRETRA_RepeatSend_Exec;                                                 //繰返し送信の実行中
        /// <summary>
        /// Framed bytes written on every repeat tick; method_SendRepeat builds them once.
        /// </summary>
        private byte[] byt_GARRETRA_RepeatSend_Data;                                              //繰返し送信データ

        //接続状態
        private bool bl_ConnectState;
        /// <summary>
        /// Port names from the last SerialPort.GetPortNames call in ComRenew, which also fill the
        /// port combo box.
        /// </summary>
        private string[] strComBuff;

        //通信設定
        private Handshake handshake_Data;
        /// <summary>
        /// The Initial fields capture the settings before any saved values load, and the initial_
        /// properties expose them.
        /// </summary>
        private Handshake handshake_InitialData;
        private Parity parity_Data = Parity.Even;
        private Parity parity_InitialData;
        private int i_DataBit = 8;
        private int i_InitialDataBit;
        /// <summary>
        /// Upper bound used by the BCC complement: 0x7F for 7 data bits and 0xFF otherwise. It is
        /// recomputed wherever i_DataBit changes.
        /// </summary>
        private int i_ComplementRadix = 0xFF;
        private StopBits stopBits_Data = StopBits.One;
        private StopBits stopBits_InitialData;
        /// <summary>
        /// Complement offset for CheckBccCalc. -1 (補数_なし) turns the complement off; 0 or 1 is added
        /// after the XOR is subtracted from the radix.
        /// </summary>
        private int i_Complement = (int)COMPLEMENT.補数_なし;
        /// <summary>
        /// When true, an STX inside a frame in 232C mode drops the partial frame and starts a new
        /// one at that STX.
        /// </summary>
        private bool bl_2ndStx_Restart = true;
        /// <summary>
        /// When true, an STX that arrives right after ETX is taken as the BCC byte instead of a new
        /// frame start. It is only consulted while bl_2ndStx_Restart is true.
        /// </summary>
        private bool bl_AfterEtx_EnableStx = true;
        /// <summary>
        /// Selects both the receive parser and the send framing. Values come from
        /// GARRETRA_PACKET_PROTOCOL, and the field default 0 is 社内_232C.
        /// </summary>
        private int i_GarretraPacketProtocol;
        private bool bl_UseTransmissionCtrlChar = true;

        //送受信バッファ
        private const int i_DefaultReadBufferSize = 2048;
        /// <summary>
        /// Size of the three receive arrays. The constructor falls back to 2048 when it is below 8,
        /// and property_ReadBufferSize reallocates the arrays.
        /// </summary>
        private int i_readBufferSize = i_DefaultReadBufferSize;
        /// <summary>
        /// Assembly area for the frame being read. byt_receiveTemp takes each raw Read, and
        /// byt_receiveData holds the finished frame that property_ReceiveData returns.
        /// </summary>
        private byte[] byt_receiveBuffer;
        private byte[] byt_receiveTemp;
        private byte[] byt_sendData;
        private byte[] byt_receiveData;
        /// <summary>
        /// In 232C mode, the count of bytes stored in byt_receiveBuffer so far, which equals the
        /// index of the BCC when it arrives. After a completed USB or bundle read, it holds the
        /// frame length.
        /// </summary>
        private int i_readLength;
        /// <summary>
        /// Frame-start flag. In 232C mode STX sets it; in USB mode it is set once the four length
        /// bytes parse, after which bytes count toward i_FlameLength.
        /// </summary>
        private bool bl_BitStx;
        /// <summary>
        /// Set by ETX in 232C mode; the next byte is then checked as the BCC.
        /// </summary>
        private bool bl_BitEtx;
        /// <summary>
        /// Total USB frame length parsed from the four header bytes, with the header and the two
        /// 0xFF end bytes included.
        /// </summary>
        private int i_FlameLength;
        /// <summary>
        /// Hex text built from the USB header bytes, two characters per byte, before parsing.
        /// </summary>
        private string str_FlameLenght;
        /// <summary>
        /// Bytes stored so far for the USB frame in progress; in bundle mode it briefly holds the
        /// read count.
        /// </summary>
        private int i_BuffReadLength;

        //タイマー設定
        private int i_TimeOutCount = 3000;
        /// <summary>
        /// How long, in milliseconds, the send and receive indicators stay lit after a send or
        /// read.
        /// </summary>
        private int iSendingTime = 100;
        private int iReceivingTime = 300;

        /// <summary>
        /// Set for each 232C frame that passes its BCC: true when bytes 1 to 3 match the command
        /// prefix. Read through property_ReceiveGARRETRA.
        /// </summary>
        private bool blReceiveGARRETRA;
        /// <summary>
        /// Port name used by method_ComOpen and saved on close. It is loaded from settings in the
        /// constructor and replaced with the combo-box text on each toggle.
        /// </summary>
        private string strComName;
        /// <summary>
        /// When true, open, close and send failures show no message box and raise no
        /// event_ErrorWindow_Close.
        /// </summary>
        private bool bl_DisableMessage;
        /// <summary>
        /// Set when the device reports more version entries than four, or than property_VerCount.
        /// GarretraVersionWindow reads it.
        /// </summary>
        internal bool bl_OverVerCount;
        /// <summary>
        /// Expected version entry count, 0 meaning automatic. It is set through property_VerCount,
        /// which keeps it in 0 to 4.
        /// </summary>
        private int i_GarretraCommand_VerCount;

        /// <summary>
        /// Holds the latest message box helper; a new one is created for each error shown.
        /// </summary>
        private Class_GARRETRA_MessageBox classSASMBox;
        /// <summary>
        /// True while a reconnect cycle started by a failed send is running. ComRenew, the toggle
        /// button and the reconnect tick clear it once connected. While it is true and
        /// auto-reconnect is on, error messages are suppressed.
        /// </summary>
        private bool bl_AutoReConnect_Exec;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        [Browsable(false)]
        public Ucl_SerialComm()
        {
            // Order matters below. Initial values are captured before saved settings load, the
            // port object exists before the saved port is opened, and the receive arrays are
            // allocated after that open attempt.
            InitializeComponent();

            //初期値を記憶
            i_InitialBaudRate = i_BaudRate;
            // These copies are taken before Initial_SetterLoad_SaveData runs, so they hold the
            // field defaults, for example 9600 baud, Even parity, 8 data bits and one stop bit.
            // Analyze_ChangeSpeed uses the initial baud rate for its reset-to-default reply.
            handshake_InitialData = handshake_Data;
            parity_InitialData = parity_Data;
            i_InitialDataBit = i_DataBit;
            stopBits_InitialData = stopBits_Data;

            // The radix for the BCC complement follows the data bit count;
            // Initial_SetterLoad_SaveData and property_DataBit repeat this choice.
            if (i_DataBit == 7)
            {
                i_ComplementRadix = 0x7F;       //7bit
            }
            else
            {
                i_ComplementRadix = 0xFF;       //8bit
            }

            //所定のドメイン以外では設定ボタンを表示しない
            if (System.Windows.Forms.SystemInformation.UserDomainName != "EXAMPLE-DOMAIN")
            {
                // Hides the setup button column unless the Windows user domain name matches the
                // fixed name above. Setting property_VisibleSetUp resizes the column at once.
                property_VisibleSetUp = false;
            }

            // The indicator colour bindings resolve against clsShowData.
            grid_Base.DataContext = clsShowData;

            serialPort = new SerialPort();
            // SerialPort raises DataReceived and PinChanged on a worker thread, which is why UI
            // updates reached from them go through Dispatcher.BeginInvoke.
            serialPort.DataReceived += serialPort_DataReceived;
            serialPort.PinChanged += serialPort_PinChanged;

            //受信タイムアウト
            tick_ReferenceClock = (sender, e) =>
            {
                // Runs when no complete reply arrived within i_TimeOutCount ms. It stops the timer
                // so it fires once per send, ends any repeat run so the next repeat tick calls
                // serialPort_RepeatStop, and clears partial receive state. It then raises the
                // timeout event, which also restarts reception.
                Exec_SendTimer(false);
                bl_GARRETRA_RepeatSend_Exec = false;
                Initial_DataReceive();
                OnReceiveData_TimeOut(new ReceiveData_TimeOutEventArgs());
            };
            //送信状態表示の消灯
            tick_SerialSend = (sender, e) =>
            {
                // Turns the send indicator off and stops its timer, so the indicator stays lit for
                // iSendingTime ms after a send.
                Indicate_SerialSend(false);
            };
            //受信状態表示の消灯
            tick_SerialReceive = (sender, e) =>
            {
                Indicate_SerialReceive(false);
            };
            //繰返し送信
            tick_RepeatSend = (sender, e) =>
            {
                // A send happens only while the reference clock is stopped, meaning the last reply
                // arrived. Example with a 1000 ms period and a 3000 ms timeout: a reply at 200 ms
                // lets the 1000 ms tick send. With no reply, the ticks at 1000 and 2000 skip, the
                // timeout at 3000 clears the repeat flag, and the first repeat tick after that
                // stops the repeat timer.
                if (bl_GARRETRA_RepeatSend_Exec)
                {
                    //受信待ちでなければ次を送信
                    if (!timer_ReferenceClock.IsEnabled)
                    {
                        serialPort_RepeatSend(false);
                    }
                }
                else
                {
                    serialPort_RepeatStop();
                }
            };
            //信号線 RTS の自動制御
            tick_PinChangeRTS = (sender, e) =>
            {
                // The first tick after method_Set_RTS with a time toggles RTS back and clears
                // i_AutoCtrlPin_RTS_Once. If no fixed time is set, automatic control then switches
                // off; otherwise every later tick toggles RTS again. Example: method_Set_RTS(true,
                // 500) with property_AutoCtrlPin_RTS_Time 0 raises RTS, drops it 500 ms later and
                // leaves it there, while later ticks of the still-running timer do nothing.
                if (bl_AutoCtrlPin_RTS_Enable)
                {
                    if (i_AutoCtrlPin_RTS_Once != 0)
                    {
                        Exec_AutoCtrlState_RTS();
                        i_AutoCtrlPin_RTS_Once = 0;
                        if (i_AutoCtrlPin_RTS_Fix == 0)
                        {
                            bl_AutoCtrlPin_RTS_Enable = false;
                        }
                    }
                    else if (i_AutoCtrlPin_RTS_Fix != 0)
                    {
                        Exec_AutoCtrlState_RTS();
                    }
                }
            };
            //信号線 DTR の自動制御
            tick_PinChangeDTR = (sender, e) =>
            {
                // Same steps as the RTS handler, applied to DTR with its own fields and timer.
                if (bl_AutoCtrlPin_DTR_Enable)
                {
                    if (i_AutoCtrlPin_DTR_Once != 0)
                    {
                        Exec_AutoCtrlState_DTR();
                        i_AutoCtrlPin_DTR_Once = 0;
                        if (i_AutoCtrlPin_DTR_Fix == 0)
                        {
                            bl_AutoCtrlPin_DTR_Enable = false;
                        }
                    }
                    else if (i_AutoCtrlPin_DTR_Fix != 0)
                    {
                        Exec_AutoCtrlState_DTR();
                    }
                }
            };
            //自動再接続
            tick_AutoReConnect = (sender, e) =>
            {
                // Each tick runs the toggle action while auto-reconnect is on, a reconnect cycle
                // is active and the port is closed; that action opens the port named in the combo
                // box. A failed open leaves bl_ConnectState false, so the next tick tries again.
                // Once the open succeeds or the cycle is cancelled, the next tick clears the cycle
                // flag and stops the timer.
                Boolean blStop = true;
                if (bl_AutoReConnect_Enable && bl_AutoReConnect_Exec && (bl_ConnectState == false))
                {
                    Exec_toggleButton_ComSet_Click();
                    blStop = false;
                }
                if (blStop)
                {
                    bl_AutoReConnect_Exec = false;
                    if (timer_AutoReConnect.IsEnabled)
                    {
                        timer_AutoReConnect.Stop();
                    }
                }
            };

            // The handlers are attached now and again on Loaded, and detached on Unloaded, so an
            // instance that is no longer shown does not react to the shared timers.
            Attach_TimerTicks();
            // Attach_TimerTicks detaches first, so the attach in the constructor followed by
            // Loaded leaves one copy of each handler. A reload after Unloaded attaches them again.
            this.Loaded += (sender, e) => Attach_TimerTicks();
            this.Unloaded += (sender, e) => Detach_TimerTicks();

            //COMポート一覧の取得
            ComRenew(false);
            // The saved port is opened only if it is in the current port list, and only then are
            // the other saved settings loaded. With no saved port, or one that is missing, the
            // field defaults stay in effect.
            strComName = RM645HC.Properties.Settings.Default.strComPort;
            if (strComName != "")
            {
                //前回のポートが存在すれば接続する
                Boolean blFound = false;
                // Exact, case-sensitive match against the names from SerialPort.GetPortNames.
                foreach (object item in comboBox_ComSet.Items)
                {
                    if ((string)item == strComName)
                    {
                        blFound = true;
                        break;
                    }
                }
                if (blFound)
                {
                    Initial_SetterLoad_SaveData();
                    // The return value is not kept; on failure comPort_Open has already cleared
                    // bl_ConnectState. The message flag still holds its field default here,
                    // because Initial_SetterLoad_Option runs later, so a failure here shows a
                    // message.
                    comPort_Open(strComName);
                }
                else
                {
                    bl_ConnectState = false;
                }
            }
            else
            {
                bl_ConnectState = false;
            }

            // Applies the enabled state and position of the speed-change group, which may have
            // come from saved settings. It then builds the baud list and loads the message option.
            Indicate_ChangeSpeed_Enable();
            Indicate_ChangeSpeed_Visibility();
            Initial_ComboBoxItem();
            Initial_SetterLoad_Option();

            //受信バッファの確保
            if (i_readBufferSize < 8)
            {
                i_readBufferSize = i_DefaultReadBufferSize;
            }
            // The buffer size may have come from saved settings and fell back to 2048 above if it
            // was below 8. All three receive arrays share that size.
            byt_receiveBuffer = new Byte[i_readBufferSize];
            byt_receiveData = new Byte[i_readBufferSize];
            byt_receiveTemp = new Byte[i_readBufferSize];
            i_readLength = 0;
            i_BuffReadLength = 0;

            //アセンブリ情報の取得
            FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            // Version, title, product and description for the property_ getters come from the
            // executing assembly's file version and attributes, read once here.
            strVersion = fileVersion.ProductVersion;
            AssemblyTitleAttribute asmTitle = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
            strTitle = asmTitle.Title;
            AssemblyProductAttribute asmProduct = (AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute));
            strProduct = asmProduct.Product;
            AssemblyDescriptionAttribute asmDescription = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyDescriptionAttribute));
            strDescription = asmDescription.Description;

            // property_HeaderName updates the header again whenever it is set later.
            groupBox_ComSet.Header = strHeaderName;
        }

        /// <summary>
        /// Removes this instance's handlers first, so repeated calls never leave a handler attached
        /// twice; removing a delegate that is not attached does nothing.
        /// </summary>
        private void Attach_TimerTicks()
        {
            Detach_TimerTicks();
            timer_ReferenceClock.Tick += tick_ReferenceClock;
            timer_SerialSend.Tick += tick_SerialSend;
            timer_SerialReceive.Tick += tick_SerialReceive;
            timer_RepeatSend.Tick += tick_RepeatSend;
            timer_PinChangeRTS.Tick += tick_PinChangeRTS;
            timer_PinChangeDTR.Tick += tick_PinChangeDTR;
            timer_AutoReConnect.Tick += tick_AutoReConnect;
        }
        /// <summary>
        /// Called on Unloaded. The shared timers keep running for other instances; only this
        /// instance stops reacting to them.
        /// </summary>
        private void Detach_TimerTicks()
        {
            timer_ReferenceClock.Tick -= tick_ReferenceClock;
            timer_SerialSend.Tick -= tick_SerialSend;
            timer_SerialReceive.Tick -= tick_SerialReceive;
            timer_RepeatSend.Tick -= tick_RepeatSend;
            timer_PinChangeRTS.Tick -= tick_PinChangeRTS;
            timer_PinChangeDTR.Tick -= tick_PinChangeDTR;
            timer_AutoReConnect.Tick -= tick_AutoReConnect;
        }

#region "メソッド: ユーザコントローラ"

        /// <summary>
        /// 入力したByte値BCCを計算する
        /// </summary>
        /// <param name="bTemp">計算データ配列</param>
        /// <param name="iTemp">INDEX値 (STX〜ETX 終端[ΣΣ]までの配列数）</param>
        /// <returns>byte型 BCC数値</returns>
        public byte method_CheckBcc(byte[] bTemp, int iTemp)
        {
            // Public entry to the same XOR and complement used for outgoing frames and the receive
            // check. iTemp is the frame length including the BCC slot, so indexes 1 to iTemp-2 are
            // covered.
            return CheckBccCalc(bTemp, iTemp);
        }
        /// <summary>
        /// 入力したByte値BCCを計算する
        /// </summary>
        /// <param name="bTemp">計算データ配列</param>
        /// <returns>byte型 BCC数値</returns>
        public byte method_CheckBcc(byte[] bTemp)
        {
            // Uses the whole array length as the frame length, so the last element is treated as
            // the BCC slot and left out.
            return CheckBccCalc(bTemp);
        }

        /// <summary>
        /// 送信_byte［応答なし］
        /// </summary>
        /// <param name="b_Msg">Byte配列のデータ</param>
        public void method_SendData(byte[] b_Msg)
        {
            // Clearing bl_GARRETRA_NoReturn means a version reply that follows is passed on
            // through event_ReceiveData_Complete instead of opening the version window.
            bl_GARRETRA_NoReturn = false;
            // -1 sends the whole array.
            serialPort_DataSend(b_Msg, -1);
        }
        /// <summary>
        /// 送信_byte［応答なし］
        /// </summary>
        /// <param name="b_Msg">Byte配列のデータ</param>
        /// <param name="iDataCount">送信データのバイト数</param>
        public void method_SendData(byte[] b_Msg, int iDataCount)
        {
            bl_GARRETRA_NoReturn = false;
            // At most iDataCount bytes are sent; a count above the array length sends the whole
            // array.
            serialPort_DataSend(b_Msg, iDataCount);
        }
        /// <summary>
        /// 送信_byte［社内プロトコル］
        /// </summary>
        /// <param name="b_Msg">Byte配列のデータ</param>
        /// <param name="bl_Bcc">BCCを付加するか (true: 自動で設定)</param>
        /// <returns>byte BCC値</returns>
        public byte method_SendData(byte[] b_Msg, Boolean bl_Bcc)
        {
            // In 232C mode the caller must leave the last element free for the BCC, which covers
            // indexes 1 to length-2, and the return value is that last byte. In other modes the
            // array goes out unchanged and 0 is returned. Example: an 8-byte frame with bl_Bcc
            // true gets byte 7 computed from bytes 1 to 6. A zero-length array throws
            // IndexOutOfRangeException in 232C mode.
            int iLength = b_Msg.Length;
            bl_GARRETRA_NoReturn = false;
            if (i_GarretraPacketProtocol == (int)GARRETRA_PACKET_PROTOCOL.社内_232C)
            {
                if (bl_Bcc)
                {
                    b_Msg[iLength - 1] = CheckBccCalc(b_Msg, iLength);
                }
                serialPort_DataSend(b_Msg, -1);
                return b_Msg[iLength - 1];
            }
            else
            {
                serialPort_DataSend(b_Msg, -1);
                return 0;
            }
        }
        /// <summary>
        /// 送信_string［応答なし］
        /// </summary>
        /// <param name="str_Msg">文字列のデータ</param>
        /// <returns>送信Byte列を返却</returns>
        public Byte[] method_SendData(string str_Msg)
        {
            // The 232C frame is one STX, the text, one ETX and the BCC, three bytes more than the
            // character count. Example: a 12-character command gives 15 bytes, with STX at 0, the
            // text at 1 to 12, ETX at 13 and the BCC at 14, computed over 1 to 13. In other modes
            // the Shift_JIS bytes are sent as they are, and the returned array is what was
            // written.
            int i_CharCount = str_Msg.Count();
            int i_ByteCount = i_CharCount + 3;
            Byte[] b_Msg = new byte[i_ByteCount];
            Byte[] b_Temp = Encoding.GetEncoding("shift_jis").GetBytes(str_Msg);

            bl_GARRETRA_NoReturn = false;
            if (i_GarretraPacketProtocol == (int)GARRETRA_PACKET_PROTOCOL.社内_232C)
            {
                //社内プロトコルの追加情報
                b_Msg[0] = (byte)0x02;
                Buffer.BlockCopy(b_Temp, 0, b_Msg, 1, i_CharCount);
                b_Msg[i_ByteCount - 2] = (byte)0x03;
                b_Msg[i_ByteCount - 1] = CheckBccCalc(b_Msg, i_ByteCount);
            }
            else
            {
                b_Msg = b_Temp;
            }
            serialPort_DataSend(b_Msg, -1);
            return b_Msg;
        }

        /// <summary>
        /// 繰返し送信_ string 送信データ / int 繰返し周期 (単位: 100ms)
        /// </summary>
        /// <param name="str_Msg">送信_ string 送信データ</param>
        /// <param name="iRepeatTime">繰返し周期 (単位: 100ms)</param>
        public void method_SendRepeat(string str_Msg, int iRepeatTime)
        {
            // Builds the frame once, as method_SendData(string) does, and sends it right away;
            // serialPort_RepeatSend(true) then starts the repeat timer. A call while a run is
            // active changes nothing, so sending new text needs method_StopRepeat first.
            if (bl_GARRETRA_RepeatSend_Exec == false)
            {
                bl_GARRETRA_RepeatSend_Exec = true;
                // The period arrives in 100 ms units: 10 becomes 1000 ms.
                i_GARRETRA_RepeatSend_Time = iRepeatTime * 100;

                int i_CharCount = str_Msg.Count();
                int i_ByteCount = i_CharCount + 3;
                byt_GARRETRA_RepeatSend_Data = new byte[i_ByteCount];
                Byte[] b_Temp = Encoding.GetEncoding("shift_jis").GetBytes(str_Msg);

                // Repeated frames have their garretra00/garretra01 replies parsed as version data, the same
                // as the version request methods.
                bl_GARRETRA_NoReturn = true;
                if (i_GarretraPacketProtocol == (int)GARRETRA_PACKET_PROTOCOL.社内_232C)
                {
                    //社内プロトコルの追加情報
                    byt_GARRETRA_RepeatSend_Data[0] = (byte)0x02;
                    Buffer.BlockCopy(b_Temp, 0, byt_GARRETRA_RepeatSend_Data, 1, i_CharCount);
                    byt_GARRETRA_RepeatSend_Data[i_ByteCount - 2] = (byte)0x03;
                    byt_GARRETRA_RepeatSend_Data[i_ByteCount - 1] = CheckBccCalc(byt_GARRETRA_RepeatSend_Data, i_ByteCount);
                }
                else
                {
                    byt_GARRETRA_RepeatSend_Data = b_Temp;
                }
                serialPort_RepeatSend(true);
            }
        }
        /// <summary>
        /// 繰返し送信を終了
        /// </summary>
        public void method_StopRepeat()
        {
            // Clears the run flag before stopping, so a repeat tick already queued sees false and
            // only calls serialPort_RepeatStop again.
            bl_GARRETRA_RepeatSend_Exec = false;
            serialPort_RepeatStop();
        }

        /// <summary>
        /// SASコマンド [GARRETRA00] 送信処理
        /// </summary>
        public void method_GARRETRA_VersionNormal()
        {
            // This frame is STX, GARRETRA00, ETX and BCC, 8 bytes. The BCC goes over the five command
            // bytes and the ETX.
            Byte[] b_Msg = new byte[8];
            // Set before sending so the matching garretra00 reply goes to Analyze_GARRETRA_Version and not
            // to event_ReceiveData_Complete.
            bl_GARRETRA_NoReturn = true;
            // This frame is built with STX, ETX and BCC whatever the protocol setting, unlike
            // method_SendData(string). Its reply is recognised only by the 232C branch of the
            // receive handler.
            b_Msg[0] = (byte)0x02;
            b_Msg[1] = (byte)0x53;
            b_Msg[2] = (byte)0x41;
            b_Msg[3] = (byte)0x53;
            b_Msg[4] = (byte)0x30;
            b_Msg[5] = (byte)0x30;
            b_Msg[6] = (byte)0x03;
            b_Msg[7] = CheckBccCalc(b_Msg, 8);
            serialPort_DataSend(b_Msg, -1);
        }
        /// <summary>
        /// SASコマンド [GARRETRA01] 送信処理
        /// </summary>
        public void method_GARRETRA_VersionDeatil()
        {
            Byte[] b_Msg = new byte[8];
            // This is the same frame as GARRETRA00 apart from byte 5. The reply is parsed in 10-byte
            // entries.
            bl_GARRETRA_NoReturn = true;
            b_Msg[0] = (byte)0x02;
            b_Msg[1] = (byte)0x53;
            b_Msg[2] = (byte)0x41;
            b_Msg[3] = (byte)0x53;
            b_Msg[4] = (byte)0x30;
            // Only this byte differs from the normal request; the receive handler's case on byte 5
            // uses the same value to choose 10-byte entries.
            b_Msg[5] = (byte)0x31;
            b_Msg[6] = (byte)0x03;
            b_Msg[7] = CheckBccCalc(b_Msg, 8);
            serialPort_DataSend(b_Msg, -1);
        }

        /// <summary>
        /// コントロール終了処理用
        /// </summary>
        public void method_ComDispose()
        {
            // Closes the port and saves the settings when it is open, and otherwise does nothing.
            // Unloaded only detaches the timer handlers and leaves the port open.
            serialComm_Closed();
        }

        /// <summary>
        /// COMポートをオープンします
        /// </summary>
        /// <returns>オープンの成否</returns>
        public Boolean method_ComOpen()
        {
            // Opens the port last chosen by the toggle or loaded from settings, with the current
            // property values. Returns false if the port was already open or Open threw.
            return comPort_Open(strComName);
        }

        /// <summary>
        /// COMポートをクローズします
        /// </summary>
        /// <returns>クローズの成否</returns>
        public Boolean method_ComClose()
        {
            // Returns false when SerialPort.Close threw. Either way bl_ConnectState ends false and
            // the buttons show the closed state.
            return comPort_Close();
        }

        /// <summary>
        /// 接続操作の有効／無効を設定
        /// </summary>
        /// <param name="blEnable">(true:有効 / false:無効) </param>
        public void method_ControlEnable(Boolean blEnable)
        {
            // Enabling unlocks the port list only while the toggle is unchecked, and the setup
            // button only when property_UseSetUp is true. The speed-change group takes the
            // opposite state: it is disabled while the connection controls are enabled, and
            // enabled while they are locked.
            if (blEnable == true)
            {
                if (toggleButton_ComSet.IsChecked == false)
                {
                    comboBox_ComSet.IsEnabled = true;
                }
                toggleButton_ComSet.IsEnabled = true;
                if (bl_Use_SetUp)
                {
                    button_ComRenew.IsEnabled = true;
                }
                else
                {
                    button_ComRenew.IsEnabled = false;
                }
                groupBox_ChangeSpeed.IsEnabled = false;
                
            }
            else
            {
                comboBox_ComSet.IsEnabled = false;
                toggleButton_ComSet.IsEnabled = false;
                button_ComRenew.IsEnabled = false;
                groupBox_ChangeSpeed.IsEnabled = true;
            }

        }

        /// <summary>
        /// RTSを自動復帰しないで制御
        /// </summary>
        /// <param name="blData">true:オン / false:オフ</param>
        public void method_Set_RTS(Boolean blData)
        {
            // With time 0, RTS is set and left. If a fixed automatic time is set,
            // Exec_AutoCtrlTimer_RTS then starts periodic toggling. Nothing happens unless
            // property_UsePinChange is true.
            Set_AutoCtrlState_RTS(blData, 0);
        }
        /// <summary>
        /// RTSを自動復帰して制御
        /// </summary>
        /// <param name="blData">true:オン / false:オフ</param>
        /// <param name="iTime">制御時間(単位：ms)</param>
        public void method_Set_RTS(Boolean blData, int iTime)
        {
            // RTS is set now and toggled back after iTime ms by the RTS timer tick. Example:
            // (false, 200) drops RTS, then raises it 200 ms later.
            Set_AutoCtrlState_RTS(blData, iTime);
        }
        /// <summary>
        /// DTRを自動復帰しないで制御
        /// </summary>
        /// <param name="blData">true:オン / false:オフ</param>
        public void method_Set_DTR(Boolean blData)
        {
            // DTR counterpart of method_Set_RTS(Boolean); the same rules on property_UsePinChange
            // and the fixed time apply.
            Set_AutoCtrlState_DTR(blData, 0);
        }
        /// <summary>
        /// DTRを自動復帰して制御
        /// </summary>
        /// <param name="blData">true:オン / false:オフ</param>
        /// <param name="iTime">制御時間(単位：ms)</param>
        public void method_Set_DTR(Boolean blData, int iTime)
        {
            // DTR counterpart of the timed RTS call: the line is set now and toggled back after
            // iTime ms.
            Set_AutoCtrlState_DTR(blData, iTime);
        }

        /// <summary>
        /// 受信データをクリアする
        /// </summary>
        public void method_ClearReceiveData()
        {
            // Drops any partial frame. In bundle mode this also re-attaches the DataReceived
            // handler, which removes itself after each bundle, so in that mode no further bundles
            // arrive until this or another reset runs.
            Initial_DataReceive();
        }
#endregion

#region "メソッド: 通信処理"

        /// <summary>
        /// シリアルポート設定の保存値をロードして設定に反映
        /// </summary>
        void Initial_SetterLoad_SaveData()
        {
            //設定ファイルから初期状態を取得
            i_BaudRate = RM645HC.Properties.Settings.Default.i_BaudRate;
            // Overwrites the port parameters, buffer size, timeout, indicator times and
            // speed-group position with the saved values. The constructor calls it only when the
            // saved port exists, just before opening it. The receive arrays are not resized here;
            // the constructor allocates them afterwards.
            i_DataBit = RM645HC.Properties.Settings.Default.i_DataBit;
            handshake_Data = RM645HC.Properties.Settings.Default.handshake_Data;
            parity_Data = RM645HC.Properties.Settings.Default.parity_Data;
            stopBits_Data = RM645HC.Properties.Settings.Default.stopBits_Data;
            i_readBufferSize = RM645HC.Properties.Settings.Default.readBufferSize;
            i_TimeOutCount = RM645HC.Properties.Settings.Default.i_TimeOutCount;
            iSendingTime = RM645HC.Properties.Settings.Default.sendingTime;
            iReceivingTime = RM645HC.Properties.Settings.Default.receivingTime;
            i_Position_CS = RM645HC.Properties.Settings.Default.i_Position_CS;

            if (i_DataBit == 7)
            {
                i_ComplementRadix = 0x7F;       //7bit
            }
            else
            {
                i_ComplementRadix = 0xFF;       //8bit
            }
        }
        /// <summary>
        /// 各オプションの設定を設定ファイトからロード
        /// </summary>
        void Initial_SetterLoad_Option()
        {
            // Read after the constructor's open attempt.
            bl_DisableMessage = RM645HC.Properties.Settings.Default.bl_Option_DisableMessage;       //メッセージ画面の表示制御
        }
        /// <summary>
        /// シリアルポート設定値を設定ファイトに保存
        /// </summary>
        void Save_SetterData(string strBuffComPort)
        {
            //設定ファイルに保存
            RM645HC.Properties.Settings.Default.strComPort = strBuffComPort;
            // Writes every persisted value and saves at once. It is called after each successful
            // open, each successful close, and from serialComm_Closed. The port name stored is the
            // argument, so a close stores strComName.
            RM645HC.Properties.Settings.Default.i_BaudRate = i_BaudRate;
            RM645HC.Properties.Settings.Default.i_DataBit = i_DataBit;
            RM645HC.Properties.Settings.Default.handshake_Data = handshake_Data;
            RM645HC.Properties.Settings.Default.parity_Data = parity_Data;
            RM645HC.Properties.Settings.Default.stopBits_Data = stopBits_Data;
            RM645HC.Properties.Settings.Default.readBufferSize = i_readBufferSize;
            RM645HC.Properties.Settings.Default.i_TimeOutCount = i_TimeOutCount;
            RM645HC.Properties.Settings.Default.sendingTime = iSendingTime;
            RM645HC.Properties.Settings.Default.receivingTime = iReceivingTime;
            RM645HC.Properties.Settings.Default.i_Position_CS = i_Position_CS;
            RM645HC.Properties.Settings.Default.bl_Option_DisableMessage = bl_DisableMessage;

            RM645HC.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// データ受信用の内部変数を初期化
        /// </summary>
        void Initial_DataReceive()
        {
            // Resets the parser for the active protocol. 232C gets a fresh zeroed byt_receiveData
            // and length 0; USB restarts at the header; bundle mode re-attaches DataReceived,
            // removing it first so it is never attached twice. Because byt_receiveData is replaced
            // in 232C mode, property_ReceiveData must be read during the completion event.
            bl_BitEtx = false;
            bl_BitStx = false;
            switch (i_GarretraPacketProtocol)
            {
                case (int)GARRETRA_PACKET_PROTOCOL.社内_232C:
                    byt_receiveData = new byte[i_readBufferSize];
                    i_readLength = 0;
                    break;
                case (int)GARRETRA_PACKET_PROTOCOL.逐次取得:
                    serialPort.DataReceived -= serialPort_DataReceived;
                    serialPort.DataReceived += serialPort_DataReceived;
                    break;
                case (int)GARRETRA_PACKET_PROTOCOL.社内_USB:
                    i_BuffReadLength = 0;
                    break;
            }
        }

        /// <summary>
        /// データ受信用の内部変数を初期化
        /// </summary>
        void Restart_DataReceive()
        {
            // Performs the same resets as Initial_DataReceive. The receive handler calls it after
            // each finished or rejected frame and on each new STX, so in 232C mode byt_receiveData
            // holds the finished frame only while the completion event handlers run.
            bl_BitEtx = false;
            bl_BitStx = false;
            switch (i_GarretraPacketProtocol)
            {
                case (int)GARRETRA_PACKET_PROTOCOL.社内_232C:
                    byt_receiveData = new byte[i_readBufferSize];
                    i_readLength = 0;
                    break;
                case (int)GARRETRA_PACKET_PROTOCOL.逐次取得:
                    serialPort.DataReceived -= serialPort_DataReceived;
                    serialPort.DataReceived += serialPort_DataReceived;
                    break;
                case (int)GARRETRA_PACKET_PROTOCOL.社内_USB:
                    i_BuffReadLength = 0;
                    break;
            }
        }

        /// <summary>
        /// COM-Configを更新
        /// </summary>
        /// <param name="blFlg">true: Closeの確認を行う / false: 背景で勝手に発行することを想定 </param>
        void ComRenew(Boolean blFlg)
        {
            // Reloading the list cancels any reconnect cycle: the next reconnect tick sees the
            // flag clear and stops its timer. Opening the drop-down calls this, so browsing ports
            // during a reconnect ends the cycle.
            bl_AutoReConnect_Exec = false;          //自動再接続は一旦ここでリセットする

            // Items are replaced wholesale; a name that is no longer present drops out of the
            // list.
            strComBuff = SerialPort.GetPortNames();
            comboBox_ComSet.Items.Clear();
            foreach (string p in strComBuff)
            {
                comboBox_ComSet.Items.Add(p);
            }
        }
        private void ComPortInfomation_Closed(object sender, EventArgs e)
        {
            // Re-enables this control when a dialog opened from it closes.
            this.IsEnabled = true;
        }

        private void button_ComRenew_Click(object sender, RoutedEventArgs e)
        {
            // The setup dialog opens only while disconnected. It is posted to the dispatcher and
            // shown modally, owned by this control's window.
            if (bl_ConnectState == false)
            {
                //接続が成功してなければ設定窓を開くことができる
                this.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    //COM再読込ボタンを押した時の動作を記述
                    SetterWindow sttWindow = new SetterWindow(this)
                    {
                        Owner = Window.GetWindow(this),
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    };
                    sttWindow.Closed += ComPortInfomation_Closed;
                    sttWindow.ShowDialog();
                }));
            }
        }
        /// <summary>
        /// //COMポートのオープン操作をボタンに反映する
        /// </summary>
        private void comPort_ControlMask_Open(string strBuffComPort)
        {
            // Posted through the dispatcher because comPort_Open can run on the serial worker
            // thread when a speed-change reply reopens the port. It locks the port list and setup
            // button and shows the stop image; the speed group is enabled only when
            // property_Enable_CS is true.
            this.Dispatcher.BeginInvoke(
            new Action(() =>
            {
                comboBox_ComSet.Text = strBuffComPort;
                comboBox_ComSet.IsEnabled = false;
                toggleButton_ComSet.Content = "Resources/StopHS.png";
                toggleButton_ComSet.IsEnabled = true;
                toggleButton_ComSet.IsChecked = true;
                button_ComRenew.Content = "Resources/Setting_Off.png";
                button_ComRenew.IsEnabled = false;

                if (bl_Enable_CS)
                {
                    groupBox_ChangeSpeed.IsEnabled = true;
                }
            }));
        }
        /// <summary>
        /// //COMポートのクローズ操作をボタンに反映する
        /// </summary>
        private void comPort_ControlMask_Close()
        {
            // Posted for the same reason as the open mask. The setup button is re-enabled only
            // when property_UseSetUp is true, and the speed group is disabled whenever the port is
            // shown closed.
            this.Dispatcher.BeginInvoke(
            new Action(() =>
            {
                comboBox_ComSet.IsEnabled = true;
                toggleButton_ComSet.Content = "Resources/PlayHS.png";
                toggleButton_ComSet.IsEnabled = true;
                toggleButton_ComSet.IsChecked = false;
                if (bl_Use_SetUp)
                {
                    button_ComRenew.Content = "Resources/Setting_On.png";
                    button_ComRenew.IsEnabled = true;
                }
                else
                {
                    button_ComRenew.Content = "Resources/Setting_Off.png";
                    button_ComRenew.IsEnabled = false;
                }
                groupBox_ChangeSpeed.IsEnabled = false;
            }));
        }
        /// <summary>
        /// //COMポートのオープンを行う
        /// </summary>
        /// <param name="strBuffComPort">オープンするポートの文字列</param>
        /// <returns>オープンの成否</returns>
        private Boolean comPort_Open(string strBuffComPort)
        {
            // Returns true only when the port was closed and Open succeeded. An already open port
            // is not reopened: the state flag is cleared, a message is shown unless suppressed,
            // and the buttons revert to closed.
            Boolean blBuffCheckFlg = false;
            try
            {
                //シリアルポートがオープンしているときはクローズする
                if (serialPort.IsOpen)
                {
                    bl_ConnectState = false;
                    if (bl_DisableMessage == false)
                    {
                        // No message appears while auto-reconnect is on and a cycle is active;
                        // otherwise each failed retry would show one.
                        if (!(bl_AutoReConnect_Enable && bl_AutoReConnect_Exec))
                        {
                            if (blSerialPortOpenRecord == false)
                            {
                                this.Dispatcher.BeginInvoke(
                                new Action(() =>
                                {
                                    MessageBox.Show("シリアルポートは既に開かれています" + "\n[WpfUcl_SerialComm_msg-01]",
                                                    "Comポートがオープンできません",
                                                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    //エラー表示用ウィンドウ終了通知 No.4
                                    OnErrorWindow_Close(new ErrorWindow_CloseEventArgs());
                                }));
                            }
                            else
                            {
                                classSASMBox = new Class_GARRETRA_MessageBox(Window.GetWindow(this));
                                classSASMBox.method_select_ShowStyle(MessageWindow.BACKGROUND_STYLE.警告_強調);
                                classSASMBox.method_Show("シリアルポートは既に開かれています" + "\n[WpfUcl_SerialComm_msg-01]",
                                                " Comポートがオープンできません ",
                                                MessageBoxButton.OK, MessageBoxImage.Error);
                                //ErrorWindowがCloseしたことを通知する 'Comがオープンできない
                                OnErrorWindow_Close(new ErrorWindow_CloseEventArgs());
                            }
                            
                        }
                    }
                    comPort_ControlMask_Close();
                }
                else
                {
                    // The flag is set before Open, and the catch clears it again if Open throws.
                    // The settings are applied on every open, so property changes made while
                    // closed take effect here.
                    bl_ConnectState = true;
                    serialPort.PortName = strBuffComPort;
                    serialPort.BaudRate = i_BaudRate;
                    serialPort.Handshake = handshake_Data;
                    serialPort.Parity = parity_Data;
                    serialPort.DataBits = i_DataBit;
                    serialPort.StopBits = stopBits_Data;
                    serialPort.NewLine = "\n";
                    //シリアルポートを開く
                    serialPort.Open();
                    //データ受信を開始できる状態にする
                    Initial_DataReceive();

                    //シリアルポートのオープンチェック用の結果
                    blBuffCheckFlg = true;
                    //モード変更する
                    comPort_ControlMask_Open(strBuffComPort);
                    //設定ファイルに保存
                    Save_SetterData(strBuffComPort);
                    //Comポートの接続状態変化通知イベント
                    OnComPortState_Change(new ComPortState_ChangeEventArgs());
                    //シリアルポートのオープンを記録する
                    blSerialPortOpenRecord = true;
                }
            }
            catch (Exception er)
            {
                // Any open failure reverts the buttons to closed, and the return value stays
                // false. Both message paths are posted to the dispatcher and raise
                // event_ErrorWindow_Close after the message call returns.
                bl_ConnectState = false;
                comPort_ControlMask_Close();
                if (bl_DisableMessage == false)
                {
                    if (!(bl_AutoReConnect_Enable && bl_AutoReConnect_Exec))
                    {
                        if (blSerialPortOpenRecord == false)
                        {
                            this.Dispatcher.BeginInvoke(
                            new Action(() =>
                            {
                                MessageBox.Show(er.Message + "\n[WpfUcl_SerialComm_msg-02]",
                                                "Comポートがオープンできません",
                                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                //ErrorWindowがCloseしたことを通知する 'Comがオープンできない No.5
                                OnErrorWindow_Close(new ErrorWindow_CloseEventArgs());
                            }));
                        }
                        else
                        {
                            this.Dispatcher.BeginInvoke(
                            new Action(() =>
                            {
                                classSASMBox = new Class_GARRETRA_MessageBox(Window.GetWindow(this));
                                classSASMBox.method_select_ShowStyle(MessageWindow.BACKGROUND_STYLE.警告_強調);
                                classSASMBox.method_Show(er.Message + "\n[WpfUcl_SerialComm_msg-02]",
                                            " Comポートがオープンできません ",
                                            MessageBoxButton.OK, MessageBoxImage.Error);
                                //ErrorWindowがCloseしたことを通知する 'Comがオープンできない No.5
                                OnErrorWindow_Close(new ErrorWindow_CloseEventArgs());
                            }));
                        }
                    }
                }
            }
            return blBuffCheckFlg;
        }

        /// <summary>
        /// //COMポートのクローズを行う
        /// </summary>
        /// <returns>オープンの成否</returns>
        private Boolean comPort_Close()
        {
            // The state event and the settings save happen only when Close succeeds.
            // bl_ConnectState and the closed-state buttons are set either way.
            Boolean blBuffCheckFlg = false;

            try
            {
                serialPort.Close();

                //シリアルポートのオープンチェック用の結果
                blBuffCheckFlg = true;

                //Comポートの接続状態変化通知イベント
                OnComPortState_Change(new ComPortState_ChangeEventArgs());
                //設定ファイルに保存
                Save_SetterData(strComName);
            }
            catch
            {
                if (bl_DisableMessage == false)
                {
                    if (!(bl_AutoReConnect_Enable && bl_AutoReConnect_Exec))
                    {
                        classSASMBox = new Class_GARRETRA_MessageBox(Window.GetWindow(this));
                        classSASMBox.method_select_ShowStyle(MessageWindow.BACKGROUND_STYLE.安全_強調);
                        classSASMBox.method_Show("シリアルポートは既に閉じられています" + "\n[WpfUcl_SerialComm_msg-03]",
                                    " Comポートがクローズできません ",
                                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        //ErrorWindowがCloseしたことを通知する 'Comがクローズできない No.6
                        OnErrorWindow_Close(new ErrorWindow_CloseEventArgs());
                    }
                }
            }
            bl_ConnectState = false;
            comPort_ControlMask_Close();

            return blBuffCheckFlg;
        }
        /// <summary>
        /// //COMポートのBaudRate変更動作
        /// </summary>
        private void comPort_Change_BaudRate(int iBuff)
        {
            
            //通信速度が異なる時
            if (i_BaudRate != iBuff)
            {
                //接続状態の時
                if (bl_ConnectState)
                {
                    //一旦接続を切る
                    comPort_Close();
                }
                //通信速度を変更
                i_BaudRate = iBuff;
                //再接続
                comPort_Open(strComName);
                //通信速度_変更 通知イベント
                OnChangeParameter_CommuSpeed(new ChangeParameter_CommuSpeedEventArgs());
            }
            else
            {
                // An unchanged rate reopens nothing; the speed event fires here only when
                // property_AnyGetInfoSpeed is true. A different rate closes the port if connected,
                // stores the rate and calls comPort_Open, which opens the port even if it had been
                // closed, and then raises the speed event.
                if (bl_AnyGetInfoSpeed)
                {
                    //通信速度_変更 通知イベント
                    OnChangeParameter_CommuSpeed(new ChangeParameter_CommuSpeedEventArgs());
                }
            }
        }
        /// <summary>
        /// //設定の変更（COM-No./Baudrateなど）があったらComポートを修正する後書きでもOK 最初にComを閉じるのだ
        /// </summary>
        private void comPort_Select_Close()
        {
            // Property setters call this after a change. The port is closed but not reopened, so
            // the new value applies on the next open.
            if (bl_ConnectState)
            {
                comPort_Close();
            }
        }

        /// <summary>
        /// //COMポートの接続処理を行う。//Open状態なら閉じる動作へ移行する
        /// </summary>
        private void Exec_toggleButton_ComSet_Click()
        {
            // The combo-box text becomes the port name for this open and later ones, including
            // method_ComOpen and the saved setting.
            strComName = comboBox_ComSet.Text;
            if (bl_ConnectState == false)
            {
                comPort_Open(strComName);
            }
            else
            {
                comPort_Close();
            }
        }
        private void toggleButton_ComSet_Click(object sender, RoutedEventArgs e)
        {
            bl_AutoReConnect_Exec = false;          // COMポート操作ボタンから操作した場合は、自動再接続は一旦ここでリセットする

            //Serial通信の開始／終了

            Exec_toggleButton_ComSet_Click();
        }

        /// <summary>
        /// ポートQListの変更があったとき
        /// </summary>
        private void comboBox_ComSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A new selection re-enables the toggle, which method_ControlEnable(false) may have
            // disabled.
            toggleButton_ComSet.IsEnabled = true;
        }

        /// <summary>
        /// ポート一覧を開いたときに一覧を更新する
        /// </summary>
        private void comboBox_ComSet_DropDownOpened(object sender, EventArgs e)
        {
            // Refreshing the list here also cancels a reconnect cycle; see ComRenew.
            ComRenew(false);
        }

        /// <summary>
        /// /送信状態表示処理 = true / End = false
        /// </summary>
        /// <param name="bl_Flg">送信状態表示</param>
        private void Indicate_SerialSend(Boolean bl_Flg)
        {
            // Lighting sets the interval and starts the shared timer, whose tick calls this with
            // false. The brush change is posted to the dispatcher so it reaches the bound object
            // on the UI thread.
            if (bl_Flg == true)
            {
                //点灯時間 (iSendingTime x 1ms)
                timer_SerialSend.Interval = TimeSpan.FromMilliseconds(iSendingTime);
                timer_SerialSend.Start();
                this.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    // The gradient comes from this control's resources; a missing key makes the
                    // cast yield null, so no background is drawn.
                    clsShowData.bind_Color_SendStateBackground =
                        this.Resources["linearGradientBrush_SendState"] as LinearGradientBrush;
                })
                    );
            }
            else
            {
                timer_SerialSend.Stop();
                this.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    clsShowData.bind_Color_SendStateBackground = Brushes.Transparent;
                })
                    );
            }
        }
        /// <summary>
        /// /受信状態表示処理 = true / End = false
        /// </summary>
        /// <param name="bl_Flg">受信状態表示</param>
        private void Indicate_SerialReceive(Boolean bl_Flg)
        {
            // Same scheme as the send indicator, using iReceivingTime. The receive handler calls
            // it on every DataReceived event, from the worker thread, before reading.
            if (bl_Flg == true)
            {
                //点灯時間 (iReceivingTime x 1ms)          
                timer_SerialReceive.Interval = TimeSpan.FromMilliseconds(iReceivingTime);     
                timer_SerialReceive.Start();
                this.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    clsShowData.bind_Color_ReceiveStateBackground =
                        this.Resources["linearGradientBrush_ReceiveState"] as LinearGradientBrush;
                })
                    );
            }
            else
            {
                timer_SerialReceive.Stop();
                this.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    clsShowData.bind_Color_ReceiveStateBackground = Brushes.Transparent;
                })
                    );
                
            }
        }

        /// <summary>
        /// /受信待ちの参照クロック処理 Timeout = true / Stop = false 
        /// </summary>
        /// <param name="bl_Flg">スタート／ストップ処理</param>
        public void Exec_SendTimer(Boolean bl_Flg)
        {
            // Public, so a host can stop or restart the reply timeout. Starting re-reads
            // i_TimeOutCount; if the time runs out, the timeout handler from the constructor fires
            // and stops the timer.
            if (bl_Flg == true)
            {
                //タイマーのインターバール (単位:ms)
                timer_ReferenceClock.Interval = TimeSpan.FromMilliseconds(i_TimeOutCount);
                timer_ReferenceClock.Start();
            }
            else
            {
                timer_ReferenceClock.Stop();
            }
        }
        /// <summary>
        /// /繰返し送信の周期処理 Start = true / Stop = false 
        /// </summary>
        /// <param name="bl_Flg">スタート／ストップ処理</param>
        private void Exec_RepeatSendTimer(Boolean bl_Flg)
        {
            // The period is read when starting, so a new method_SendRepeat period applies from its
            // first send.
            if (bl_Flg == true)
            {
                //タイマーのインターバール (単位:ms)
                timer_RepeatSend.Interval = TimeSpan.FromMilliseconds(i_GARRETRA_RepeatSend_Time);
                timer_RepeatSend.Start();
            }
            else
            {
                timer_RepeatSend.Stop();
            }
        }

        /// <summary>
        /// Nothing happens when the port is already closed.
        /// </summary>
        private void serialComm_Closed()
        {
            //sCommをClose
            if (serialPort.IsOpen)
            {
                comPort_Close();
                //設定ファイルに保存
                Save_SetterData(strComName);
            }
        }

        /// <summary>
        /// データ送信処理
        /// </summary>
        /// <param name="b_Msg">送信データ</param>
        /// <param name="iDataCount">送信バイト数 (-1: 全て)</param>
        private void serialPort_DataSend(byte[] b_Msg, int iDataCount)
        {
            // With iDataCount -1 everything is sent; otherwise the smaller of the array length and
            // iDataCount. Example: a 10-byte array with 4 sends 4, and with 20 sends 10. Any other
            // negative count reaches Write as a negative length, which throws and takes the
            // failure path below.
            try
            {
                int iSendCount;
                if (iDataCount == -1)
                {
                    iSendCount = b_Msg.Length;
                }
                else
                {
                    iSendCount = b_Msg.Length;
                    if (iSendCount >= iDataCount)
                    {
                        iSendCount = iDataCount;
                    }
                }
                // The reply timeout starts only after Write returns, so i_TimeOutCount is counted
                // from then.
                serialPort.Write(b_Msg, 0, iSendCount);
                //受信待ちの開始
                Exec_SendTimer(true);
                Indicate_SerialSend(true);

                //送信データを記憶
                byt_sendData = new byte[iSendCount];
                // A copy is kept, so property_SendData shows what was sent even if the caller
                // later changes its array. event_SendProcess_Complete is raised on the calling
                // thread.
                Buffer.BlockCopy(b_Msg, 0, byt_sendData, 0, iSendCount);
                //送信処理終了通知
                OnSendProcess_Complete(new SendProcess_NoticeEventArgs());
            }
            catch (Exception er)
            {
                // With auto-reconnect on and a connection, the toggle action closes the port and
                // the reconnect timer starts, retrying every i_AutoReConnectTime ms; the failed
                // send itself is not retried. With auto-reconnect off, the toggle action closes an
                // open port, or tries to open the combo-box port if already closed, and then shows
                // a message unless suppressed.
                if (bl_AutoReConnect_Enable)
                {
                    if (bl_ConnectState)
                    {
                        //切断して自動再接続を開始する
                        bl_AutoReConnect_Exec = true;
                        Exec_toggleButton_ComSet_Click();
                        timer_AutoReConnect.Interval = TimeSpan.FromMilliseconds(i_AutoReConnectTime);
                        timer_AutoReConnect.Start();
                    }
                    else if (bl_DisableMessage == false)
                    {
                        classSASMBox = new Class_GARRETRA_MessageBox(Window.GetWindow(this));
                        classSASMBox.method_select_ShowStyle(MessageWindow.BACKGROUND_STYLE.警告_強調);
                        classSASMBox.method_Show(er.Message + "\n[WpfUcl_SerialComm_msg-04]",
                                    " 送信_失敗 ",
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                        OnErrorWindow_Close(new ErrorWindow_CloseEventArgs());
                    }
                }
                else
                {
                    Exec_toggleButton_ComSet_Click();
                    if (bl_DisableMessage == false)
                    {
                        classSASMBox = new Class_GARRETRA_MessageBox(Window.GetWindow(this));
                        classSASMBox.method_select_ShowStyle(MessageWindow.BACKGROUND_STYLE.警告_強調);
                        classSASMBox.method_Show(er.Message + "\n[WpfUcl_SerialComm_msg-05]",
                                    " 送信_失敗 ",
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                        OnErrorWindow_Close(new ErrorWindow_CloseEventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// 繰返し送信の送信処理
        /// </summary>
        /// <param name="bl_First">true: 初回送信</param>
        private void serialPort_RepeatSend(Boolean bl_First)
        {
            try
            {
                // Every repeat write restarts the reply timeout. Later write errors are ignored and
                // the timer tries again on the next tick. A failed first write ends the repeat.
                serialPort.Write(byt_GARRETRA_RepeatSend_Data, 0, byt_GARRETRA_RepeatSend_Data.Length);
                // Repeat writes raise no event_SendProcess_Complete and, after the first, leave
                // property_SendData unchanged.
                Exec_SendTimer(true);
                if (bl_First)
                {
                    Exec_RepeatSendTimer(true);
                    int iSendCount = byt_GARRETRA_RepeatSend_Data.Length;
                    byt_sendData = new byte[iSendCount];
                    Buffer.BlockCopy(byt_GARRETRA_RepeatSend_Data, 0, byt_sendData, 0, iSendCount);
                }
                Indicate_SerialSend(true);
            }
            catch (Exception)
            {
                if (bl_First)
                {
                    serialPort_RepeatStop();
                }
            }
        }

        /// <summary>
        /// 繰返し送信の終了処理
        /// </summary>
        private void serialPort_RepeatStop()
        {
            // bl_GARRETRA_NoReturn is cleared, so later version replies are passed on as plain data
            // until a version request sets it again.
            Exec_RepeatSendTimer(false);
            bl_GARRETRA_NoReturn = false;
            bl_GARRETRA_RepeatSend_Exec = false;
        }

        /// <summary>
        /// データ受信処理
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the SerialPort worker thread for each DataReceived event. One frame may
            // arrive over several calls, and one call may hold the tail of one frame and the start
            // of the next, so all parse state lives in fields between calls.
            int iReadCount;
            switch (i_GarretraPacketProtocol)
            {
                case (int)GARRETRA_PACKET_PROTOCOL.社内_232C:
                    // A Read that returns nothing or throws drops any partial frame.
                    Indicate_SerialReceive(true);
                    try
                    {
                        iReadCount = serialPort.Read(byt_receiveTemp, 0, byt_receiveTemp.Length);
                        if (iReadCount == 0)
                        {
                            Initial_DataReceive();
                            return;
                        }
                    }
                    catch
                    {
                        Initial_DataReceive();
                        return;
                    }
                    //バッファを超える場合は破棄
                    if (i_readLength + iReadCount > i_readBufferSize)
                    {
                        // The chunk would overflow the assembly buffer. Example: with 2048 bytes,
                        // 2000 already held and 100 just read, 2100 exceeds 2048, so the partial
                        // frame and this whole chunk are dropped, including any STX inside it.
                        Initial_DataReceive();
                        return;
                    }
                    // Bytes before the first STX are ignored. Inside a frame, 0x03 always ends the
                    // data part, so the data cannot contain that value, and the byte after ETX is
                    // the BCC.
                    for (int i = 0; i < iReadCount; i++)
                    {
                        if (bl_BitStx)
                        {
                            //２回目のSTX検出
                            if (bl_2ndStx_Restart && byt_receiveTemp[i] == 0x02)
                            {
                                // A second STX restarts the frame at that byte, except right after
                                // ETX when property_AfterEtxEnableStx is true; then it falls
                                // through and is checked as the BCC.
                                if (bl_BitEtx)
                                {
                                    if (!bl_AfterEtx_EnableStx)
                                    {
                                        Restart_DataReceive();
                                        byt_receiveBuffer[0] = 0x02;
                                        i_readLength = 1;
                                        bl_BitStx = true;
                                        continue;
                                    }
                                }
                                else
                                {
                                    Restart_DataReceive();
                                    byt_receiveBuffer[0] = 0x02;
                                    i_readLength = 1;
                                    bl_BitStx = true;
                                    continue;
                                }
                            }
                            if (bl_BitEtx)
                            {
                                //BCCの判定
                                byt_receiveBuffer[i_readLength] = byt_receiveTemp[i];
                                // The BCC sits at index i_readLength, so passing i_readLength+1
                                // makes CheckBccCalc cover indexes 1 to i_readLength-1, from after
                                // STX through ETX. A mismatch drops the frame with no event, and
                                // the reply timeout keeps running.
                                if (byt_receiveBuffer[i_readLength] == CheckBccCalc(byt_receiveBuffer, i_readLength + 1))
                                {
                                    // A valid frame stops the reply timeout, which also lets the
                                    // repeat timer send its next frame.
                                    Exec_SendTimer(false);
                                    blReceiveGARRETRA = false;
                                    // iAnalyzeMode picks the consumer: 0 and 1 open the version
                                    // view with 8- or 10-byte entries, 2 changes the speed, and -1
                                    // raises event_ReceiveData_Complete. Version replies go to the
                                    // view only while bl_GARRETRA_NoReturn is set by a version
                                    // request or a repeat run.
                                    int iAnalyzeMode = -1;
                                    //"garretra" の確認
                                    if (byt_receiveBuffer[1] == 0x73 && byt_receiveBuffer[2] == 0x61 && byt_receiveBuffer[3] == 0x73)
                                    {
                                        blReceiveGARRETRA = true;
                                        if (byt_receiveBuffer[4] == 0x30)
                                        {
                                            switch (byt_receiveBuffer[5])
                                            {
                                                //garretra00 通常バージョン
                                                case 0x30:
                                                    if (bl_GARRETRA_NoReturn)
                                                    {
                                                        iAnalyzeMode = 0;
                                                    }
                                                    break;
                                                //garretra01 詳細バージョン
                                                case 0x31:
                                                    if (bl_GARRETRA_NoReturn)
                                                    {
                                                        iAnalyzeMode = 1;
                                                    }
                                                    break;
                                                //garretra0F 通信速度_変更
                                                case 0x46:
                                                    // A speed reply must have its BCC at index 9: STX,
                                                    // five command bytes, two data bytes at 6 and 7, ETX
                                                    // at 8 and the BCC at 9, ten bytes in all. Other
                                                    // lengths fall to the default and are passed on as
                                                    // plain data.
                                                    if (i_readLength == 9)
                                                    {
                                                        iAnalyzeMode = 2;
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                    // The finished frame, STX through BCC, is copied out at its
                                    // exact length. property_readLength is the BCC index, one less
                                    // than the array length, and both hold until
                                    // Restart_DataReceive below resets them.
                                    byt_receiveData = new byte[i_readLength + 1];
                                    Buffer.BlockCopy(byt_receiveBuffer, 0, byt_receiveData, 0, i_readLength + 1);
                                    switch (iAnalyzeMode)
                                    {
                                        case 0:
                                            // The analyzers run on this worker thread and post
                                            // their window and combo-box work to the dispatcher;
                                            // comPort_Change_BaudRate may close and reopen the
                                            // port from here.
                                            Analyze_GARRETRA_Version(byt_receiveData, GARRETRA_VERSION_LENGTH_NORMAL);
                                            break;
                                        case 1:
                                            Analyze_GARRETRA_Version(byt_receiveData, GARRETRA_VERSION_LENGTH_DETAIL);
                                            break;
                                        case 2:
                                            Analyze_ChangeSpeed(byt_receiveData);
                                            break;
                                        default:
                                            //受信データ完了通知
                                            OnReceiveData_Complete(new ReceiveData_CompleteEventArgs());
                                            break;
                                    }
                                    Restart_DataReceive();
                                }
                                else
                                {
                                    Restart_DataReceive();
                                }
                            }
                            else if (byt_receiveTemp[i] == 0x03)
                            {
                                //ETX検出
                                byt_receiveBuffer[i_readLength] = 0x03;
                                // ETX is stored and counted, so i_readLength then points at the
                                // BCC slot.
                                i_readLength++;
                                bl_BitEtx = true;
                            }
                            else
                            {
                                byt_receiveBuffer[i_readLength] = byt_receiveTemp[i];
                                i_readLength++;
                            }
                        }
                        else if (byt_receiveTemp[i] == 0x02)
                        {
                            //STX検出
                            Restart_DataReceive();
                            // STX starts a frame: the state is reset and the STX is kept at index
                            // 0, which the BCC check skips.
                            byt_receiveBuffer[0] = 0x02;
                            i_readLength = 1;
                            bl_BitStx = true;
                        }
                    }
                    break;
                case (int)GARRETRA_PACKET_PROTOCOL.社内_USB:
                    // Every call restarts the reply timeout, so it measures silence since the last
                    // chunk rather than since the send; only a complete frame stops it.
                    Indicate_SerialReceive(true);
                    Exec_SendTimer(false);
                    Exec_SendTimer(true);
                    try
                    {
                        // Only the bytes already waiting are read. The chunk check below drops the
                        // partial frame and the chunk when they would overflow the buffer.
                        int iBytesToRead = serialPort.BytesToRead;
                        if (iBytesToRead > 0)
                        {
                            iReadCount = serialPort.Read(byt_receiveTemp, 0, iBytesToRead);
                            if (iReadCount == 0)
                            {
                                // An empty read returns without resetting, keeping the partial
                                // frame.
                                return;
                            }
                            //バッファを超える場合は破棄
                            if (i_BuffReadLength + iReadCount > i_readBufferSize)
                            {
                                Initial_DataReceive();
                                return;
                            }
                            for (int i = 0; i < iReadCount; i++)
                            {
                                if (bl_BitStx)
                                {
                                    byt_receiveBuffer[i_BuffReadLength] = byt_receiveTemp[i];
                                    i_BuffReadLength++;
                                    // Once the byte count reaches the parsed length, the frame is
                                    // accepted only if the count matches exactly and the last two
                                    // bytes are 0xFF. Example: a header giving 0x20 means 32 bytes
                                    // in total, made of four header bytes, 26 payload bytes and
                                    // the two 0xFF bytes. Anything else is dropped without an
                                    // event.
                                    if (i_BuffReadLength >= i_FlameLength)
                                    {
                                        //フレーム長と終端 (0xFF 0xFF) の確認
                                        if (i_FlameLength == i_BuffReadLength
                                            && byt_receiveBuffer[i_BuffReadLength - 1] == 0xFF
                                            && byt_receiveBuffer[i_BuffReadLength - 2] == 0xFF)
                                        {
                                            byt_receiveData = new byte[i_BuffReadLength];
                                            Buffer.BlockCopy(byt_receiveBuffer, 0, byt_receiveData, 0, i_BuffReadLength);
                                            // i_readLength takes the frame length so
                                            // property_readLength reports it; byt_receiveData
                                            // keeps the header and end bytes.
                                            i_readLength = i_BuffReadLength;
                                            Exec_SendTimer(false);
                                            //受信データ完了通知
                                            OnReceiveData_Complete(new ReceiveData_CompleteEventArgs());
                                            Restart_DataReceive();
                                        }
                                        else
                                        {
                                            Restart_DataReceive();
                                        }
                                    }
                                }
                                else if (i_BuffReadLength == 0)
                                {
                                    //フレーム長の先頭
                                    str_FlameLenght = BitConverter.ToString(byt_receiveTemp, i, 1);
                                    byt_receiveBuffer[i_BuffReadLength] = byt_receiveTemp[i];
                                    i_BuffReadLength++;
                                }
                                else
                                {
                                    str_FlameLenght += BitConverter.ToString(byt_receiveTemp, i, 1);
                                    byt_receiveBuffer[i_BuffReadLength] = byt_receiveTemp[i];
                                    i_BuffReadLength++;
                                    // The header is four bytes read as big-endian hex text, each
                                    // byte becoming two hex characters. For example, 0x00 0x00
                                    // 0x01 0x0A becomes 0000010A, which parses to 266.
                                    if (i_BuffReadLength >= 4)
                                    {
                                        //フレーム長の確定
                                        if (int.TryParse(str_FlameLenght, NumberStyles.AllowHexSpecifier, NumberFormatInfo.CurrentInfo, out i_FlameLength))
                                        {
                                            // A length above the buffer size, or text that fails
                                            // to parse, drops the frame and waits for a new
                                            // header.
                                            if (i_FlameLength > i_readBufferSize)
                                            {
                                                Initial_DataReceive();
                                            }
                                            else
                                            {
                                                bl_BitStx = true;
                                            }
                                        }
                                        else
                                        {
                                            Initial_DataReceive();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        Initial_DataReceive();
                    }
                    break;
                case (int)GARRETRA_PACKET_PROTOCOL.逐次取得:
                    // Every waiting byte is handed over as one bundle, with no framing. The
                    // handler detaches itself before reading, so no further DataReceived calls
                    // arrive until Initial_DataReceive or Restart_DataReceive re-attach it, for
                    // example through method_ClearReceiveData or a reply timeout after a later
                    // send.
                    Indicate_SerialReceive(true);
                    try
                    {
                        if (serialPort.BytesToRead > 0)
                        {
                            //受信データを取り出すまで受信を止める
                            serialPort.DataReceived -= serialPort_DataReceived;
                            int iBytesToRead = serialPort.BytesToRead;
                            iReadCount = serialPort.Read(byt_receiveBuffer, 0, iBytesToRead);
                            // Receiving any bytes stops the reply timeout.
                            Exec_SendTimer(false);
                            if (iReadCount == 0)
                            {
                                Initial_DataReceive();
                                return;
                            }
                            i_BuffReadLength = iReadCount;
                            if (i_BuffReadLength > i_readBufferSize)
                            {
                                Initial_DataReceive();
                                return;
                            }
                            i_readLength = i_BuffReadLength;
                            i_BuffReadLength = 0;
                            // The bundle is copied at its exact length for property_ReceiveData,
                            // and property_readLength gives the same count.
                            byt_receiveData = new byte[i_readLength];
                            Buffer.BlockCopy(byt_receiveBuffer, 0, byt_receiveData, 0, i_readLength);
                            //データ受信通知
                            OnReceiveData_Bundle(new ReceiveData_BundleEventArgs());
                        }
                    }
                    catch
                    {
                        Initial_DataReceive();
                    }
                    break;
            }
        }

        /// <summary>
        /// 信号線の状態変化
        /// </summary>
        private void serialPort_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            // Keeps the latest CTS, DSR and DCD levels for the property_SignalPinState_ getters
            // and raises one event per change on the serial worker thread. Other pin changes, such
            // as ring or break, are ignored.
            switch (e.EventType)
            {
                case SerialPinChange.CtsChanged:
                    bl_SignalPinState_CTS = serialPort.CtsHolding;
                    OnSignalPinChange_CTS(new SignalPinChange_CTSEventArgs());
                    break;
                case SerialPinChange.DsrChanged:
                    bl_SignalPinState_DSR = serialPort.DsrHolding;
                    OnSignalPinChange_DSR(new SignalPinChange_DSREventArgs());
                    break;
                case SerialPinChange.CDChanged:
                    bl_SignalPinState_DCD = serialPort.CDHolding;
                    OnSignalPinChange_DCD(new SignalPinChange_DCDEventArgs());
                    break;
            }
        }

        /// <summary>
        /// 通信速度_変更の表示制御
        /// </summary>
        private void Indicate_ChangeSpeed_Visibility()
        {
            // Places the two group boxes in the two-row, two-column grid. The right and left
            // positions put them side by side with a 4:3 or 3:4 column split. Top and bottom stack
            // them across both columns. For 未使用 or any other value, the speed group collapses and
            // the port group fills the grid.
            GridLength gLength = new GridLength();
            switch (i_Position_CS)
            {
                case (int)POSITION_CS.右側:
                    gLength = new GridLength(4, GridUnitType.Star);
                    columnDefinition_0.Width = gLength;
                    gLength = new GridLength(3, GridUnitType.Star);
                    columnDefinition_1.Width = gLength;
                    Grid.SetColumn(groupBox_ChangeSpeed, 1);
                    Grid.SetColumnSpan(groupBox_ChangeSpeed, 1);
                    Grid.SetRow(groupBox_ChangeSpeed, 0);
                    Grid.SetRowSpan(groupBox_ChangeSpeed, 2);
                    groupBox_ChangeSpeed.Visibility = System.Windows.Visibility.Visible;
                    Grid.SetColumn(groupBox_ComSet, 0);
                    Grid.SetColumnSpan(groupBox_ComSet, 1);
                    Grid.SetRow(groupBox_ComSet, 0);
                    Grid.SetRowSpan(groupBox_ComSet, 2);
                    break;
                case (int)POSITION_CS.上側:
                    Grid.SetColumn(groupBox_ChangeSpeed, 0);
                    Grid.SetColumnSpan(groupBox_ChangeSpeed, 2);
                    Grid.SetRow(groupBox_ChangeSpeed, 0);
                    Grid.SetRowSpan(groupBox_ChangeSpeed, 1);
                    groupBox_ChangeSpeed.Visibility = System.Windows.Visibility.Visible;
                    Grid.SetColumn(groupBox_ComSet, 0);
                    Grid.SetColumnSpan(groupBox_ComSet, 2);
                    Grid.SetRow(groupBox_ComSet, 1);
                    Grid.SetRowSpan(groupBox_ComSet, 1);
                    break;
                case (int)POSITION_CS.左側:
                    gLength = new GridLength(3, GridUnitType.Star);
                    columnDefinition_0.Width = gLength;
                    gLength = new GridLength(4, GridUnitType.Star);
                    columnDefinition_1.Width = gLength;
                    Grid.SetColumn(groupBox_ComSet, 1);
                    Grid.SetColumnSpan(groupBox_ComSet, 1);
                    Grid.SetRow(groupBox_ComSet, 0);
                    Grid.SetRowSpan(groupBox_ComSet, 2);
                    Grid.SetColumn(groupBox_ChangeSpeed, 0);
                    Grid.SetColumnSpan(groupBox_ChangeSpeed, 1);
                    Grid.SetRow(groupBox_ChangeSpeed, 0);
                    Grid.SetRowSpan(groupBox_ChangeSpeed, 2);
                    groupBox_ChangeSpeed.Visibility = System.Windows.Visibility.Visible;
                    break;
                case (int)POSITION_CS.下側:
                    Grid.SetColumn(groupBox_ComSet, 0);
                    Grid.SetColumnSpan(groupBox_ComSet, 2);
                    Grid.SetRow(groupBox_ComSet, 0);
                    Grid.SetRowSpan(groupBox_ComSet, 1);
                    Grid.SetColumn(groupBox_ChangeSpeed, 0);
                    Grid.SetColumnSpan(groupBox_ChangeSpeed, 2);
                    Grid.SetRow(groupBox_ChangeSpeed, 1);
                    Grid.SetRowSpan(groupBox_ChangeSpeed, 1);
                    groupBox_ChangeSpeed.Visibility = System.Windows.Visibility.Visible;
                    break;
                case (int)POSITION_CS.未使用:
                default:
                    groupBox_ChangeSpeed.Visibility = System.Windows.Visibility.Collapsed;
                    Grid.SetColumn(groupBox_ComSet, 0);
                    Grid.SetColumnSpan(groupBox_ComSet, 2);
                    Grid.SetRow(groupBox_ComSet, 0);
                    Grid.SetRowSpan(groupBox_ComSet, 2);
                    break;
            }
        }
        /// <summary>
        /// 通信速度_変更の利用制御
        /// </summary>
        private void Indicate_ChangeSpeed_Enable()
        {
            // The open and close masks and method_ControlEnable also switch this group, so later
            // calls can override the value set here.
            groupBox_ChangeSpeed.IsEnabled = bl_Enable_CS;
        }

        // comboBox_ChangeSpeedに表示するインデックス用
        public int iBuffCSIndex { get; set; }
        /// <summary>
        /// 通信速度_変更のコンボボックスの初期化
        /// </summary>
        private void Initial_ComboBoxItem()
        {
            // Rebuilds the speed list on the dispatcher: デフォルト first, then each enabled rate from
            // 38400 down to 110, then 状態確認 last. iBuffCSIndex tracks the index of the last added
            // item, so the entry that matches the initial rate gets selected. Example: with only
            // 38400, 19200 and 9600 enabled and an initial 9600, the items are 0 to 4 and index 3
            // is selected. No selection is made when the initial rate is not listed.
            this.Dispatcher.BeginInvoke(
            new Action(() =>
            {
                iBuffCSIndex = 0;
                comboBox_ChangeSpeed.Items.Clear();

                //先頭の項目は必ず追加
                ComboBoxItem cmb_Item_00 = new ComboBoxItem();
                cmb_Item_00.Content = "デフォルト";
                comboBox_ChangeSpeed.Items.Add(cmb_Item_00);

                if (bl_Use_38400)
                {
                    //項目の追加
                    iBuffCSIndex++;
                    ComboBoxItem cmb_Item_01 = new ComboBoxItem();
                    cmb_Item_01.Content = "38400";
                    comboBox_ChangeSpeed.Items.Add(cmb_Item_01);

                    //初期値の設定
                    if (i_InitialBaudRate == 38400)
                    {
                        comboBox_ChangeSpeed.SelectedIndex = iBuffCSIndex;
                    }
                }

                if (bl_Use_19200)
                {
                    iBuffCSIndex++;
                    ComboBoxItem cmb_Item_02 = new ComboBoxItem();
                    cmb_Item_02.Content = "19200";
                    comboBox_ChangeSpeed.Items.Add(cmb_Item_02);

                    if (i_InitialBaudRate == 19200)
                    {
                        comboBox_ChangeSpeed.SelectedIndex = iBuffCSIndex;
                    }
                }

                if (bl_Use_9600)
                {
                    iBuffCSIndex++;
                    ComboBoxItem cmb_Item_03 = new ComboBoxItem();
                    cmb_Item_03.Content = "9600";
                    comboBox_ChangeSpeed.Items.Add(cmb_Item_03);

                    if (i_InitialBaudRate == 9600)
                    {
                        comboBox_ChangeSpeed.SelectedIndex = iBuffCSIndex;
                    }
                }

                if (bl_Use_4800)
                {
                    iBuffCSIndex++;
                    ComboBoxItem cmb_Item_04 = new ComboBoxItem();
                    cmb_Item_04.Content = "4800";
                    comboBox_ChangeSpeed.Items.Add(cmb_Item_04);

                    if (i_InitialBaudRate == 4800)
                    {
                        comboBox_ChangeSpeed.SelectedIndex = iBuffCSIndex;
                    }
                }


                if (bl_Use_2400)
                {
                    iBuffCSIndex++;
                    ComboBoxItem cmb_Item_05 = new ComboBoxItem();
                    cmb_Item_05.Content = "2400";
                    comboBox_ChangeSpeed.Items.Add(cmb_Item_05);

                    if (i_InitialBaudRate == 2400)
                    {
                        comboBox_ChangeSpeed.SelectedIndex = iBuffCSIndex;
                    }
                }


                if (bl_Use_1200)
                {
                    iBuffCSIndex++;
                    ComboBoxItem cmb_Item_06 = new ComboBoxItem();
                    cmb_Item_06.Content = "1200";
                    comboBox_ChangeSpeed.Items.Add(cmb_Item_06);

                    if (i_InitialBaudRate == 1200)
                    {
                        comboBox_ChangeSpeed.SelectedIndex = iBuffCSIndex;
                    }
                }

                if (bl_Use_600)
                {
                    iBuffCSIndex++;
                    ComboBoxItem cmb_Item_07 = new ComboBoxItem();
                    cmb_Item_07.Content = "600";
                    comboBox_ChangeSpeed.Items.Add(cmb_Item_07);

                    if (i_InitialBaudRate == 600)
                    {
                        comboBox_ChangeSpeed.SelectedIndex = iBuffCSIndex;
                    }
                }

                if (bl_Use_300)
                {
                    iBuffCSIndex++;
                    ComboBoxItem cmb_Item_08 = new ComboBoxItem();
                    cmb_Item_08.Content = "300";
                    comboBox_ChangeSpeed.Items.Add(cmb_Item_08);

                    if (i_InitialBaudRate == 300)
                    {
                        comboBox_ChangeSpeed.SelectedIndex = iBuffCSIndex;
                    }
                }

                if (bl_Use_150)
                {
                    iBuffCSIndex++;
                    ComboBoxItem cmb_Item_09 = new ComboBoxItem();
                    cmb_Item_09.Content = "150";
                    comboBox_ChangeSpeed.Items.Add(cmb_Item_09);

                    if (i_InitialBaudRate == 150)
                    {
                        comboBox_ChangeSpeed.SelectedIndex = iBuffCSIndex;
                    }
                }

                if (bl_Use_110)
                {
                    iBuffCSIndex++;
                    ComboBoxItem cmb_Item_10 = new ComboBoxItem();
                    cmb_Item_10.Content = "110";
                    comboBox_ChangeSpeed.Items.Add(cmb_Item_10);

                    if (i_InitialBaudRate == 110)
                    {
                        comboBox_ChangeSpeed.SelectedIndex = iBuffCSIndex;
                    }
                }

                //最後に必ず状態確認項目を追加
                ComboBoxItem cmb_ItemA = new ComboBoxItem();
                cmb_ItemA.Content = "状態確認";
                comboBox_ChangeSpeed.Items.Add(cmb_ItemA);
            }));
        }

        /// <summary>
        /// 通信速度_変更 ［送信ボタン］ 押下
        /// </summary>
        private void button_ChangeSpeed_Click(object sender, RoutedEventArgs e)
        {
            // Maps the selected text to a speed command and sends it through
            // method_SendData(string), so it is framed in 232C mode. Normal mode sends a
            // two-character code after the prefix and compatible mode a one-character code.
            // Unknown text, including 状態確認, sends the status request. Analyze_ChangeSpeed handles
            // the reply once the receive handler sees a ten-byte speed frame.
            switch (comboBox_ChangeSpeed.Text)
            {
                case "9600":
                    if (!bl_CompatibleOldChangeSpeed)
                    {   //GARRETRA0F08
                        method_SendData("GARRETRA0F08");
                    }
                    else
                    {   //GARRETRA0F8
                        method_SendData("GARRETRA0F8");
                    }
                    break;
                case "19200":
                    if (!bl_CompatibleOldChangeSpeed)
                    {   //GARRETRA0F09
                        method_SendData("GARRETRA0F09");
                    }
                    else
                    {   //GARRETRA0F9
                        method_SendData("GARRETRA0F9");
                    }
                    break;
                case "38400":
                    if (!bl_CompatibleOldChangeSpeed)
                    {   //GARRETRA0F0B
                        method_SendData("GARRETRA0F0B");
                    }
                    else
                    {   //GARRETRA0FB
                        method_SendData("GARRETRA0FB");
                    }
                    break;
                case "4800":
                    if (!bl_CompatibleOldChangeSpeed)
                    {   //GARRETRA0F07
                        method_SendData("GARRETRA0F07");
                    }
                    else
                    {   //GARRETRA0F7
                        method_SendData("GARRETRA0F7");
                    }
                    break;
                case "2400":
                    if (!bl_CompatibleOldChangeSpeed)
                    {   //GARRETRA0F06
                        method_SendData("GARRETRA0F06");
                    }
                    else
                    {   //GARRETRA0F6
                        method_SendData("GARRETRA0F6");
                    }
                    break;
                case "1200":
                    if (!bl_CompatibleOldChangeSpeed)
                    {   //GARRETRA0F05
                        method_SendData("GARRETRA0F05");
                    }
                    else
                    {   //GARRETRA0F5
                        method_SendData("GARRETRA0F5");
                    }
                    break;
                case "600":
                    if (!bl_CompatibleOldChangeSpeed)
                    {   //GARRETRA0F04
                        method_SendData("GARRETRA0F04");
                    }
                    else
                    {   //GARRETRA0F4
                        method_SendData("GARRETRA0F4");
                    }
                    break;
                case "300":
                    if (!bl_CompatibleOldChangeSpeed)
                    {   //GARRETRA0F03
                        method_SendData("GARRETRA0F03");
                    }
                    else
                    {   //GARRETRA0F3
                        method_SendData("GARRETRA0F3");
                    }
                    break;
                case "150":
                    if (!bl_CompatibleOldChangeSpeed)
                    {   //GARRETRA0F02
                        method_SendData("GARRETRA0F02");
                    }
                    else
                    {   //GARRETRA0F2
                        method_SendData("GARRETRA0F2");
                    }
                    break;
                case "110":
                    if (!bl_CompatibleOldChangeSpeed)
                    {   //GARRETRA0F01
                        method_SendData("GARRETRA0F01");
                    }
                    else
                    {   //GARRETRA0F1
                        method_SendData("GARRETRA0F1");
                    }
                    break;
                case "31250":
                    if (!bl_CompatibleOldChangeSpeed)
                    {   //GARRETRA0F0A
                        method_SendData("GARRETRA0F0A");
                    }
                    else
                    {   //GARRETRA0FA
                        method_SendData("GARRETRA0FA");
                    }
                    break;
                case "デフォルト":
                    if (!bl_CompatibleOldChangeSpeed)
                    {   //GARRETRA0F00
                        method_SendData("GARRETRA0F00");
                    }
                    else
                    {   //GARRETRA0F0
                        method_SendData("GARRETRA0F0");
                    }
                    break;
                case "状態確認":
                default:
                    if (!bl_CompatibleOldChangeSpeed)
                    {   //GARRETRA0F0F
                        method_SendData("GARRETRA0F0F");
                    }
                    else
                    {   //GARRETRA0FF
                        method_SendData("GARRETRA0FF");
                    }
                    break;
            }
        }

        /// <summary>
        /// 通信速度_変更 ［受信解析］
        /// </summary>
        private void Analyze_ChangeSpeed(byte[] bMsg)
        {
            int iBuffRate;
            // Turns the reply's data bytes into a rate, applies it through
            // comPort_Change_BaudRate, then selects the matching list entry. In normal mode bytes
            // 6 and 7 combine big-endian: 0x30 and 0x38 give 0x3038, the 9600 case below. In
            // compatible mode byte 6 alone is used.
            int iBuffIndex = 6; //DATAの先頭INDEX
            ushort sBuffRetsu = 0x0000;

            if (!bl_CompatibleOldChangeSpeed)
            {
                sBuffRetsu = (ushort)((bMsg[iBuffIndex] << 8) & 0xFF00);
                sBuffRetsu += (bMsg[iBuffIndex + 1]);
            }
            else
            {
                sBuffRetsu = (ushort)bMsg[iBuffIndex];
            }
            switch (sBuffRetsu)
            {
                //現状設定
                case 0x3030:
                    // This case returns to the rate recorded when the constructor started, not to
                    // the saved setting.
                    iBuffRate = i_InitialBaudRate;
                    break;
                //baud9600
                case 0x3038:
                    iBuffRate = (int)BAUDRATE.Baud_9600;
                    break;
                //baud19200
                case 0x3039:
                    iBuffRate = (int)BAUDRATE.Baud_19200;
                    break;
                //baud38400
                case 0x3042:
                case 0x3062:
                    iBuffRate = (int)BAUDRATE.Baud_38400;
                    break;
                //baud4800
                case 0x3037:
                    iBuffRate = (int)BAUDRATE.Baud_4800;
                    break;
                //baud2400
                case 0x3036:
                    iBuffRate = (int)BAUDRATE.Baud_2400;
                    break;
                //baud1200
                case 0x3035:
                    iBuffRate = (int)BAUDRATE.Baud_1200;
                    break;
                //baud600
                case 0x3034:
                    iBuffRate = (int)BAUDRATE.Baud_600;
                    break;
                //baud300
                case 0x3033:
                    iBuffRate = (int)BAUDRATE.Baud_300;
                    break;
                //baud150
                case 0x3032:
                    iBuffRate = (int)BAUDRATE.Baud_150;
                    break;
                //baud110
                case 0x3031:
                    iBuffRate = (int)BAUDRATE.Baud_110;
                    break;
                //状態確認        
                case 0x3046:
                case 0x3066:
                default:
                    // Status and unknown codes keep the current rate. comPort_Change_BaudRate then
                    // reopens nothing, and raises the speed event only if property_AnyGetInfoSpeed
                    // is true.
                    iBuffRate = i_BaudRate;
                    break;
            }
            // Runs on the serial worker thread. A changed rate closes and reopens the port from
            // this thread, and that open also resets the receive state.
            comPort_Change_BaudRate((int)iBuffRate);

            this.Dispatcher.BeginInvoke(
            new Action(() =>
            {
                // Selection matches on item text, so a rate whose bl_Use_ flag is off finds no
                // item. In that case nothing is selected and event_ReceiveProcess_Complete is not
                // raised.
                string s_RateCode = (iBuffRate).ToString();
                foreach (ComboBoxItem p in comboBox_ChangeSpeed.Items)
                {
                    if (p.Content.ToString() == s_RateCode)
                    {
                        comboBox_ChangeSpeed.SelectedItem = p;
                        //送受信が完了したかの通知 ※Data受信
                        OnReceiveProcess_Complete(new ReceiveProcess_NoticeEventArgs());
                        break;
                    }
                }
            }));
        }

        /// <summary>
        /// SASコマンド [GARRETRA00/01] バージョン受信から解析・表示・
        /// BCC以外通常8Byte (表記:W&quot;)が４件 + 改行コード 合計41Byte
        /// BCC以外通常10Byte(表記:W&quot;」;)が４件 + 改行コード 合計51Byte
        /// </summary>
        /// <param name="byteMsg">受信したByte配列</param>
        private void Analyze_GARRETRA_Version(byte[] byteMsg, int iCount)
        {
            // The data bytes are the frame length minus eight, for STX, five command bytes, ETX
            // and BCC, and they must split evenly into iCount-byte entries. Otherwise the reply is
            // dropped, with no window and no event. Example: a 40-byte normal reply has 32 data
            // bytes, which make four 8-byte entries.
            int iLengthBcc = byteMsg.Length;
            iLengthBcc -= 8;       //BCC＋STX + GARRETRA00 + ETX = 8桁分を引く
            if ((iLengthBcc % iCount) == 0)
            {
                int iBuffLength = iLengthBcc / iCount;
                //バージョン要素数がユーザ設定値に違う場合
                if (i_GarretraCommand_VerCount != 0)      //"0"は自動
                {
                    if (i_GarretraCommand_VerCount != iBuffLength)
                    {
                        // With a fixed count set, a different entry count only sets
                        // bl_OverVerCount and returns, so no window opens. Example: a count of 4
                        // and a reply with 3 entries.
                        bl_OverVerCount = true;
                        return;
                    }
                }
                // At most four entries get their own slot in str_GetVerData; any extra entries are
                // flagged and go into the fifth slot below.
                if (iBuffLength > 4)
                {
                    iBuffLength = 4;
                    i_GetVerCount = iBuffLength;
                    bl_OverVerCount = true;
                }
                else
                {
                    i_GetVerCount = iBuffLength;
                    bl_OverVerCount = false;
                }
                int iBuffIndex = 6; //BCC＋STX + GARRETRA00 = 6桁分を足す IndexのOrigin分
                //バージョン要素数分ループ
                for (int i = 0; i < iBuffLength; i++)
                {
                    // Entries start at index 6, right after STX and the five command bytes, and
                    // are decoded as ASCII.
                    str_GetVerData[i] = Encoding.ASCII.GetString(byteMsg, iBuffIndex, iCount);
                    iBuffIndex += iCount;
                }
                //5件目以上があるとき５件目の配列に改行し追加していく
                if (bl_OverVerCount)
                {
                    // Extra entries are joined into slot 4, each followed by a newline, and
                    // i_GetVerCount counts them. Example: six 8-byte entries give 48 data bytes.
                    // After the first four, the index is 38 and the end is 54, so two more entries
                    // are appended and i_GetVerCount becomes 6.
                    int iBuffStringLength;
                    int iBuffAllCount = iLengthBcc + 6;
                    str_GetVerData[4] = null;
                    while (iBuffIndex < iBuffAllCount)
                    {
                        //取得文字列の長さの確認
                        if ((iBuffIndex + iCount) <= iBuffAllCount)
                        {
                            iBuffStringLength = iCount;
                        }
                        else
                        {
                            iBuffStringLength = iBuffAllCount - iBuffIndex;
                        }
                        //５つ目の配列に追加していく
                        str_GetVerData[4] += (Encoding.ASCII.GetString(byteMsg, iBuffIndex, iBuffStringLength) + "\n");
                        iBuffIndex += iCount;

                        i_GetVerCount += 1;
                    }
                }
                // The window is built on the dispatcher because this runs on the serial worker
                // thread. It receives this control, the entry length and the label list, and shows
                // modally over this control's window.
                this.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    //バージョン表示用ウインドウを開く。
                    GarretraVersionWindow garretraListWindow = new GarretraVersionWindow(this, iCount, str_GarretraCommand_VerLabel)
                    {
                        Owner = Window.GetWindow(this),
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    };
                    garretraListWindow.Closed += ComPortInfomation_Closed;
                    garretraListWindow.ShowDialog();
                }));
            }
        }

        /// <summary>
        /// 信号線 RTS 状態の自動復帰用のタイマー
        /// </summary>
        private void Exec_AutoCtrlTimer_RTS()
        {

            // A one-shot time takes priority: it turns automatic control on and starts the RTS
            // timer with that interval. Without one, the timer starts at the fixed interval only
            // if automatic control is already on and a fixed time is set; otherwise nothing
            // starts.
            if (i_AutoCtrlPin_RTS_Once != 0)
            {
                bl_AutoCtrlPin_RTS_Enable = true;
                timer_PinChangeRTS.Interval = TimeSpan.FromMilliseconds(i_AutoCtrlPin_RTS_Once);
                timer_PinChangeRTS.Start();
            }
            else
            {
                if (bl_AutoCtrlPin_RTS_Enable)
                {
                    if(i_AutoCtrlPin_RTS_Fix != 0)
                    {
                        timer_PinChangeRTS.Interval = TimeSpan.FromMilliseconds(i_AutoCtrlPin_RTS_Fix);
                        timer_PinChangeRTS.Start();
                    }
                }
            }
        }
        /// <summary>
        /// 信号線 RTS 状態の制御
        /// </summary>
        private void Set_AutoCtrlState_RTS(Boolean blData, int iTime)
        {
            if (bl_UsePinChange)
            {
                // The status field mirrors what was written to the port, because the tick toggles
                // from this field rather than reading the line back.
                bl_AutoCtrlPin_RTS_Status = blData;
                serialPort.RtsEnable = blData;
                i_AutoCtrlPin_RTS_Once = iTime;
                //設定値チェックのうえタイマー動作へ
                Exec_AutoCtrlTimer_RTS();
            }
        }
        /// <summary>
        /// 信号線 RTS 状態の制御
        /// </summary>
        private void Exec_AutoCtrlState_RTS()
        {
            // Each call flips RTS from the stored state.
            bl_AutoCtrlPin_RTS_Status = !bl_AutoCtrlPin_RTS_Status;
            serialPort.RtsEnable = bl_AutoCtrlPin_RTS_Status;
        }
        /// <summary>
        /// 信号線 DTR 状態の自動復帰用のタイマー
        /// </summary>
        private void Exec_AutoCtrlTimer_DTR()
        {
            // DTR counterpart of Exec_AutoCtrlTimer_RTS, with its own timer and fields.
            if (i_AutoCtrlPin_DTR_Once != 0)
            {
                bl_AutoCtrlPin_DTR_Enable = true;
                timer_PinChangeDTR.Interval = TimeSpan.FromMilliseconds(i_AutoCtrlPin_DTR_Once);
                timer_PinChangeDTR.Start();
            }
            else
            {
                if (bl_AutoCtrlPin_DTR_Enable)
                {
                    if (i_AutoCtrlPin_DTR_Fix != 0)
                    {
                        timer_PinChangeDTR.Interval = TimeSpan.FromMilliseconds(i_AutoCtrlPin_DTR_Fix);
                        timer_PinChangeDTR.Start();
                    }
                }
            }
        }
        /// <summary>
        /// 信号線 DTR 状態の制御
        /// </summary>
        private void Set_AutoCtrlState_DTR(Boolean blData, int iTime)
        {
            if (bl_UsePinChange)
            {
                // Ignored unless property_UsePinChange is true, like the RTS version.
                bl_AutoCtrlPin_DTR_Status = blData;
                serialPort.DtrEnable = blData;
                i_AutoCtrlPin_DTR_Once = iTime;
                //設定値チェックのうえタイマー動作へ
                Exec_AutoCtrlTimer_DTR();
            }
        }
        /// <summary>
        /// 信号線 DTR 状態の制御
        /// </summary>
        private void Exec_AutoCtrlState_DTR()
        {
            bl_AutoCtrlPin_DTR_Status = !bl_AutoCtrlPin_DTR_Status;
            serialPort.DtrEnable = bl_AutoCtrlPin_DTR_Status;
        }

        /// <summary>
        /// 入力したByte値BCCを計算する
        /// </summary>
        /// <param name="bTemp">計算データ配列</param>
        /// <param name="iTemp">INDEX値 (STX〜ETX 終端[ΣΣ]までの配列数）</param>
        /// <returns>byte型 BCC数値</returns>
        private Byte CheckBccCalc(byte[] bTemp, int iTemp)
        {
            // XORs indexes 1 to iTemp-2, skipping STX at 0 and the BCC slot at iTemp-1. When a
            // complement is set and the XOR is 0x2F or less, the result becomes the radix minus
            // the XOR plus the complement value. Example with 8 data bits: an XOR of 0x10 gives
            // 0xEF with 補数_１ and 0xF0 with 補数_２, while values above 0x2F pass unchanged. An XOR of
            // 0 with 補数_２ gives 0x100, which the byte cast wraps to 0x00.
            byte byteBcc = 0;
            //排他的論理和を求める
            for (int i = 1; i < iTemp - 1; i++)
            {
                byteBcc ^= bTemp[i];
            }
            if (i_Complement != (int)COMPLEMENT.補数_なし)
            {
                if (byteBcc <= 0x2F)
                {
                    byteBcc = (byte)(i_ComplementRadix - byteBcc + i_Complement);
                }
            }
            return byteBcc;
        }
        /// <summary>
        /// 入力したByte値BCCを計算する
        /// </summary>
        /// <param name="bTemp">計算データ配列</param>
        /// <returns>byte型 BCC数値</returns>
        private Byte CheckBccCalc(byte[] bTemp)
        {
            // Same calculation, with the array length as the frame length. An array shorter than
            // three bytes runs the loop zero times, so the XOR is 0 before the complement step.
            byte byteBcc = 0;
            int iBuffCount = bTemp.Length;
            //排他的論理和を求める
            for (int i = 1; i < (iBuffCount - 1); i++)
            {
                byteBcc ^= bTemp[i];
            }
            if (i_Complement != (int)COMPLEMENT.補数_なし)
            {
                if (byteBcc <= 0x2F)
                {
                    byteBcc = (byte)(i_ComplementRadix - byteBcc + i_Complement);
                }
            }
            return byteBcc;
        }

        /// <summary>
        /// ボタンの "Visibility"当たり判定用
        /// </summary>
        private void Indicate_ButtonSetUp_Visibility()
        {
            // Hides the setup button by setting its column to 0 pixels rather than changing the
            // button's Visibility; 28 pixels shows it.
            if (bl_Visible_SetUp)
            {
                columnDefinition_SetUp.Width = new GridLength(28, GridUnitType.Pixel);
            }
            else
            {
                columnDefinition_SetUp.Width = new GridLength(0, GridUnitType.Pixel);
            }
        }

        #endregion
#region "プロパティ: ユーザコントローラ"
        /// <summary>
        /// Com-Port の通信速度 最終値から変更可能
        /// </summary>
        public enum BAUDRATE : int
        {
            /// <summary>
            /// Each value equals its baud rate, so casts between int and BAUDRATE carry the rate
            /// directly; property_BaudRate casts whatever int is stored.
            /// </summary>
            Baud_38400 = 38400,
            Baud_19200 = 19200,
            Baud_9600 = 9600,
            Baud_4800 = 4800,
            Baud_2400 = 2400,
            Baud_1200 = 1200,
            Baud_600 = 600,
            Baud_300 = 300,
            Baud_150 = 150,
            Baud_110 = 110
        }
        /// <summary>
        /// 補数の列挙型
        /// </summary>
        public enum COMPLEMENT: int
        {
            /// <summary>
            /// The value is the amount added after subtracting the XOR from the radix; -1 switches
            /// the complement off.
            /// </summary>
            補数_なし = -1,
            補数_１ = 0x00,
            補数_２ = 0x01
        }
        /// <summary>
        /// Com-Port の通信ビット列挙型
        /// </summary>
        public enum DATABIT : int
        {
            /// <summary>
            /// The values are the bit counts passed to SerialPort.DataBits.
            /// </summary>
            データ_7bit = 7,
            データ_8bit = 8
        }

        /// <summary>
        /// GARRETRA 非標準プロトコルの列挙型
        /// </summary>
        public enum GARRETRA_PACKET_PROTOCOL : int
        {
            /// <summary>
            /// -1 passes raw bundles through event_ReceiveData_Bundle, 0 parses STX/ETX/BCC frames,
            /// and 1 parses length-prefixed frames that end in two 0xFF bytes.
            /// </summary>
            逐次取得 = -1,
            社内_232C = 0,
            社内_USB = 1
        }
        /// <summary>
        /// バージョン要素数の列挙型
        /// </summary>
        public enum COUNT_VER : int
        {
            /// <summary>
            /// 0 accepts any entry count; 1 to 4 require that exact count, as checked in
            /// Analyze_GARRETRA_Version.
            /// </summary>
            自動 = 0,
            表示_１件 = 1,
            表示_２件 = 2,
            表示_３件 = 3,
            表示_４件 = 4
        }
        /// <summary>
        /// 表示位置の列挙型
        /// </summary>
        public enum POSITION_CS : int
        {
            /// <summary>
            /// Used by Indicate_ChangeSpeed_Visibility; -1 collapses the speed group.
            /// </summary>
            未使用 = -1,
            左側 = 0,
            上側 = 1,
            右側 = 2,
            下側 = 3
        }

        /// <summary>
        /// バージョン要素数の列挙型
        /// </summary>
        internal enum DEF_VER_ELEMENT_INIT : int
        {
            /// <summary>
            /// Names used as default labels, through ToString, when property_VerLabel receives more
            /// than four.
            /// </summary>
            CPU = 0,
            要素２ = 1,
            要素３ = 2,
            要素４ = 3
        }

        /// <summary>
        /// Com-Port の接続状態 変更可能
        /// </summary>
        public bool property_ConnectState
        {
            //IsOpenと違うのはこっちは入力フラグ。
            get
            {
                //接続状態を返却
                return this.bl_ConnectState;
            }
        }

        /// <summary>
        /// Com-Port を取得
        /// </summary>
        public string property_ComPort
        {
            // Returns an empty string while not connected, even though SerialPort.PortName keeps
            // the last name.
            get
            {
                //Comポートの番号を返却
                if (this.bl_ConnectState)
                {
                    return serialPort.PortName;
                }
                return "";
            }
        }
        /// <summary>
        /// 通信速度 最終値から変更可能
        /// </summary>
        [Browsable(true)]
        [Description("通信速度を設定する (設定可能速度:38400/19200/9600/4800/2400/1200/600/300/150/110)")]
        [Category("オリジナル")]
        public BAUDRATE property_BaudRate
        {
            get
            {
                return (BAUDRATE)i_BaudRate;
            }
            // A new value closes an open port without reopening it, so the rate applies on the
            // next open. Setting the same value does nothing.
            set
            {
                if (i_BaudRate != (int)value)
                {
                    i_BaudRate = (int)value;
                    comPort_Select_Close();
                }
            }
        }
        /// <summary>
        /// Current rate. The field default 9600 is also what i_InitialBaudRate captures in the
        /// constructor.
        /// </summary>
        private int i_BaudRate = (int)BAUDRATE.Baud_9600;
        /// <summary>
        /// 通信速度の初期値を取得
        /// </summary>
        [Browsable(false)]
        [Description("通信速度の初期値")]
        [Category("オリジナル")]
        public BAUDRATE initial_BaudRate
        {
            get
            {
                return (BAUDRATE)i_InitialBaudRate;
            }
        }
        /// <summary>
        /// Set once in the constructor. It is read by the reset-to-default speed reply and when
        /// choosing the selected speed entry.
        /// </summary>
        private int i_InitialBaudRate;

        /// <summary>
        /// 通信ハンドシェイク プロトコル 最終値から変更可能
        /// </summary>
        [Browsable(true)]
        [Description("通信ハンドシェイク プロトコル")]
        [Category("オリジナル")]
        public Handshake property_Handshake
        {
            get
            {
                return handshake_Data;
            }
            // As with the baud rate, a change closes an open port and takes effect on the next
            // open.
            set
            {
                if (handshake_Data != value)
                {
                    handshake_Data = value;
                    comPort_Select_Close();
                }
            }
        }

        /// <summary>
        /// 通信ハンドシェイク プロトコルの初期値を取得
        /// </summary>
        [Browsable(false)]
        [Description("通信ハンドシェイク プロトコルの初期値")]
        [Category("オリジナル")]
        public Handshake initial_Handshake
        {
            get
            {
                return handshake_InitialData;
            }
        }

        /// <summary>
        /// 通信パリティ 最終値から変更可能
        /// </summary>
        [Browsable(true)]
        [Description("通信パリティ")]
        [Category("オリジナル")]
        public Parity property_Parity
        {
            get
            {
                return parity_Data;
            }
            // A change closes an open port; the new parity applies on the next open.
            set
            {
                if (parity_Data != value)
                {
                    parity_Data = value;
                    comPort_Select_Close();
                }
            }
        }
        /// <summary>
        /// 通信パリティの初期値を取得
        /// </summary>
        [Browsable(false)]
        [Description("通信パリティの初期値")]
        [Category("オリジナル")]
        public Parity initial_Parity
        {
            get
            {
                return parity_InitialData;
            }
        }

        /// <summary>
        /// 通信データビット 最終値から変更可能
        /// </summary>
        [Browsable(true)]
        [Description("通信データビット (設定:7 = 7bit / 8 = 8bit)")]
        [Category("オリジナル")]
        public DATABIT property_DataBit
        {
            get
            {
                return (DATABIT)i_DataBit;
            }
            // The complement radix is updated even when the value is unchanged: 7 selects 0x7F and
            // any other value 0xFF. Only a real change closes the port.
            set
            {
                if ((int)value == 7)
                {
                    i_ComplementRadix = 0x7F;       //7bit
                }
                else
                {
                    i_ComplementRadix = 0xFF;       //8bit
                }
                //変更があったときはシリアルポートを一旦閉じる。
                if (i_DataBit != (int)value)
                {
                    i_DataBit = (int)value;
                    comPort_Select_Close();
                }
            }
        }
        /// <summary>
        /// 通信データビットの初期値を取得
        /// </summary>
        [Browsable(false)]
        [Description("通信データビットの初期値")]
        [Category("オリジナル")]
        public DATABIT initial_DataBit
        {
            get
            {
                return (DATABIT)i_InitialDataBit;
            }
        }


        /// <summary>
        /// 通信ストップビット 最終値から変更可能
        /// </summary>
        [Browsable(true)]
        [Description("通信ストップビット")]
        [Category("オリジナル")]
        public StopBits property_StopBits
        {
            get
            {
                return stopBits_Data;
            }
            // A change closes an open port; the new stop bits apply on the next open.
            set
            {
                if (stopBits_Data != value)
                {
                    stopBits_Data = value;
                    comPort_Select_Close();
                }
            }
        }
        /// <summary>
        /// 通信ストップビットの初期値を取得
        /// </summary>
        [Browsable(false)]
        [Description("通信ストップビットの初期値")]
        [Category("オリジナル")]
        public StopBits initial_StopBits
        {
            get
            {
                return stopBits_InitialData;
            }
        }

        /// <summary>
        /// BCC不一致の時の補数処理 -1= 補正しない / 0= -127(8bit -255)補正 / 1= -128(8bit -256)
        /// </summary>
        [Browsable(true)]
        [Description("補数処理の設定")]
        [Category("オリジナル")]
        public COMPLEMENT property_Complement
        {
            get
            {
                return (COMPLEMENT)(i_Complement);
            }
            // Takes effect on the next BCC calculation, for both sending and checking; the port is
            // not closed.
            set
            {
                i_Complement = (int)value;
            }
        }
        /// <summary>
        /// ２回目のＳＴＸ検出時の処理
        /// </summary>
        /// <remarks>true: Restartする</remarks>
        [Browsable(true)]
        [Description("２回目のSTX検出時の処理 (true: 再スタート)")]
        [Category("オリジナル")]
        public Boolean property_2ndStxRestart
        {
            get
            {
                return bl_2ndStx_Restart;
            }
            // The 232C parser reads this per byte, so a change applies from the next byte
            // received.
            set
            {
                bl_2ndStx_Restart = value;
            }
        }
        /// <summary>
        /// ＳＴＸ２回目の処理 Restart=true / stop = false
        /// </summary>
        /// <remarks>true: 到着するまでに送信時に陥るため false推奨</remarks>
        [Browsable(true)]
        [Description("ETX検出後のBCCがSTXとなる場合の処理 (true: 許可  ※STXをBCCとして処理する)")]
        [Category("オリジナル")]
        public Boolean property_AfterEtxEnableStx
        {
            get
            {
                return bl_AfterEtx_EnableStx;
            }
            // Matters only while property_2ndStxRestart is true. With restart off, any STX inside
            // a frame is stored as data or, right after ETX, checked as the BCC.
            set
            {
                bl_AfterEtx_EnableStx = value;
            }
        }
        /// <summary>
        /// SASプロトコル 実行_社内_232C=0 / 実行_社内_USB = 1 / データ判定無し＝-1
        /// </summary>
        [Browsable(true)]
        [Description("社内パケットプロトコルを設定")]
        [Category("オリジナル")]
        public GARRETRA_PACKET_PROTOCOL property_GarretraPacketProtocol
        {
            get
            {
                return (GARRETRA_PACKET_PROTOCOL)i_GarretraPacketProtocol;
            }
            // Changing the protocol does not reset the parser state; the next Initial_DataReceive
            // or Restart_DataReceive resets it for the new protocol.
            set
            {
                i_GarretraPacketProtocol = (int)value;
            }
        }
        /// <summary>
        /// GARRETRA　判定都合の各コード(STX\ETX\BCC)有り＝true / 解析都合配列にそのものが無い場合等はfalse
        /// </summary>
        [Browsable(true)]
        [Description("伝送制御キャラクタ (STX, ETX, BCC) の使用／不使用を設定 (true: 使用)")]
        [Category("オリジナル")]
        public Boolean property_UseTransmissionCtrlChar
        {
            get
            {
                return bl_UseTransmissionCtrlChar;
            }
            set
            {
                bl_UseTransmissionCtrlChar = value;
            }
        }

        /// <summary>
        /// 読込バッファサイズ (単位:byte)
        /// </summary>
        [Browsable(true)]
        [Description("読込バッファサイズ (単位:byte)")]
        [Category("オリジナル")]
        public int property_ReadBufferSize
        {
            get
            {
                return i_readBufferSize;
            }
            // A new size reallocates all three receive arrays at once, which discards any partial
            // frame bytes. The saved setting picks up the new value on the next open or close.
            set
            {
                if (i_readBufferSize != value)
                {
                    i_readBufferSize = value;
                    //バッファの作り直し
                    byt_receiveBuffer = new Byte[i_readBufferSize];
                    byt_receiveData = new Byte[i_readBufferSize];
                    byt_receiveTemp = new Byte[i_readBufferSize];
                }
            }
        }

        /// <summary>
        /// 送信データ_取得用 (データ:byte配列)
        /// </summary>
        [Browsable(false)]
        [Description("送信データ_取得用 (データ:byte配列)")]
        public byte[] property_SendData
        {
            // Copy of the last bytes written by serialPort_DataSend or by the first repeat send;
            // null before any send.
            get
            {
                return byt_sendData;
            }
        }

        /// <summary>
        /// 受信データ_取得用 (データ:byte配列)
        /// </summary>
        [Browsable(false)]
        [Description("受信データ_取得用 (データ:byte配列)")]
        public byte[] property_ReceiveData
        {
            // The last finished frame or bundle, valid during the receive events. In 232C mode it
            // is replaced by an empty, buffer-sized array once the frame has been handled.
            get
            {
                return byt_receiveData;
            }
        }


        /// <summary>
        /// 読込バッファサイズ (単位:byte)
        /// </summary>
        [Browsable(false)]
        [Description("読込バッファサイズ (単位:byte)")]
        [Category("オリジナル")]
        public int property_readLength
        {
            // Length of the last finished frame: the BCC index in 232C mode, and the full length
            // in USB and bundle modes. In 232C mode it is reset to 0 when parsing restarts.
            get
            {
                return i_readLength;
            }
        }

        public int property_readingLength
        {
            // Bytes gathered so far for the USB frame in progress; 0 between frames.
            get
            {
                return i_BuffReadLength;
            }
        }
        /// <summary>
        /// タイムアウト判定時間 (単位:ミリ秒)
        /// </summary>
        [Browsable(true)]
        [Description("タイムアウト判定時間 (単位:ミリ秒)")]
        [Category("オリジナル")]
        public int property_TimeOutCount
        {
            get
            {
                return i_TimeOutCount;
            }
            // Takes effect on the next send; a timeout already running keeps its interval.
            set
            {
                i_TimeOutCount = value;
            }
        }

        /// <summary>
        /// 送信中の状態を表示する時間を取得／設定する
        /// </summary>
        [Browsable(true)]
        [Description("送信中の状態を表示する時間 (単位:ミリ秒)")]
        [Category("オリジナル")]
        public int property_SendingTime
        {
            get
            {
                return iSendingTime;
            }
            // Read each time the send indicator lights.
            set
            {
                iSendingTime = value;
            }
        }
        /// <summary>
        /// 受信中の状態を表示する時間を取得／設定する
        /// </summary>
        [Browsable(true)]
        [Description("受信中の状態を表示する時間 (単位:ミリ秒)")]
        [Category("オリジナル")]
        public int property_ReceivingTime
        {
            get
            {
                return iReceivingTime;
            }
            // Read each time the receive indicator lights.
            set
            {
                iReceivingTime = value;
            }
        }

        /// <summary>
        /// 'garretra'確認結果 (true: 確認)
        /// </summary>
        [Browsable(false)]
        [Description("受信データ中の ”garretra ”の確認結果 (true: 確認)")]
        public Boolean property_ReceiveGARRETRA
        {
            // Reflects the last 232C frame that passed its BCC check.
            get
            {
                return blReceiveGARRETRA;
            }
        }

        // 選択中の com番号
        [Browsable(false)]
        [Description("選択中の COMポート名 (型: string)")]
        public string property_ComNumber
        {
            // The name last selected or loaded; unlike property_ComPort, it is returned even while
            // disconnected.
            get
            {
                return strComName;
            }
        }
        /// <summary>
        /// メッセージ画面のディスエーブルフラグ取得用
        /// </summary>
        [Browsable(true)]
        [Description("メッセージ画面の表示／非表示を選択 (true: 非表示)")]
        [Category("オリジナル")]
        public Boolean property_DisableMessage
        {
            get
            {
                return bl_DisableMessage;
            }
            // Saved with the other settings and reloaded by the constructor, so a value set here
            // persists after the next open or close.
            set
            {
                bl_DisableMessage = value;
            }
        }

        /// <summary>
        /// 未送信データ数 (単位:byte)
        /// </summary>
        [Browsable(true)]
        [Description("未送信データ数 (単位:byte)")]
        [Category("オリジナル")]
        public int property_UnsentDataSize
        {
            // Bytes still waiting in the output buffer while connected, and 0 otherwise.
            get
            {
                if (bl_ConnectState)
                {
                    return serialPort.BytesToWrite;
                }
                return 0;
            }
        }
#endregion
#region "event: 送受信等の各種処理の状態を通知"

            /// <summary>
        /// 送信処理終了通知イベント
        /// </summary>
        [Browsable(true)]
        [Description("送信処理終了通知イベント (通信速度変更用)")]
        public event EventHandler<SendProcess_NoticeEventArgs> event_SendProcess_Complete;
        protected virtual void OnSendProcess_Complete(SendProcess_NoticeEventArgs e)
        {
            // Raised on the caller's thread after each successful serialPort_DataSend, but not for
            // repeat sends. The delegate is copied to a local first, so the null check and the
            // call use the same list even if a handler is removed on another thread in between.
            EventHandler<SendProcess_NoticeEventArgs> handler = this.event_SendProcess_Complete;
            if (handler != null)
            {
                handler(this, e);
            }
        }
            /// <summary>
        /// 受信データ完了通知イベント
        /// </summary>
        [Browsable(true)]
        [Description("データ受信完了通知イベント")]
        public event EventHandler<ReceiveData_CompleteEventArgs> event_ReceiveData_Complete;
        protected virtual void OnReceiveData_Complete(ReceiveData_CompleteEventArgs e)
        {
            // Raised on the serial worker thread for each finished frame that the version and
            // speed analyzers do not take. Handlers should read property_ReceiveData before
            // returning and marshal UI work themselves, because the next reset or frame replaces
            // the data.
            EventHandler<ReceiveData_CompleteEventArgs> handler = this.event_ReceiveData_Complete;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// データ受信通知イベント
        /// </summary>
        [Browsable(true)]
        [Description("データ受信通知イベント")]
        public event EventHandler<ReceiveData_BundleEventArgs> event_ReceiveData_Bundle;
        protected virtual void OnReceiveData_Bundle(ReceiveData_BundleEventArgs e)
        {
            // Raised on the serial worker thread for each bundle in the -1 protocol; DataReceived
            // stays detached until the receive state is reset.
            EventHandler<ReceiveData_BundleEventArgs> handler = this.event_ReceiveData_Bundle;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// CTS 信号状態変化の通知イベント
        /// </summary>
        [Browsable(true)]
        [Description("CTS (送信 可) 信号変化通知イベント")]
        public event EventHandler<SignalPinChange_CTSEventArgs> event_SignalPinChange_CTS;
        protected virtual void OnSignalPinChange_CTS(SignalPinChange_CTSEventArgs e)
        {
            // Pin events come from the serial worker thread, after the matching
            // property_SignalPinState_ value has been updated.
            EventHandler<SignalPinChange_CTSEventArgs> handler = this.event_SignalPinChange_CTS;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// DSR 信号状態変化の通知イベント
        /// </summary>
        [Browsable(true)]
        [Description("DSR (データセットレディ) 信号変化通知イベント")]
        public event EventHandler<SignalPinChange_DSREventArgs> event_SignalPinChange_DSR;
        protected virtual void OnSignalPinChange_DSR(SignalPinChange_DSREventArgs e)
        {
            EventHandler<SignalPinChange_DSREventArgs> handler = this.event_SignalPinChange_DSR;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// DCD 信号状態変化の通知イベント
        /// </summary>
        [Browsable(true)]
        [Description("DCD (キャリア検出) 信号変化通知イベント")]
        public event EventHandler<SignalPinChange_DCDEventArgs> event_SignalPinChange_DCD;
        protected virtual void OnSignalPinChange_DCD(SignalPinChange_DCDEventArgs e)
        {
            EventHandler<SignalPinChange_DCDEventArgs> handler = this.event_SignalPinChange_DCD;
            if (handler != null)
            {
                handler(this, e);
            }
        }


        /// <summary>
        /// 受信処理終了通知イベント
        /// </summary>
        [Browsable(true)]
        [Description("受信処理終了通知イベント (通信速度変更用)")]
        public event EventHandler<ReceiveProcess_NoticeEventArgs> event_ReceiveProcess_Complete;
        protected virtual void OnReceiveProcess_Complete(ReceiveProcess_NoticeEventArgs e)
        {
            // Raised on the UI thread from the dispatcher, after a speed reply selects its list
            // entry.
            EventHandler<ReceiveProcess_NoticeEventArgs> handler = this.event_ReceiveProcess_Complete;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Comポート接続状態の通知イベント
        /// </summary>
        [Browsable(true)]
        [Description("Comポートの接続状態変化 (オープン⇔クローズ) 通知イベント")]
        public event EventHandler<ComPortState_ChangeEventArgs> event_ComPortState_Change;
        protected virtual void OnComPortState_Change(ComPortState_ChangeEventArgs e)
        {
            // Raised after a successful open and after a successful close, on the thread that made
            // the call.
            EventHandler<ComPortState_ChangeEventArgs> handler = this.event_ComPortState_Change;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 受信TimeOut完了通知イベント
        /// </summary>
        [Browsable(true)]
        [Description("受信タイムアウト通知イベント")]
        public event EventHandler<ReceiveData_TimeOutEventArgs> event_ReceiveData_TimeOut;
        protected virtual void OnReceiveData_TimeOut(ReceiveData_TimeOutEventArgs e)
        {
            // Raised from the reference clock tick. After the handlers return, the parser
            // restarts, so partial bytes from a late reply are dropped.
            EventHandler<ReceiveData_TimeOutEventArgs> handler = this.event_ReceiveData_TimeOut;
            if (handler != null)
            {
                handler(this, e);
            }

            //今後は、データの受信チェック, データ取得で不一致があった場合は受信を再スタートする。#03
            Restart_DataReceive();
        }









        /// <summary>
        /// バージョン表示用ウィンドウ終了通知 No.2
        /// </summary>
        [Browsable(true)]
        [Description("バージョン表示用ウィンドウ終了通知イベント")]
        public event EventHandler<VersionWindow_CloseEventArgs> event_VersionWindow_Close;
        
        /// <summary>
        /// バージョン表示用ウィンドウ終了通知 No.3
        /// </summary>
        /// <param name="e"></param>
        internal virtual void OnVersionWindow_Close(VersionWindow_CloseEventArgs e)
        {
            // Internal, so other classes in this assembly can report that the version window
            // closed.
            EventHandler<VersionWindow_CloseEventArgs> handler = this.event_VersionWindow_Close;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        



        /// <summary>
        /// エラーメッセージ用ウィンドウ終了通知 No.4/No.5/No.6
        /// </summary>
        [Browsable(true)]
        [Description("エラー表示用ウィンドウ終了通知イベント")]
        public event EventHandler<ErrorWindow_CloseEventArgs> event_ErrorWindow_Close;

        /// <summary>
        /// エラー表示用ウィンドウ終了通知
        /// </summary>
        /// <param name="e"></param>
        internal virtual void OnErrorWindow_Close(ErrorWindow_CloseEventArgs e)
        {
            // Raised after the error message paths in open, close and send; some paths raise it
            // from the dispatcher after the message call returns.
            EventHandler<ErrorWindow_CloseEventArgs> handler = this.event_ErrorWindow_Close;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 通信速度_変更 通知イベント
        /// </summary>
        [Browsable(true)]
        [Description("通信速度_変更 通知イベント")]
        public event EventHandler<ChangeParameter_CommuSpeedEventArgs> event_ChangeParameter_CommuSpeed;
        /// <summary>
        /// 通信速度_変更 通知イベント
        /// </summary>
        protected virtual void OnChangeParameter_CommuSpeed(ChangeParameter_CommuSpeedEventArgs e)
        {
            // Raised from comPort_Change_BaudRate after a rate change, or for an unchanged rate
            // when property_AnyGetInfoSpeed is true.
            EventHandler<ChangeParameter_CommuSpeedEventArgs> handler = this.event_ChangeParameter_CommuSpeed;
            if (handler != null)
            {
                handler(this, e);
            }
        }
#endregion   
#region "プロパティ: ユーザ定義SASコマンド"

        /// <summary>
        /// 通常バージョン１件分の長さ
        /// </summary>
        [Browsable(false)]
        [Description("通常バージョン１件分の長さ")]
        public int property_LengthVerNormal
        {
            get
            {
                return GARRETRA_VERSION_LENGTH_NORMAL;
            }
        }
        /// <summary>
        /// 詳細バージョン１件分の長さ
        /// </summary>
        [Browsable(false)]
        [Description("詳細バージョン１件分の長さ")]
        public int property_LengthVerDetail
        {
            get
            {
                return GARRETRA_VERSION_LENGTH_DETAIL;
            }
        }

        /// <summary>
        /// -1 until the first version reply; after that, the number of entries, including those
        /// folded into slot 4.
        /// </summary>
        internal int i_GetVerCount = GARRETRA_VERSION_DISABLE_COUNT;          //バージョン取得件数 (ユーザ定義SASコマンド取得結果の件数用)

        /// <summary>
        /// バージョン取得件数の値 記憶用 (ユーザ定義SASコマンド取得結果の件数用)
        /// </summary>
        internal String[] str_GetVerData = new String[5];

        /// <summary>
        /// バージョン要素数を変更可能
        /// </summary>
        [Browsable(true)]
        [Description("バージョンの表示件数\n※５件以上の場合は『自動』を選択")]
        [Category("オリジナル (SASコマンド)")]
        public COUNT_VER property_VerCount
        {
            get
            {
                return (COUNT_VER)i_GarretraCommand_VerCount;
            }
            // Values outside 0 to 4 become 0, meaning automatic; for example, a cast of 7 stores
            // 0.
            set
            {
                if (((int)value > 4) || ((int)value < 0))
                {
                    i_GarretraCommand_VerCount = 0;
                }
                else
                {
                    i_GarretraCommand_VerCount = (int)value;
                }
            }
        }

        /// <summary>
        /// バージョン要素の名称を可変 (ユーザ定義SASコマンド取得の表示する名称）用
        /// </summary>
        internal System.Collections.Generic.List<string> str_GarretraCommand_VerLabel = new System.Collections.Generic.List<string>();

        /// <summary>
        /// バージョン要素の名称変更可能 (ユーザ定義SASコマンド取得の表示する名称）用
        /// </summary>
        [Browsable(true)]
        [Description("バージョン要素の名称")]
        [Category("オリジナル (SASコマンド)")]
        public System.Collections.Generic.List<string> property_VerLabel
        {
            get
            {
                return str_GarretraCommand_VerLabel;
            }
            // A list of up to four names replaces the field by reference, so later changes to the
            // caller's list show through. A longer list is ignored, and four default names from
            // DEF_VER_ELEMENT_INIT are used instead.
            set
            {
                //一度全てクリアする
                str_GarretraCommand_VerLabel.Clear();
                //配列の取得数の確認  0～4件の間
                if ((value.Count <= 4) && (value.Count >= 0))
                {
                    str_GarretraCommand_VerLabel = value;
                }
                else
                {
                    str_GarretraCommand_VerLabel.Add(DEF_VER_ELEMENT_INIT.CPU.ToString());
                    str_GarretraCommand_VerLabel.Add(DEF_VER_ELEMENT_INIT.要素２.ToString());
                    str_GarretraCommand_VerLabel.Add(DEF_VER_ELEMENT_INIT.要素３.ToString());
                    str_GarretraCommand_VerLabel.Add(DEF_VER_ELEMENT_INIT.要素４.ToString());
                }
            }
        }
#endregion
#region "プロパティ: ユーザ定義 jfPinChange"

        /// <summary>
        /// RTS / DTR 信号線 の制御 [複数定義]
        /// </summary>
        private Boolean bl_UsePinChange;
        /// <summary>
        /// RTS / DTR 信号線 機能の使用／不使用設定値 (true: 使用)
        /// </summary>
        [Browsable(true)]
        [Description("信号線の制御／監視の使用設定 (true: 使用)")]
        [Category("オリジナル (ピンチェンジ)")]
        public Boolean property_UsePinChange
        {
            get
            {
                return bl_UsePinChange;
            }
            set
            {
                // Gates method_Set_RTS and method_Set_DTR; pin change events and the signal state
                // properties work regardless.
                bl_UsePinChange = value;
            }
        }

        /// <summary>
        /// RTS 自動制御機能の使用設定
        /// </summary>
        private Boolean bl_AutoCtrlPin_RTS_Enable;

        /// <summary>
        /// RTS 状態変更機能の使用
        /// </summary>
        private Boolean bl_AutoCtrlPin_RTS_Status;

        /// <summary>
        /// RTS 制御時間の管理用
        /// </summary>
        private int i_AutoCtrlPin_RTS_Fix;
        /// <summary>
        /// One-shot delay for the current RTS change, cleared by the first timer tick.
        /// i_AutoCtrlPin_RTS_Fix is the standing period set by property_AutoCtrlPin_RTS_Time.
        /// </summary>
        private int i_AutoCtrlPin_RTS_Once;
        /// <summary>
        /// RTS 制御時間設定値 (0: 未使用) [単位：ms]
        /// </summary>
        [Browsable(true)]
        [Description("RTS (送信リクエスト) の自動制御時間 (0: 未使用) [単位：ms]")]
        [Category("オリジナル (ピンチェンジ)")]
        public int property_AutoCtrlPin_RTS_Time
        {
            get
            {
                return i_AutoCtrlPin_RTS_Fix;
            }
            // A non-zero time turns automatic control on but starts no timer; the next
            // method_Set_RTS starts it. Setting 0 turns it off, so the tick handler stops
            // toggling.
            set
            {
                i_AutoCtrlPin_RTS_Fix = value;
                if (i_AutoCtrlPin_RTS_Fix == 0)
                {
                    bl_AutoCtrlPin_RTS_Enable = false;
                }
                else
                {
                    bl_AutoCtrlPin_RTS_Enable = true;
                }
            }
        }

        /// <summary>
        /// DTR 自動制御機能の使用設定
        /// </summary>
        private Boolean bl_AutoCtrlPin_DTR_Enable;

        /// <summary>
        /// DTR 状態変更機能の使用
        /// </summary>
        private Boolean bl_AutoCtrlPin_DTR_Status;

        /// <summary>
        /// DTR 制御時間の管理用
        /// </summary>
        private int i_AutoCtrlPin_DTR_Fix;
        /// <summary>
        /// One-shot delay for the current DTR change, cleared by the first DTR timer tick.
        /// </summary>
        private int i_AutoCtrlPin_DTR_Once;
        /// <summary>
        /// DTR 制御時間設定値 (0: 未使用) [単位：ms]
        /// </summary>
        [Browsable(true)]
        [Description("DTR (データ端末レディ) の自動制御時間 (0: 未使用) [単位：ms]")]
        [Category("オリジナル (ピンチェンジ)")]
        public int property_AutoCtrlPin_DTR_Time
        {
            get
            {
                return i_AutoCtrlPin_DTR_Fix;
            }
            // Same rule as the RTS time: non-zero turns automatic control on without starting the
            // timer, and 0 turns it off.
            set
            {
                i_AutoCtrlPin_DTR_Fix = value;
                if (i_AutoCtrlPin_DTR_Fix == 0)
                {
                    bl_AutoCtrlPin_DTR_Enable = false;
                }
                else
                {
                    bl_AutoCtrlPin_DTR_Enable = true;
                }
            }
        }
        /// <summary>
        /// CTS 信号状態の保存用フラグ
        /// </summary>
        private Boolean bl_SignalPinState_CTS;
        /// <summary>
        /// Updated only by PinChanged events, so it stays false until the first CTS change after
        /// opening.
        /// </summary>
        [Browsable(false)]
        [Description("CTS (送信 可) の信号状態")]
        [Category("オリジナル (ピンチェンジ)")]
        public Boolean property_SignalPinState_CTS
        {
            get
            {
                return bl_SignalPinState_CTS;
            }
        }
        /// <summary>
        /// DSR 信号状態の保存用フラグ
        /// </summary>
        private Boolean bl_SignalPinState_DSR;
        /// <summary>
        /// Updated only by PinChanged events, so it stays false until the first DSR change after
        /// opening.
        /// </summary>
        [Browsable(false)]
        [Description("DSR (データセットレディ) の信号状態")]
        [Category("オリジナル (ピンチェンジ)")]
        public Boolean property_SignalPinState_DSR
        {
            get
            {
                return bl_SignalPinState_DSR;
            }
        }
        /// <summary>
        /// DCD 信号状態の保存用フラグ
        /// </summary>
        private Boolean bl_SignalPinState_DCD;
        /// <summary>
        /// Updated only by PinChanged events, so it stays false until the first DCD change after
        /// opening.
        /// </summary>
        [Browsable(false)]
        [Description("DCD (キャリア検出) の信号状態")]
        [Category("オリジナル (ピンチェンジ)")]
        public Boolean property_SignalPinState_DCD
        {
            get
            {
                return bl_SignalPinState_DCD;
            }
        }
#endregion

#region "プロパティ: 各種情報・外見"

        /// <summary>
        /// Version情報を取得
        /// </summary>
        private string strVersion;
        /// <summary>
        /// Product version from the executing assembly file, read once in the constructor.
        /// </summary>
        [Browsable(true)]
        [Description("Version情報")]
        [Category("オリジナル")]
        public string property_Version
        {
            get
            {
                return strVersion;
            }
        }

        /// <summary>
        /// タイトル名を取得
        /// </summary>
        private string strTitle;
        [Browsable(true)]
        [Description("タイトル名")]
        [Category("オリジナル")]
        public string property_Title
        {
            get
            {
                return strTitle;
            }
        }
        /// <summary>
        /// プロダクト名を取得
        /// </summary>
        private string strProduct;
        [Browsable(true)]
        [Description("プロダクト名")]
        [Category("オリジナル")]
        public string property_Product
        {
            get
            {
                return strProduct;
            }
        }
        /// <summary>
        /// 作成者を取得
        /// </summary>
        private string strDescription;
        /// <summary>
        /// Filled from the assembly description attribute in the constructor.
        /// </summary>
        [Browsable(true)]
        [Description("作成者")]
        [Category("オリジナル")]
        public string property_Description
        {
            get
            {
                return strDescription;
            }
        }

        /// <summary>
        /// GroupBox ( "通信ポート") のヘッダー文字列を可変
        /// </summary>
        private string strHeaderName = "通信ポート";
        [Browsable(true)]
        [Description("GroupBoxに表示するヘッダ名")]
        [Category("オリジナル")]
        public string property_HeaderName
        {
            get
            {
                return strHeaderName;
            }
            // Updates the group box header at once.
            set
            {
                strHeaderName = value;
                groupBox_ComSet.Header = strHeaderName;
            }
        }

        /// <summary>
        /// 設定ボタンの使用／不使用(true:表示)機能の取得／設定
        /// </summary>
        private Boolean bl_Use_SetUp = true;
        [Browsable(true)]
        [Description("設定ボタンの使用／不使用を選択")]
        [Category("オリジナル")]
        public Boolean property_UseSetUp
        {
            get
            {
                return bl_Use_SetUp;
            }
            // Read by method_ControlEnable and the close mask when they decide on the setup
            // button; setting it does not change the button now.
            set
            {
                bl_Use_SetUp = value;
            }
        }
        /// <summary>
        /// 設定ボタンの表示／非表示(true:表示)機能の取得／設定
        /// </summary>
        private Boolean bl_Visible_SetUp = true;
        [Browsable(true)]
        [Description("設定ボタンの表示／非表示を選択")]
        [Category("オリジナル")]
        public Boolean property_VisibleSetUp
        {
            get
            {
                return bl_Visible_SetUp;
            }
            // The constructor sets this false outside the fixed domain, and the column width
            // follows immediately.
            set
            {
                bl_Visible_SetUp = value;
                Indicate_ButtonSetUp_Visibility();
            }
        }

        #endregion
#region "プロパティ: 自動再接続処理"

        /// <summary>
        /// ポートが切断した場合の自動再接続機能の設定
        /// </summary>
        private Boolean bl_AutoReConnect_Enable = false;
        [Browsable(true)]
        [Description("ポートが切断した場合の自動再接続設定を選択")]
        [Category("オリジナル")]
        public Boolean property_AutoReConnectEnable
        {
            get
            {
                return bl_AutoReConnect_Enable;
            }
            // Checked when a send fails and on each reconnect tick; turning it off ends an active
            // cycle at the next tick.
            set
            {
                bl_AutoReConnect_Enable = value;
            }
        }
        /// <summary>
        /// 自動再接続のチェック間隔
        /// </summary>
        private int i_AutoReConnectTime = 3000;
        [Browsable(true)]
        [Description("自動再接続のチェック間隔を設定 (単位:ミリ秒)")]
        [Category("オリジナル")]
        public int property_AutoReConnectTime
        {
            get
            {
                return i_AutoReConnectTime;
            }
            // Read when a failed send starts the reconnect timer, so a change applies to the next
            // cycle.
            set
            {
                i_AutoReConnectTime = value;
            }
        }

        #endregion







#region "プロパティ: オリジナル機能 通信速度_変更"
        /// <summary>
        /// 通信速度_変更の表示位置 
        /// </summary>
        private int i_Position_CS = (int)POSITION_CS.未使用;
        [Browsable(true)]
        [Description("表示位置の設定")]
        [Category("オリジナル (通信速度変更)")]
        public POSITION_CS property_Position_CS
        {
            get
            {
                return (POSITION_CS)i_Position_CS;
            }
            // The layout is redone only on a real change. The value is also saved and reloaded
            // with the port settings.
            set
            {
                if (i_Position_CS != (int)value)
                {
                    i_Position_CS = (int)value;
                    Indicate_ChangeSpeed_Visibility();
                }
            }
        }

        /// <summary>
        /// 通信速度_変更の使用／不使用機能の取得／設定
        /// </summary>
        private Boolean bl_Enable_CS = false;
        [Browsable(true)]
        [Description("表示状態の設定")]
        [Category("オリジナル (通信速度変更)")]
        public Boolean property_Enable_CS
        {
            get
            {
                return bl_Enable_CS;
            }
            // Only a real change touches the group's enabled state.
            set
            {
                if (bl_Enable_CS != value)
                {
                    bl_Enable_CS = value;
                    Indicate_ChangeSpeed_Enable();
                }
            }
        }

        /// <summary>
        /// 通信速度_変更 9600baud 速度利用機能の取得／設定
        /// </summary>
        private Boolean bl_Use_9600 = true;
        [Browsable(true)]
        [Description("速度変更を許可する場合に設定")]
        [Category("オリジナル (通信速度変更)")]
        public Boolean property_Use_9600
        {
            get
            {
                return bl_Use_9600;
            }
            // Each change of a rate flag rebuilds the whole speed list, which selects the entry
            // for the initial rate again.
            set
            {
                if (bl_Use_9600 != value)
                {
                    bl_Use_9600 = value;
                    Initial_ComboBoxItem();
                }
            }
        }
        /// <summary>
        /// 通信速度_変更 19200baud 速度利用機能の取得／設定
        /// </summary>
        private Boolean bl_Use_19200 = true;
        [Browsable(true)]
        [Description("速度変更を許可する場合に設定")]
        [Category("オリジナル (通信速度変更)")]
        public Boolean property_Use_19200
        {
            get
            {
                return bl_Use_19200;
            }
            set
            {
                if (bl_Use_19200 != value)
                {
                    bl_Use_19200 = value;
                    Initial_ComboBoxItem();
                }
            }
        }
        /// <summary>
        /// 通信速度_変更 38400baud 速度利用機能の取得／設定
        /// </summary>
        private Boolean bl_Use_38400 = true;
        [Browsable(true)]
        [Description("速度変更を許可する場合に設定")]
        [Category("オリジナル (通信速度変更)")]
        public Boolean property_Use_38400
        {
            get
            {
                return bl_Use_38400;
            }
            set
            {
                if (bl_Use_38400 != value)
                {
                    bl_Use_38400 = value;
                    Initial_ComboBoxItem();
                }
            }
        }
        /// <summary>
        /// 通信速度_変更 4800baud 速度利用機能の取得／設定
        /// </summary>
        private Boolean bl_Use_4800 = false;
        [Browsable(true)]
        [Description("速度変更を許可する場合に設定")]
        [Category("オリジナル (通信速度変更)")]
        public Boolean property_Use_4800
        {
            get
            {
                return bl_Use_4800;
            }
            set
            {
                if (bl_Use_4800 != value)
                {
                    bl_Use_4800 = value;
                    Initial_ComboBoxItem();
                }
            }
        }
        /// <summary>
        /// 通信速度_変更 2400baud 速度利用機能の取得／設定
        /// </summary>
        private Boolean bl_Use_2400 = false;
        [Browsable(true)]
        [Description("速度変更を許可する場合に設定")]
        [Category("オリジナル (通信速度変更)")]
        public Boolean property_Use_2400
        {
            get
            {
                return bl_Use_2400;
            }
            set
            {
                if (bl_Use_2400 != value)
                {
                    bl_Use_2400 = value;
                    Initial_ComboBoxItem();
                }
            }
        }
        /// <summary>
        /// 通信速度_変更 1200baud 速度利用機能の取得／設定
        /// </summary>
        private Boolean bl_Use_1200 = false;
        [Browsable(true)]
        [Description("速度変更を許可する場合に設定")]
        [Category("オリジナル (通信速度変更)")]
        public Boolean property_Use_1200
        {
            get
            {
                return bl_Use_1200;
            }
            set
            {
                if (bl_Use_1200 != value)
                {
                    bl_Use_1200 = value;
                    Initial_ComboBoxItem();
                }
            }
        }
        /// <summary>
        /// 通信速度_変更 600baud 速度利用機能の取得／設定
        /// </summary>
        private Boolean bl_Use_600 = false;
        [Browsable(true)]
        [Description("速度変更を許可する場合に設定")]
        [Category("オリジナル (通信速度変更)")]
        public Boolean property_Use_600
        {
            get
            {
                return bl_Use_600;
            }
            set
            {
                if (bl_Use_600 != value)
                {
                    bl_Use_600 = value;
                    Initial_ComboBoxItem();
                }
            }
        }
        /// <summary>
        /// 通信速度_変更 300baud 速度利用機能の取得／設定
        /// </summary>
        private Boolean bl_Use_300 = false;
        [Browsable(true)]
        [Description("速度変更を許可する場合に設定")]
        [Category("オリジナル (通信速度変更)")]
        public Boolean property_Use_300
        {
            get
            {
                return bl_Use_300;
            }
            set
            {
                if (bl_Use_300 != value)
                {
                    bl_Use_300 = value;
                    Initial_ComboBoxItem();
                }
            }
        }
        /// <summary>
        /// 通信速度_変更 150baud 速度利用機能の取得／設定
        /// </summary>
        private Boolean bl_Use_150 = false;
        [Browsable(true)]
        [Description("速度変更を許可する場合に設定")]
        [Category("オリジナル (通信速度変更)")]
        public Boolean property_Use_150
        {
            get
            {
                return bl_Use_150;
            }
            set
            {
                if (bl_Use_150 != value)
                {
                    bl_Use_150 = value;
                    Initial_ComboBoxItem();
                }
            }
        }
        /// <summary>
        /// 通信速度_変更 110baud 速度利用機能の取得／設定
        /// </summary>
        private Boolean bl_Use_110 = false;
        [Browsable(true)]
        [Description("速度変更を許可する場合に設定")]
        [Category("オリジナル (通信速度変更)")]
        public Boolean property_Use_110
        {
            get
            {
                return bl_Use_110;
            }
            set
            {
                if (bl_Use_110 != value)
                {
                    bl_Use_110 = value;
                    Initial_ComboBoxItem();
                }
            }
        }

        /// <summary>
        /// 通信速度_変更の旧パケット互換対応の有／無効を切り替え
        /// </summary>
        private Boolean bl_CompatibleOldChangeSpeed = false;

        /// <summary>
        /// 通信速度_変更の旧パケット互換対応の有／無効を取得／設定
        /// </summary>
        [Browsable(true)]
        [Description("通信速度の変更の旧パケット互換対応の有／無効を設定 (true: 互換動作 有効)")]
        [Category("オリジナル (通信速度変更)")]
        public Boolean property_CompatibleOldChangeSpeed
        {
            get
            {
                return bl_CompatibleOldChangeSpeed;
            }
            // Changes both the command codes sent by the speed button and how Analyze_ChangeSpeed
            // reads the reply.
            set
            {
                bl_CompatibleOldChangeSpeed = value;
            }
        }

        /// <summary>
        /// 通信速度_v 通知機能の取得／設定
        /// </summary>
        private Boolean bl_AnyGetInfoSpeed = false;
        [Browsable(true)]
        [Description("通信速度の設定情報取得時にも『通信速度_変更 通知イベント』を発生させるかを設定 (true: 有効)")]
        [Category("オリジナル (通信速度変更)")]
        public Boolean property_AnyGetInfoSpeed
        {
            get
            {
                return bl_AnyGetInfoSpeed;
            }
            // Read by comPort_Change_BaudRate when a speed reply leaves the rate unchanged.
            set
            {
                bl_AnyGetInfoSpeed = value;
            }
        }
        #endregion
    }
}
