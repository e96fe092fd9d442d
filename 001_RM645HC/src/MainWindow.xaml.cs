/*
 * Builds one shared model object and uses it as the DataContext of the main window, its child
 * pages and every secondary window, so all screens read and write the same state. Secondary
 * windows are created once in the constructor. Each Show_Window method resets the sequence flags,
 * places the target window over the main one, shows it and hides the main window, and
 * Show_WindowMain undoes this according to u8_Window. A 100 ms DispatcherTimer polls the serial
 * connection and the sequence flags. On each tick it enables or disables the controls of whichever
 * page u8_Window and u8_Page select, and it calls SequenceSelect while a sequence is pending and
 * no send is in progress. The progress bar window runs on its own STA thread with its own
 * dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Threading;
using System.Windows.Media.Animation;

namespace RM645HC
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 定数定義
        /// </summary>
        private List<Uri> UriList = new List<Uri>()
        {
            new Uri("Page1_1.xaml", UriKind.Relative),
            new Uri("Page2_1.xaml", UriKind.Relative),
            new Uri("Page3_1.xaml", UriKind.Relative)
        };

        /// <summary>
        /// Re-read from Frame.NavigationService in the constructor and again in each Show_Page
        /// method just before it navigates.
        /// </summary>
        private System.Windows.Navigation.NavigationService Navi;
        private Class_GARRETRA_MessageBox classSASMBox = null;

        /// <summary>
        /// Log用
        /// </summary>
        private ClassListData_Measure Buff_ClassList_Mesasure;
        /// <summary>
        /// Bound as ItemsSource of listView_Measure in both WindowLog and WindowGraph, so anything
        /// added here shows in both lists; public so other code can fill it.
        /// </summary>
        public ObservableCollection<ClassListData_Measure> classListData_Measure;

        private st_PACKET_MEASURE_LOG Buff_st_Packet_Measure_Log;
        /// <summary>
        /// Created empty in the constructor and public, like the other log collections.
        /// </summary>
        public ObservableCollection<st_PACKET_MEASURE_LOG> classListData_Measure_Value;

        private ClassListData_DG Buff_ClassList_DG;
        /// <summary>
        /// The DG counterpart of classListData_Measure, bound to listView_DG in WindowLog and
        /// WindowGraph.
        /// </summary>
        public ObservableCollection<ClassListData_DG> classListData_DG;

        private st_PACKET_DG_LOG Buff_st_Packet_DG_Log;
        public ObservableCollection<st_PACKET_DG_LOG> classListData_DG_Value;



        /// <summary>
        /// タイマー処理定義
        /// </summary>
        private DispatcherTimer dispatcherTimer;


        private DispatcherTimer KansiTimer = null;
        private DispatcherTimer ContinuityTimer = null;

        /// <summary>
        /// プログレスバー用の変数
        /// </summary>
        private Thread tProgress;

        /// <summary>
        /// メッセージ用の変数
        /// </summary>
        private Thread tMessage;

        /// <summary>
        /// Typed reference to the same object as DataContext. It is assigned in the constructor
        /// before anything reads the model's flags.
        /// </summary>
        Model.RM645HCModel cRM645HCModel;
        private Random rndGen = null;


        /// <summary>
        /// ウインドウ変数
        /// </summary>
        private WindowNewSet cWindowNewSet;
        private WindowCheckSet cWindowCheckSet;
        private WindowLog cWindowLog;
        private WindowState cWindowState;
        private WindowProgressBar cWindowProgressBar;
        private WindowSet cWindowSet;
        private WindowGraph cWindowGraph;
        private WindowSoftware cWindowSoftware;
        private WindowMessage cWindowMessage;


        /// <summary>
        /// ページ変数(子ページ)
        /// </summary>
        private Page1_1 cPage1_1;
        private Page1_2 cPage1_2;
        private Page2_1 cPage2_1;



        /// <summary>
        /// 平均電流、平均電圧
        /// </summary>
        private float[] fAveIo;
        private float[] fAveVo;
        private bool b_Time;
        private Int32 i_TimeOutCount;



        /// <summary>
        /// The order of the steps matters. InitializeComponent must run first so Frame exists
        /// before its NavigationService is read. DataContext must be created before it is cast into
        /// cRM645HCModel. Init_Sequence writes to cRM645HCModel, so it has to follow that cast or
        /// it would throw NullReferenceException.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            fAveIo = new float[2160];
            fAveVo = new float[2160];
            // This single model instance is the state that every page and window created below
            // shares through its DataContext.
            this.DataContext = new RM645HC.Model.RM645HCModel();
            Navi = Frame.NavigationService;
            classListData_Measure = new ObservableCollection<ClassListData_Measure> { };
            classListData_DG = new ObservableCollection<ClassListData_DG> { };
            classListData_Measure_Value = new ObservableCollection<st_PACKET_MEASURE_LOG> { };
            classListData_DG_Value = new ObservableCollection<st_PACKET_DG_LOG> { };
            // Must precede Init_Sequence on the next lines, which dereferences cRM645HCModel.
            cRM645HCModel = (RM645HC.Model.RM645HCModel)this.DataContext;
            b_Time = false;
            Init_Sequence();
            i_TimeOutCount = 0;

            /// <summary>
            /// プログレスバーの変数
            /// </summary>
            cWindowProgressBar = null;

            /// <summary>
            /// メッセージ表示ウインドウ変数
            /// </summary>
            cWindowMessage = null;




            // Routing starts at window 0, page 0. Show_Enable has no case for main-window page 0,
            // so timer ticks change no controls until Window_ContentRendered calls Show_Page1_1
            // and sets page 1.
            cRM645HCModel.str_TopText = "初期画面";
            cRM645HCModel.u8_Mode = 0;
            cRM645HCModel.DateTimeNew = new DateTime(2000, 1, 10);
            cRM645HCModel.u8_Window = 0;
            cRM645HCModel.u8_Page = 0;
            cRM645HCModel.u8_Sequence = 0;

            /// <summary>
            /// ページの初期化
            /// </summary>
            cPage1_1 = new Page1_1();
            // Each page gets a BaseWindow back-reference and the shared model; of the three, only
            // Page2_1 has an init call here.
            cPage1_1.BaseWindow = this;
            cPage1_1.DataContext = this.DataContext;
            cPage1_2 = new Page1_2();
            cPage1_2.BaseWindow = this;
            cPage1_2.DataContext = this.DataContext;
            cPage2_1 = new Page2_1();
            cPage2_1.BaseWindow = this;
            cPage2_1.DataContext = this.DataContext;
            cPage2_1.Init_Page2_1();



            // Every secondary window is built once up front, with the shared model and a
            // cMainWindow back-reference. The Show_Window methods later rebuild a window only when
            // their null check finds nothing there.
            cWindowNewSet = new WindowNewSet();
            cWindowNewSet.DataContext = this.DataContext;
            cWindowNewSet.cMainWindow = this;
            cWindowNewSet.Init_WindowNewSet();

            cWindowCheckSet = new WindowCheckSet();
            cWindowCheckSet.DataContext = this.DataContext;
            cWindowCheckSet.cMainWindow = this;
            cWindowCheckSet.Init_WindowCheckSet();

            cWindowState = new WindowState();
            cWindowState.DataContext = this.DataContext;
            cWindowState.cMainWindow = this;
            cWindowState.Init_WindowState();

            // WindowLog gets no init call; its two list views are bound to the live collections
            // further down.
            cWindowLog = new WindowLog();
            cWindowLog.DataContext = this.DataContext;
            cWindowLog.cMainWindow = this;

            cWindowSet = new WindowSet();
            cWindowSet.DataContext = this.DataContext;
            cWindowSet.cMainWindow = this;
            cWindowSet.Init_WindowSet();

            cWindowGraph = new WindowGraph();
            cWindowGraph.DataContext = this.DataContext;
            cWindowGraph.cMainWindow = this;
            // The graph window's list views share the same collections as the log window, so both
            // display the same entries.
            cWindowGraph.listView_Measure.ItemsSource = classListData_Measure;
            cWindowGraph.listView_DG.ItemsSource = classListData_DG;
            cWindowGraph.Init_WindowGraph();

            cWindowSoftware = new WindowSoftware();
            cWindowSoftware.DataContext = this.DataContext;
            cWindowSoftware.cMainWindow = this;
            cWindowSoftware.Init_WindowSoftware();

            cWindowMessage = new WindowMessage();
            cWindowMessage.DataContext = this.DataContext;
            cWindowMessage.cMainWindow = this;
            cWindowMessage.Init_WindowMessage();

            // Binding the log window's lists to the shared collections; the Show_WindowLog rebuild
            // path repeats this for a new instance.
            cWindowLog.listView_Measure.ItemsSource = classListData_Measure;
            cWindowLog.listView_DG.ItemsSource = classListData_DG;






            // A DispatcherTimer created on the UI thread raises Tick on that thread, so the
            // handler can touch controls and model properties directly. It is started here and not
            // stopped anywhere in this window.
            dispatcherTimer = new DispatcherTimer(DispatcherPriority.Normal);
            dispatcherTimer.Interval = TimeSpan.FromMilliseconds(100);
            dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
            dispatcherTimer.Start();


        }

        /// <summary>
        /// Pops every entry currently in the back stack, so the journal holds no earlier page to go
        /// back to. A null service is ignored.
        /// </summary>
        public static void RemoveAllJournals(NavigationService nav)
        {
            // Frame.NavigationService can be null, for example before the frame is ready, so the
            // loop runs only when a service exists.
            if (nav != null)
            {
                while (nav.CanGoBack)
                {
                    nav.RemoveBackEntry();
                }
            }
        }


        /// <summary>
        /// Returns every model property to zero, false or an empty string. It also sets u8_Window
        /// and u8_Page to 0, and Show_Enable matches no page for window 0 page 0, so timer ticks
        /// leave controls alone until a page is opened.
        /// </summary>
        private void Init_RM645HCModel()
        {

            cRM645HCModel.b_ComSetFlg = false;

            cRM645HCModel.b_ComSetFlg_NumberSet = false;

            cRM645HCModel.b_SendNowFlg = false;

            cRM645HCModel.b_SendLogFlg = false;

            cRM645HCModel.b_Sequence = false;

            cRM645HCModel.b_MeasureLogInitFlg = false;

            cRM645HCModel.b_DgLogInitFlg = false;

            cRM645HCModel.f_IoL = 0;

            cRM645HCModel.f_IoP = 0;

            cRM645HCModel.f_VoL = 0;

            cRM645HCModel.f_VoP = 0;

            cRM645HCModel.i_ProgressValue_DG = 0;

            cRM645HCModel.i_ProgressValue_Measure = 0;

            cRM645HCModel.i_Wait = 0;

            cRM645HCModel.str_AlarmCount = "";

            cRM645HCModel.str_AlarmSet = "";

            cRM645HCModel.str_AlarmState = "";

            cRM645HCModel.str_Apn1 = "";

            cRM645HCModel.str_Apn1_Set = "";

            cRM645HCModel.str_Apn2 = "";

            cRM645HCModel.str_Apn2_Set = "";

            cRM645HCModel.str_Comm = "";

            cRM645HCModel.str_CustomerNumber = "";

            cRM645HCModel.str_CustomerNumber_Set = "";

            cRM645HCModel.str_DGCount = "";

            cRM645HCModel.str_IoL = "";

            cRM645HCModel.str_IPAddress1 = "0.0.0.0";

            cRM645HCModel.str_IPAddress2 = "0.0.0.0";

            cRM645HCModel.str_Maker = "";

            cRM645HCModel.str_Maker_Set = "";

            cRM645HCModel.str_Model = "";

            cRM645HCModel.str_Model_Set = "";

            cRM645HCModel.str_Rotation = "";

            cRM645HCModel.str_Sensor = "";

            cRM645HCModel.str_Serial_Number = "";

            cRM645HCModel.str_Serial_Numbe_Set = "";

            cRM645HCModel.str_SlaveIpAddress = "";

            cRM645HCModel.str_SMSNumber1 = "";

            cRM645HCModel.str_SMSNumber1_Set = "";

            cRM645HCModel.str_SMSNumber2 = "";

            cRM645HCModel.str_SMSNumber2_Set = "";

            cRM645HCModel.str_SMSNumber3 = "";

            cRM645HCModel.str_SMSNumber3_Set = "";

            cRM645HCModel.str_Time = "";

            cRM645HCModel.str_TopText = "";

            cRM645HCModel.str_Version = "";

            cRM645HCModel.str_VoL = "";

            cRM645HCModel.u16_DeviceState1 = 0;

            cRM645HCModel.u16_DeviceState2 = 0;

            cRM645HCModel.u16_DeviceState3 = 0;

            cRM645HCModel.u16_DeviceState4 = 0;

            cRM645HCModel.u16_Port1 = 0;

            cRM645HCModel.u16_Port1_Set = 0;

            cRM645HCModel.u16_Port2 = 0;

            cRM645HCModel.u16_Port2_Set = 0;

            cRM645HCModel.u16_Time_Year = 0;

            cRM645HCModel.u16_Time_Year_Set = 0;

            cRM645HCModel.u8_AlarmCount = 0;

            cRM645HCModel.u8_AlarmSet = 0;

            cRM645HCModel.u8_AutoJudge_Rotation = 0;

            cRM645HCModel.u8_Comm = 0;

            cRM645HCModel.u8_DGCount = 0;

            cRM645HCModel.u8_IoVoCansel = 0;

            cRM645HCModel.u8_IPAddress1_1 = 0;

            cRM645HCModel.u8_IPAddress1_1_Set = 0;

            cRM645HCModel.u8_IPAddress1_2 = 0;

            cRM645HCModel.u8_IPAddress1_2_Set = 0;

            cRM645HCModel.u8_IPAddress1_3 = 0;

            cRM645HCModel.u8_IPAddress1_3_Set = 0;

            cRM645HCModel.u8_IPAddress1_4 = 0;

            cRM645HCModel.u8_IPAddress1_4_Set = 0;

            cRM645HCModel.u8_IPAddress2_1 = 0;

            cRM645HCModel.u8_IPAddress2_1_Set = 0;

            cRM645HCModel.u8_IPAddress2_2 = 0;

            cRM645HCModel.u8_IPAddress2_2_Set = 0;

            cRM645HCModel.u8_IPAddress2_3 = 0;

            cRM645HCModel.u8_IPAddress2_3_Set = 0;

            cRM645HCModel.u8_IPAddress2_4 = 0;

            cRM645HCModel.u8_IPAddress2_4_Set = 0;

            cRM645HCModel.u8_Mode = 0;

            cRM645HCModel.u8_Page = 0;

            cRM645HCModel.u8_PagePrevious = 0;

            cRM645HCModel.u8_Rotation = 0;

            cRM645HCModel.u8_Sensor = 0;

            cRM645HCModel.u8_Sequence = 0;

            cRM645HCModel.u8_SetComm = 0;

            cRM645HCModel.u8_SetRotation = 0;

            cRM645HCModel.u8_SetSensor = 0;

            cRM645HCModel.u8_SlaveAddress1 = 0;

            cRM645HCModel.u8_SlaveAddress1_Set = 0;

            cRM645HCModel.u8_SlaveAddress2 = 0;

            cRM645HCModel.u8_SlaveAddress2_Set = 0;

            cRM645HCModel.u8_SlaveAddress3 = 0;

            cRM645HCModel.u8_SlaveAddress3_Set = 0;

            cRM645HCModel.u8_SlaveAddress4 = 0;

            cRM645HCModel.u8_SlaveAddress4_Set = 0;

            cRM645HCModel.u8_SMSNumber1_Set = 0;

            cRM645HCModel.u8_SMSNumber2_Set = 0;

            cRM645HCModel.u8_SMSNumber2_Set = 0;

            cRM645HCModel.u8_SMSNumber3_Set = 0;

            cRM645HCModel.u8_Time_Day = 0;

            cRM645HCModel.u8_Time_Day_Set = 0;

            cRM645HCModel.u8_Time_Hour = 0;

            cRM645HCModel.u8_Time_Hour_Set = 0;

            cRM645HCModel.u8_Time_Minute = 0;

            cRM645HCModel.u8_Time_Minute_Set = 0;

            cRM645HCModel.u8_Time_Month = 0;

            cRM645HCModel.u8_Time_Month_Set = 0;

            cRM645HCModel.u8_Time_Second = 0;

            cRM645HCModel.u8_Time_Second_Set = 0;

            cRM645HCModel.u8_Window = 0;
        }

        /// <summary>
        /// メインウインドウのタイマー処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            // First pass: the enable state follows the serial connection.
            if (ucl_SerialComm.property_ConnectState == false)
            {
                Show_Enable(false);
            }
            else
            {
                Show_Enable(true);
            }

            // Second pass, applied after the first, so within one tick its call is the last one
            // made. When the window is disconnected and idle, false is applied and then true.
            // While busy in window 5, neither branch here calls anything, so the connection-based
            // result stands.
            if ((cRM645HCModel.b_SendNowFlg == true) || (cRM645HCModel.b_Sequence == true))
            {
                if (cRM645HCModel.u8_Window != 5)
                {
                    Show_Enable(false);
                }
            }
            else
            {
                Show_Enable(true);
            }

            // SequenceSelect runs only between sends, so a sequence advances at most once per 100
            // ms tick and waits while b_SendNowFlg is set.
            if ((cRM645HCModel.b_Sequence == true) && (cRM645HCModel.b_SendNowFlg == false))
            {
                SequenceSelect();
            }

            // While the log window (3) runs sequence step 2 with a log send active, the measure
            // progress follows the bytes read so far by ucl_SerialComm. In step 3, and in every
            // other state, it is set to the fixed value 16588812.
            if ((cRM645HCModel.b_Sequence == true) && (cRM645HCModel.b_SendNowFlg == true) && (cRM645HCModel.u8_Window == 3) && (cRM645HCModel.u8_Sequence == 2) && (cRM645HCModel.b_SendLogFlg == true))
            {

                cRM645HCModel.i_ProgressValue_Measure = ucl_SerialComm.property_readingLength;
            }
            else if ((cRM645HCModel.b_Sequence == true) && (cRM645HCModel.b_SendNowFlg == true) && (cRM645HCModel.u8_Window == 3) && (cRM645HCModel.u8_Sequence == 3))
            {

                cRM645HCModel.i_ProgressValue_Measure = 16588812;
            }
            else
            {

                cRM645HCModel.i_ProgressValue_Measure = 16588812;
            }



        }

        /// <summary>
        /// Routes the enable request through two switches, first on u8_Window and then on u8_Page,
        /// to the page or window whose controls should change. Example: window 1, page 3 calls
        /// cWindowNewSet.Show_Enable_Page3_3. Window 4, and any combination not listed, does
        /// nothing.
        /// </summary>
        private void Show_Enable(bool b_Enable)
        {
            switch (cRM645HCModel.u8_Window)
            {

                /// <summary>
                /// メインウインドウの選択された場合
                /// </summary>
                case 0:
                    {
                        // Show_Page1_1 and Show_Page1_2 both set page 1, so while either page is
                        // shown the call goes to cPage1_1. Page 2 is what Show_WindowMain sets
                        // after windows 1, 2 and 5.
                        switch (cRM645HCModel.u8_Page)
                        {
                            case 1:
                                cPage1_1.Show_Enable(b_Enable);
                                break;
                            case 2:
                                cPage2_1.Show_Enable(b_Enable);
                                break;

                            default:
                                break;
                        }



                        break;
                    }

                /// <summary>
                /// 新規設定ウインドウの選択された場合
                /// </summary>
                case 1:
                    {

                        switch (cRM645HCModel.u8_Page)
                        {
                            // In windows 1, 2 and 5, page 0 routes to Page2_1 on the main window
                            // rather than to a page of the secondary window.
                            case 0:
                                cPage2_1.Show_Enable(b_Enable);
                                break;
                            case 1:
                                cWindowNewSet.Show_Enable_Page3_1(b_Enable);
                                break;
                            case 2:
                                cWindowNewSet.Show_Enable_Page3_2(b_Enable);
                                break;
                            case 3:
                                cWindowNewSet.Show_Enable_Page3_3(b_Enable);
                                break;
                            case 4:
                                cWindowNewSet.Show_Enable_Page3_4(b_Enable);
                                break;
                            case 5:
                                // Only this case checks for null; when cWindowNewSet is null the
                                // call falls back to Page2_1.
                                if (cWindowNewSet != null)
                                {
                                    cWindowNewSet.Show_Enable_Page3_5(b_Enable);
                                }
                                else
                                {
                                    cPage2_1.Show_Enable(b_Enable);
                                }
                                break;
                            case 6:
                                cWindowNewSet.Show_Enable_Page3_6(b_Enable);
                                break;
                            case 7:
                                cWindowNewSet.Show_Enable_Page3_7(b_Enable);
                                break;
                            case 8:
                                cWindowNewSet.Show_Enable_Page3_8(b_Enable);
                                break;
                            case 9:
                                cWindowNewSet.Show_Enable_Page3_9(b_Enable);
                                break;
                            default:
                                break;
                        }
                        break;
                    }
                /// <summary>
                /// 確認設定ウインドウの選択された場合
                /// </summary>
                case 2:
                    {
                        switch (cRM645HCModel.u8_Page)
                        {
                            case 0:
                                cPage2_1.Show_Enable(b_Enable);
                                break;
                            case 1:
                                cWindowCheckSet.Show_Enable_Page4_1(b_Enable);
                                break;
                            case 2:
                                cWindowCheckSet.Show_Enable_Page4_2(b_Enable);
                                break;
                            case 3:
                                cWindowCheckSet.Show_Enable_Page4_3(b_Enable);
                                break;
                            case 4:
                                cWindowCheckSet.Show_Enable_Page4_4(b_Enable);
                                break;
                            default:
                                break;
                        }
                        break;

                    }

                /// <summary>
                /// ログストレージウインドウの選択された場合
                /// </summary>
                case 3:
                    {
                        // For the log window (3) and, below, the state window (6), page 0 routes
                        // to Page1_1 on the main window.
                        switch (cRM645HCModel.u8_Page)
                        {
                            case 0:
                                cPage1_1.Show_Enable(b_Enable);
                                break;
                            default:
                                break;
                        }
                        break;
                    }

                /// <summary>
                /// グラフ表示ウインドウの選択された場合
                /// </summary>
                case 4:
                    {
                        // For the graph window, nothing is enabled or disabled.
                        break;
                    }
                /// <summary>
                /// システム設定ウインドウの選択された場合
                /// </summary>
                case 5:
                    {
                        switch (cRM645HCModel.u8_Page)
                        {
                            case 0:
                                cPage2_1.Show_Enable(b_Enable);
                                break;
                            case 1:
                                cWindowSet.Show_Enable_Set(b_Enable);
                                break;
                            default:
                                break;
                        }
                        break;
                    }

                /// <summary>
                /// ステータス確認ウインドウの選択された場合
                /// </summary>
                case 6:
                    {
                        switch (cRM645HCModel.u8_Page)
                        {
                            case 0:
                                cPage1_1.Show_Enable(b_Enable);
                                break;
                            default:
                                break;
                        }
                        break;
                    }

                /// <summary>
                /// ソフトウェア情報ウインドウの選択された場合
                /// </summary>
                case 7:
                    {
                        // For the software window, pages 0, 1 and 2 all route to Page2_1.
                        switch (cRM645HCModel.u8_Page)
                        {
                            case 0:
                            case 1:
                            case 2:
                                cPage2_1.Show_Enable(b_Enable);
                                break;
                            default:
                                break;
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// ウインドウを初めて描画した時に実行される処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            // Runs after the first render. Until this sets window 0, page 1, the timer's
            // Show_Enable calls match no page.
            Show_Page1_1(); /*初期ページを開く*/
        }

        /// <summary>
        /// シーケンスを初期化する
        /// </summary>
        public void Init_Sequence()
        {
            // With these three flags cleared, the timer neither calls SequenceSelect nor disables
            // controls on the send-and-sequence check. Every Show_Window method calls this first,
            // so a sequence left pending on the previous screen does not carry over.
            cRM645HCModel.b_SendNowFlg = false;
            cRM645HCModel.b_SendLogFlg = false;
            cRM645HCModel.b_Sequence = false;
        }

        /// <summary>
        /// シーケンスを開始する
        /// </summary>
        public void Set_Start_Sequence(byte u8_Window, byte u8_Page = 0, byte u8_Sequence = 0)
        {
            // b_Sequence is cleared first and set last, so it becomes true only after window, page
            // and step hold their new values. Example: Set_Start_Sequence(3, 0, 2) routes enables
            // to Page1_1, and once a log send is flagged the tick tracks read progress.
            cRM645HCModel.b_Sequence = false;
            cRM645HCModel.u8_Window = u8_Window;
            // Saves the page being left in u8_PagePrevious before overwriting u8_Page.
            cRM645HCModel.u8_PagePrevious = cRM645HCModel.u8_Page;
            cRM645HCModel.u8_Page = u8_Page;
            cRM645HCModel.u8_Sequence = u8_Sequence;
            cRM645HCModel.b_Sequence = true;
        }

        /// <summary>
        /// シーケンスを停止する
        /// </summary>
        public void Set_Stop_Sequence(byte u8_Window, byte u8_Page, byte u8_Sequence)
        {
            // Writes the same routing values as Set_Start_Sequence but leaves b_Sequence false, so
            // the timer stops calling SequenceSelect; b_SendNowFlg is left as it is.
            cRM645HCModel.b_Sequence = false;
            cRM645HCModel.u8_Window = u8_Window;
            cRM645HCModel.u8_PagePrevious = cRM645HCModel.u8_Page;
            cRM645HCModel.u8_Page = u8_Page;
            cRM645HCModel.u8_Sequence = u8_Sequence;
        }

        /// <summary>
        /// メインウインドウを表示する
        /// </summary>
        public void Show_WindowMain()
        {
            Init_Sequence();
            // The switch reads u8_Window before it is reset to 0 at the end, so it always acts on
            // the window being left.
            switch (cRM645HCModel.u8_Window)
            {
                case 1:
                    if (cWindowNewSet != null)
                    {
                        cWindowNewSet.Visibility = Visibility.Hidden;
                        this.Visibility = Visibility.Visible;
                    }
                    cPage2_1.Show_Enable(true);
                    // The page set here decides the next tick's routing. Windows 1, 2 and 5 set
                    // page 2, which routes to Page2_1. Windows 3 and 4 set page 1, which routes to
                    // Page1_1. Windows 6 and 7 set page 0, which matches no main-window case.
                    cRM645HCModel.u8_Page = 2;
                    break;
                case 2:
                    if (cWindowCheckSet != null)
                    {
                        cWindowCheckSet.Visibility = Visibility.Hidden;
                        this.Visibility = Visibility.Visible;
                    }
                    cPage2_1.Show_Enable(true);
                    cRM645HCModel.u8_Page = 2;
                    break;
                case 3:
                    if (cWindowLog != null)
                    {
                        cWindowLog.Visibility = Visibility.Hidden;
                        this.Visibility = Visibility.Visible;
                    }
                    // Leaving the log window also closes the progress bar window, which
                    // Show_WindowProgressBar opened while hiding the main window.
                    Hidden_WindowProgressBar();
                    cRM645HCModel.u8_Page = 1;
                    break;
                case 4:
                    if (cWindowGraph != null)
                    {
                        cWindowGraph.Visibility = Visibility.Hidden;
                        this.Visibility = Visibility.Visible;
                    }
                    cRM645HCModel.u8_Page = 1;
                    break;
                case 5:
                    if (cWindowSet != null)
                    {
                        cWindowSet.Visibility = Visibility.Hidden;
                        this.Visibility = Visibility.Visible;
                    }
                    cPage2_1.Show_Enable(true);
                    // Stops the settings window's own timer, which Show_WindowSet started.
                    cWindowSet.DispatcherTimer_Stop();
                    cRM645HCModel.u8_Page = 2;
                    break;
                case 6:
                    if (cWindowState != null)
                    {
                        cWindowState.Visibility = Visibility.Hidden;
                        this.Visibility = Visibility.Visible;
                    }
                    cPage1_1.Show_Enable(true);
                    // Stops the monitoring timer that Show_WindowState started.
                    cWindowState.KansiTimer_Stop();
                    cRM645HCModel.u8_Page = 0;
                    break;
                case 7:
                    if (cWindowSoftware != null)
                    {
                        cWindowSoftware.Visibility = Visibility.Hidden;
                        this.Visibility = Visibility.Visible;
                    }
                    cPage2_1.Show_Enable(true);
                    // Hidden_WindowMessage also clears the sequence flags and stops the serial
                    // send timer.
                    Hidden_WindowMessage();
                    cRM645HCModel.u8_Page = 0;
                    break;

                default:
                    break;
            }
            cRM645HCModel.u8_Window = 0;
        }

        /// <summary>
        /// 新規設定ウインドウを表示する
        /// </summary>
        /// <param name="u8_PageCount"></param>
        public void Show_WindowNewSet(Byte u8_PageCount)
        {
            // Clearing the sequence first keeps the timer from advancing a step while the window
            // changes.
            this.Init_Sequence();
            if (cWindowNewSet == null)
            {
                cWindowNewSet = new WindowNewSet();
                cWindowNewSet.DataContext = this.DataContext;
                cWindowNewSet.cMainWindow = this;
                cWindowNewSet.Init_WindowNewSet();
            }

            // The previous page is stored before u8_Page takes the requested page number, which
            // Show_Enable then uses to route to the matching Page3 method.
            cRM645HCModel.u8_PagePrevious = cRM645HCModel.u8_Page;
            cRM645HCModel.u8_Page = u8_PageCount;

            cWindowNewSet.Owner = this;

            // Only cases 1, 17 and 19 copy the main window's position, size and style; the other
            // cases keep the new-settings window's current geometry. Example: 5 shows Page3_5. A
            // number with no case, such as 21, still shows the window and hides the main window
            // without changing its page.
            switch (u8_PageCount)
            {
                case 1:

                    this.Set_Show_WindowsStyle(cWindowNewSet);
                    cWindowNewSet.Show_Page3_1();
                    break;
                case 2:
                    cWindowNewSet.Show_Page3_2();
                    break;
                case 3:
                    cWindowNewSet.Show_Page3_3();
                    break;
                case 4:
                    cWindowNewSet.Show_Page3_4();
                    break;
                case 5:
                    cWindowNewSet.Show_Page3_5();
                    break;
                case 6:
                    cWindowNewSet.Show_Page3_6();
                    break;
                case 7:
                    cWindowNewSet.Show_Page3_7();
                    break;
                case 8:
                    cWindowNewSet.Show_Page3_8();
                    break;
                case 9:
                    cWindowNewSet.Show_Page3_9();
                    break;
                case 10:
                    cWindowNewSet.Show_PageA();
                    break;
                case 11:
                    cWindowNewSet.Show_PageB();
                    break;
                case 12:
                    cWindowNewSet.Show_PageC();
                    break;
                case 13:

                    cWindowNewSet.Show_PageD();
                    break;
                case 14:
                    cWindowNewSet.Show_PageE();
                    break;
                case 15:
                    cWindowNewSet.Show_PageF();
                    break;
                case 16:
                    cWindowNewSet.Show_PageG();
                    break;
                case 17:

                    Set_Show_WindowsStyle(cWindowNewSet);

                    cWindowNewSet.Show_Page3_6_1();
                    break;

                case 18:
                    cWindowNewSet.Show_Page3_6_2();
                    break;

                case 19:

                    Set_Show_WindowsStyle(cWindowNewSet);

                    cWindowNewSet.Show_Page3_8_1();
                    break;

                case 20:
                    cWindowNewSet.Show_Page3_8_2();
                    break;

                default:
                    break;
            }
            // Show is called whatever the page number, and the main window is hidden afterwards;
            // Show_WindowMain brings it back.
            cWindowNewSet.Show();
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 確認設定ウインドウを表示する
        /// </summary>
        /// <param name="u8_PageCount"></param>
        public void Show_WindowCheckSet(Byte u8_PageCount)
        {
            this.Init_Sequence();
            if (cWindowNewSet == null)
            {

                cWindowCheckSet = new WindowCheckSet();

                cWindowCheckSet.DataContext = this.DataContext;
                cWindowCheckSet.cMainWindow = this;
                cWindowCheckSet.Init_WindowCheckSet();
            }

            cRM645HCModel.u8_PagePrevious = cRM645HCModel.u8_Page;
            cRM645HCModel.u8_Page = u8_PageCount;

            // The main window is made the owner before showing.
            cWindowCheckSet.Owner = this;

            // Pages 1 to 4 and 10 to 16 have cases; 5 to 9 fall through to default and only show
            // the window. Only case 1 copies the main window's geometry.
            switch (u8_PageCount)
            {
                case 1:

                    this.Set_Show_WindowsStyle(cWindowCheckSet);
                    cWindowCheckSet.Show_Page4_1();
                    break;
                case 2:
                    cWindowCheckSet.Show_Page4_2();
                    break;
                case 3:
                    cWindowCheckSet.Show_Page4_3();
                    break;
                case 4:
                    cWindowCheckSet.Show_Page4_4();
                    break;
                case 10:
                    cWindowCheckSet.Show_PageA();
                    break;
                case 11:
                    cWindowCheckSet.Show_PageB();
                    break;
                case 12:
                    cWindowCheckSet.Show_PageC();
                    break;
                case 13:

                    cWindowCheckSet.Show_PageD();
                    break;
                case 14:
                    cWindowCheckSet.Show_PageE();
                    break;
                case 15:
                    cWindowCheckSet.Show_PageF();
                    break;
                case 16:
                    cWindowCheckSet.Show_PageG();
                    break;
                default:
                    break;
            }
            cWindowCheckSet.Show();
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// ステータス確認ウインドウを表示する
        /// </summary>
        public void Show_WindowState()
        {
            this.Init_Sequence();
            if (cWindowState == null)
            {
                cWindowState = new WindowState();
                cWindowState.DataContext = this.DataContext;
                cWindowState.cMainWindow = this;
                cWindowState.Init_WindowState();
            }



            // The monitoring timer is started before the window is shown, and Show_WindowMain's
            // case 6 stops it.
            cWindowState.Owner = this;
            this.Set_Show_WindowsStyle(cWindowState);
            cWindowState.KansiTimer_Start();
            cWindowState.Show();
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// プログレスバーウインドウを表示する
        /// </summary>
        public void Show_WindowProgressBar()
        {
            // The DataContext and geometry are read here on the UI thread because WPF objects can
            // only be read on the thread that owns them; the new thread uses these captured copies
            // instead.
            object ConText = DataContext;
            var width = this.Width;
            var height = this.Height;
            var left = this.Left;
            var top = this.Top;
            // The progress window lives on its own thread with its own dispatcher, so it keeps
            // drawing even while the UI thread is busy.
            tProgress = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Dispatcher.CurrentDispatcher));

                WindowProgressBar cWindow = new WindowProgressBar();
                // This field is written from the new thread; Hidden_WindowProgressBar reads it to
                // find the window to close.
                this.cWindowProgressBar = cWindow;
                cWindow.DataContext = ConText;
                // When the window closes, its dispatcher is shut down, which makes Dispatcher.Run
                // below return and lets the thread end.
                cWindow.Closed += (o, args) => Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);

                cWindow.Topmost = true;
                cWindow.Left = left;
                cWindow.Top = top;
                cWindow.Width = width;
                cWindow.Height = height;

                cWindow.Show();
                // Blocks this thread, pumping its messages until the Closed handler shuts the
                // dispatcher down.
                Dispatcher.Run();
            });
            // WPF windows need an STA thread. Marking it as a background thread means it does not
            // keep the process alive on exit.
            tProgress.SetApartmentState(ApartmentState.STA);
            tProgress.IsBackground = true;
            tProgress.Start();

            this.Visibility = Visibility.Hidden;

        }

        /// <summary>
        /// メッセージ表示ウインドウを表示する
        /// </summary>
        /// <param name="str_Message"></param>
        public void Show_WindowMessage(string str_Message)
        {
            // The message window is placed 50 pixels right of the software window, at the same
            // top. The software window's controls are disabled while it is visible, and
            // Hidden_WindowMessage turns them back on.
            if (cWindowMessage == null)
            {
                cWindowMessage = new WindowMessage();
                cWindowMessage.DataContext = this.DataContext;
                cWindowMessage.cMainWindow = this;
                cWindowMessage.Init_WindowMessage();
            }
            cWindowMessage.ShowText_Message.property_Text = str_Message;
            cWindowMessage.Owner = this;

            cWindowMessage.Left = cWindowSoftware.Left + 50;
            cWindowMessage.Top = cWindowSoftware.Top;
            cWindowMessage.Topmost = true;
            cWindowSoftware.Show_Enable(false);
            // Shown by setting Visibility rather than calling Show, and hidden the same way.
            cWindowMessage.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// メッセージ表示ウインドウを非表示にする
        /// </summary>
        public void Hidden_WindowMessage()
        {
            // Besides hiding the message, this clears the sequence flags and stops the serial send
            // timer through Exec_SendTimer(false).
            this.Init_Sequence();
            cWindowMessage.Visibility = Visibility.Hidden;
            cWindowSoftware.Show_Enable(true);
            ucl_SerialComm.Exec_SendTimer(false);
        }
        /// <summary>
        /// ソフトウェア情報ウインドウを表示する
        /// </summary>
        public void Show_WindowSoftware()
        {
            this.Init_Sequence();
            if (cWindowSoftware == null)
            {
                cWindowSoftware = new WindowSoftware();
                cWindowSoftware.DataContext = this.DataContext;
                cWindowSoftware.cMainWindow = this;
                cWindowSoftware.Init_WindowSoftware();
            }

            cWindowSoftware.Owner = this;
            this.Set_Show_WindowsStyle(cWindowSoftware);
            cWindowSoftware.Show();
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Task.Run moves the check to a thread-pool thread, where CheckAccess on the progress
        /// window is false, so Close is sent to that window's own dispatcher. Closing it fires
        /// Closed, which shuts that dispatcher down. As an async void method, callers such as
        /// Show_WindowMain carry on without waiting.
        /// </summary>
        public async void Hidden_WindowProgressBar()
        {
            if (cWindowProgressBar != null)
            {
                await Task.Run(async () =>
                {
                    if (cWindowProgressBar.CheckAccess() == false)
                    {
                        await cWindowProgressBar.Dispatcher.InvokeAsync
                        (() =>
                        {
                            cWindowProgressBar.Close();
                        });
                    }
                });
            }
            // Cleared once the close has run, or straight away when no window was open.
            cWindowProgressBar = null;
        }

        /// <summary>
        /// ログストレージウインドウを表示する
        /// </summary>
        public void Show_WindowLog()
        {
            // Unlike the other Show_Window methods, this one leaves the main window visible. A
            // rebuilt instance is bound to the live collections.
            this.Init_Sequence();
            if (cWindowLog == null)
            {
                cWindowLog = new WindowLog();
                cWindowLog.DataContext = this.DataContext;
                cWindowLog.cMainWindow = this;
                cWindowLog.listView_Measure.ItemsSource = classListData_Measure;
                cWindowLog.listView_DG.ItemsSource = classListData_DG;
            }

            cWindowLog.Owner = this;
            this.Set_Show_WindowsStyle(cWindowLog);
            cWindowLog.Show();


        }

        /// <summary>
        /// システム設定ウインドウを表示する
        /// </summary>
        public void Show_WindowSet()
        {
            this.Init_Sequence();
            if (cWindowSet == null)
            {
                cWindowSet = new WindowSet();
                cWindowSet.DataContext = this.DataContext;
                cWindowSet.cMainWindow = this;
                cWindowSet.Init_WindowSet();
            }

            cWindowSet.Owner = this;
            this.Set_Show_WindowsStyle(cWindowSet);
            cWindowSet.DispatcherTimer_Start();
            cWindowSet.Show();
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// グラフ表示ウインドウを表示する
        /// </summary>
        public void Show_WindowGraph()
        {
            // Clears the sequence flags before switching to the graph window.
            this.Init_Sequence();

            if (cWindowSet == null)
            {
                cWindowGraph = new WindowGraph();

                cWindowGraph.cMainWindow = this;
                cWindowGraph.listView_Measure.ItemsSource = classListData_Measure;
                cWindowGraph.Init_WindowGraph();
            }

            // A header click replaces ItemsSource with a sorted copy; the live list comes back here.
            cWindowGraph.listView_Measure.ItemsSource = classListData_Measure;
            cWindowGraph.Owner = this;
            this.Set_Show_WindowsStyle(cWindowGraph);
            cWindowGraph.Show();
            this.Visibility = Visibility.Hidden;
            // SetCalendar is called only after the window is shown and the main window hidden.
            cWindowGraph.SetCalendar();
        }

        /// <summary>
        /// Copies position, size, WindowStyle and WindowState from the main window, so the
        /// secondary window sits exactly where the main window it replaces was.
        /// </summary>
        public void Set_Show_WindowsStyle(System.Windows.Window cWindow)
        {
            cWindow.Left = Left;
            cWindow.Top = Top;
            cWindow.Width = this.Width;
            cWindow.Height = this.Height;
            cWindow.WindowStyle = WindowStyle;
            cWindow.WindowState = this.WindowState;
        }

        /// <summary>
        /// ページ初期画面1_1を開く
        /// </summary>
        public void Show_Page1_1()
        {
            // Routing is set to window 0, page 1 before navigating, so the next tick's Show_Enable
            // goes to cPage1_1.
            cRM645HCModel.u8_Window = (Byte)0;
            cRM645HCModel.u8_Page = (Byte)1;
            cRM645HCModel.str_TopText = "初期画面";
            // The service is read again from Frame before navigating, and the journal is cleared
            // after the call.
            Navi = Frame.NavigationService;
            Navi.Navigate(cPage1_1);
            RemoveAllJournals(Navi);
        }

        /// <summary>
        /// ページ初期画面1_2を開く
        /// </summary>
        public void Show_Page1_2()
        {
            cRM645HCModel.u8_Window = (Byte)0;
            // This page also sets page 1, so while Page1_2 is displayed the timer's enable calls
            // still go to cPage1_1.
            cRM645HCModel.u8_Page = (Byte)1;
            cRM645HCModel.str_TopText = "グラフ表示選択画面";
            Navi = Frame.NavigationService;
            Navi.Navigate(cPage1_2);
            RemoveAllJournals(Navi);
        }
    }
}
