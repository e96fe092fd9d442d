/*
 * Keeps in one object the state that a data-bound view reads: screen and send flags, plain values,
 * values staged for writing (the _Set counterparts), display strings, and graph and day-log
 * collections. Each value sits in a private field behind a public property whose setter raises
 * PropertyChanged, so bound controls refresh when a value is assigned. Most setters store and
 * notify only when the new value differs; the two progress setters store and notify on every
 * assignment. No property computes another, so callers must assign a number and its display string
 * separately. TrySet_Time is the one method with branching: it parses six clock texts and stages
 * all six or none.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Management;
using System.Windows;
using LiveCharts.Wpf;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Application = System.Windows.Application;
using DialogResult = System.Windows.Forms.DialogResult;
using Ionic.Zip;
using Panel = System.Windows.Controls.Panel;
using LineSeries = LiveCharts.Wpf.LineSeries;
using TextBox = System.Windows.Controls.TextBox;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;

namespace RM645HC.Model
{
    /// <summary>
    /// Implements INotifyPropertyChanged through a single PropertyChanged event; both raising
    /// helpers at the end of the class call it. The class is internal, so only code in the same
    /// assembly can create or bind to it directly. It has no constructor, so every field starts at
    /// its type default: zero for numbers, false for flags, the "" initialisers for strings, and
    /// null for cClassGraphData.
    /// </summary>
    internal class RM645HCModel : INotifyPropertyChanged
    {
        //自画面の状態
        private byte _u8_Mode;
        private byte _u8_Window;
        private byte _u8_Page;
        private byte _u8_Sequence;
        /// <summary>
        /// Kept apart from _u8_Page; no setter here copies the current page into it, so whoever
        /// changes u8_Page must also record the previous page if that history is needed.
        /// </summary>
        private byte _u8_PagePrevious;
        private bool _b_Sequence;
        private bool _b_SendNowFlg;
        /// <summary>
        /// An int, unlike the byte screen values, so it can hold negative numbers and values above
        /// 255; nothing in this class counts it up or down.
        /// </summary>
        private int _i_Wait;
        private bool _b_SendLogFlg;
        private bool _b_ComSetFlg;
        private bool _b_ComSetFlg_NumberSet;
        private bool _b_MeasureLogInitFlg;
        private bool _b_DgLogInitFlg;

        //機器の状態
        private UInt16 _u16_DeviceState1;
        private UInt16 _u16_DeviceState2;
        private UInt16 _u16_DeviceState3;
        private UInt16 _u16_DeviceState4;
        private UInt16 _u16_Time_Year;
        /// <summary>
        /// Each value that has a _Set twin is stored twice: the plain field and the staged _Set
        /// field. Writing one never changes the other, so a screen can show the current value while
        /// an edit is held back. TrySet_Time writes only the six time _Set fields.
        /// </summary>
        private UInt16 _u16_Time_Year_Set;
        private Byte _u8_Time_Month;
        private Byte _u8_Time_Month_Set;
        private Byte _u8_Time_Day;
        private Byte _u8_Time_Day_Set;
        private Byte _u8_Time_Hour;
        private Byte _u8_Time_Hour_Set;
        private Byte _u8_Time_Minute;
        private Byte _u8_Time_Minute_Set;
        private Byte _u8_Time_Second;
        private Byte _u8_Time_Second_Set;
        /// <summary>
        /// Three separate bytes for rotation; none is derived from another, and str_Rotation below
        /// is a fourth, independent value.
        /// </summary>
        private Byte _u8_SetRotation;
        private Byte _u8_AutoJudge_Rotation;
        private Byte _u8_Rotation;
        private Byte _u8_SetSensor;
        private Byte _u8_Sensor;
        private Byte _u8_AlarmCount;
        private Byte _u8_DGCount;
        private Byte _u8_AlarmSet;
        private Byte _u8_SetComm;
        private Byte _u8_Comm;
        private Byte _u8_Unit_Main_Status;
        private Byte _u8_Unit_Sub_Status;
        private Byte _u8_IoVoCansel;
        /// <summary>
        /// The SMS entries exist as bytes only in _Set form, while the string forms exist both
        /// plain and _Set; nothing here converts between the byte and string forms.
        /// </summary>
        private Byte _u8_SMSNumber1_Set;
        private Byte _u8_SMSNumber2_Set;
        private Byte _u8_SMSNumber3_Set;
        /// <summary>
        /// Each address is held as four bytes, 0 to 255 apiece, plus a separate string
        /// (str_IPAddress1/2). The string is not built from the bytes here, so updating the octets
        /// leaves the string unchanged.
        /// </summary>
        private Byte _u8_IPAddress1_1;
        private Byte _u8_IPAddress1_2;
        private Byte _u8_IPAddress1_3;
        private Byte _u8_IPAddress1_4;
        private Byte _u8_IPAddress1_1_Set;
        private Byte _u8_IPAddress1_2_Set;
        private Byte _u8_IPAddress1_3_Set;
        private Byte _u8_IPAddress1_4_Set;
        private Byte _u8_IPAddress2_1;
        private Byte _u8_IPAddress2_2;
        private Byte _u8_IPAddress2_3;
        private Byte _u8_IPAddress2_4;
        private Byte _u8_IPAddress2_1_Set;
        private Byte _u8_IPAddress2_2_Set;
        private Byte _u8_IPAddress2_3_Set;
        private Byte _u8_IPAddress2_4_Set;
        /// <summary>
        /// UInt16 limits each port value to 0 through 65535; a larger number cannot be stored, so
        /// range checking happens wherever text is turned into a UInt16.
        /// </summary>
        private UInt16 _u16_Port1;
        private UInt16 _u16_Port1_Set;
        private UInt16 _u16_Port2;
        private UInt16 _u16_Port2_Set;
        /// <summary>
        /// Four bytes with four _Set twins; str_SlaveIpAddress is a separate string and is not
        /// composed from them.
        /// </summary>
        private Byte _u8_SlaveAddress1;
        private Byte _u8_SlaveAddress2;
        private Byte _u8_SlaveAddress3;
        private Byte _u8_SlaveAddress4;
        private Byte _u8_SlaveAddress1_Set;
        private Byte _u8_SlaveAddress2_Set;
        private Byte _u8_SlaveAddress3_Set;
        private Byte _u8_SlaveAddress4_Set;
        /// <summary>
        /// Float comparisons drive these setters: assigning NaN always counts as a change, because
        /// NaN != NaN is true, so it raises PropertyChanged every time. Assigning -0.0f over 0.0f
        /// compares equal, so the field keeps the old zero and nothing is raised.
        /// </summary>
        private float _f_IoL;
        private float _f_IoP;
        private float _f_VoL;
        private float _f_VoP;
        /// <summary>
        /// Four thresholds, one for each pairing of alarm or special with sensor yes or no;
        /// choosing which one applies is left to callers.
        /// </summary>
        private float _f_Threshold_Alarm_Sensor_Yes;
        private float _f_Threshold_Special_Sensor_Yes;
        private float _f_Threshold_Alarm_Sensor_No;
        private float _f_Threshold_Special_Sensor_No;

        //データ計測状態のプログレスバー
        private int _i_ProgressValue_Measure;
        private int _i_ProgressValue_DG;

        //表示値
        private string _str_AlarmState = "";
        private string _str_TopText = "";
        private string _str_Time = "";
        private string _str_Rotation = "";
        private string _str_Sensor = "";
        private string _str_AlarmCount = "";
        private string _str_DGCount = "";
        private string _str_AlarmSet = "";
        private string _str_Comm = "";
        private string _str_Unit_Main_Status = "";
        private string _str_CustomerNumber = "";
        private string _str_CustomerNumber_Set = "";
        private string _str_SMSNumber1_Set = "";
        private string _str_SMSNumber2_Set = "";
        private string _str_SMSNumber3_Set = "";
        private string _str_SMSNumber1 = "";
        private string _str_SMSNumber2 = "";
        private string _str_SMSNumber3 = "";
        private string _str_IPAddress1 = "";
        private string _str_IPAddress2 = "";
        private string _str_Apn1 = "";
        private string _str_Apn1_Set = "";
        private string _str_Apn2 = "";
        private string _str_Apn2_Set = "";
        private string _str_SlaveIpAddress = "";

        //初期化
        private string _str_Model = "";
        private string _str_Maker = "";
        private string _str_Serial_Number = "";
        private string _str_Model_Set = "";
        private string _str_Maker_Set = "";
        private string _str_Serial_Number_Set = "";
        private string _str_Version = "";
        private string _str_Unit_Version = "";
        private string _str_Unit_Update = "";
        private string _str_IoL = "";
        private string _str_VoL = "";

        //1行のみのグラフデータ
        public ObservableCollection<ClassGraphData> Observale_GraphData = new ObservableCollection<ClassGraphData>();
        /// <summary>
        /// Backing field for f_MaxXAxisValue; it is not computed from the graph data, so whoever
        /// fills Observale_GraphData must set it as well.
        /// </summary>
        private float _f_MaxXAxisValue;

        //24時間のログデータ
        public ObservableCollection<st_PACKET_MEASURE_LOG_DAYSAVE> Observale_DayData = new ObservableCollection<st_PACKET_MEASURE_LOG_DAYSAVE>();

        /// <summary>
        /// A pair of timestamps exposed as DateTimeNew and DateTimeOld; neither setter moves the
        /// new value into the old one.
        /// </summary>
        private DateTime _DateTimeNew;
        private DateTime _DateTimeOld;
        /// <summary>
        /// A public class-typed field with no initialiser, so it is null until assigned;
        /// dereferencing it before then throws NullReferenceException.
        /// </summary>
        public ClassGraphData cClassGraphData;
        /// <summary>
        /// A public struct field, so it always holds a value, but its day array is null until some
        /// caller assigns one.
        /// </summary>
        public st_PACKET_MEASURE_LOG_DAYSAVE st_Packet_Measure_Log_DaySave;

        /// <summary>相回転 (u8_Rotation)</summary>
        public enum em_Rotation { ROTATION_P = 0 }
        /// <summary>センサー有無 (u8_Sensor)</summary>
        public enum em_u8Sensor { SENSOR_YES = 0 }
        /// <summary>警報設定 (u8_AlarmSet)</summary>
        public enum em_AlarmSet { ALARM_WARNING = 0, ALARM_SPWARNING = 1 }
        /// <summary>通信方式 (u8_Comm), numbered as WindowSet.SET_MODE</summary>
        public enum em_Comm { COMMINUCATION_TCP = 0, COMMINUCATION_SMS = 1 }
        /// <summary>位相表示の符号</summary>
        public enum em_u8Converter_Phase { U8CONV_POSITIVE = 0, U8CONV_NAGATIVE = 1 }

        //1行のみのグラフデータのクラス
        public class ClassGraphData
        {
            /// <summary>
            /// A plain mutable class with public fields and no change notification; editing a field
            /// of an item already in Observale_GraphData does not refresh a binding by itself.
            /// </summary>
            public int i_GraphDataCount;
            /// <summary>
            /// Each date and time part is a byte, so it holds 0 to 255; a four-digit year does not
            /// fit here, unlike u16_Time_Year, which is UInt16.
            /// </summary>
            public byte u8_Year;
            public byte u8_Month;
            public byte u8_Day;
            public byte u8_Hour;
            public byte u8_Minute;
            public byte u8_Second;
            /// <summary>
            /// Doubles, so fractional maxima and averages are kept as they are; the class computes
            /// none of them.
            /// </summary>
            public double d_MaxIo;
            public double d_MaxVo;
            public double d_AveIo;
            public double d_AveVo;
            /// <summary>
            /// A double even though its name speaks of a count, so it can be plotted next to the
            /// other series without conversion.
            /// </summary>
            public double d_MaxDgCount;
        }

        //24時間のログデータ
        public struct st_PACKET_MEASURE_LOG_DAYSAVE
        {
            /// <summary>
            /// As a struct the record is copied on assignment, while its array field is a
            /// reference, so two copies share the same array. SizeConst = 1440 (24 × 60) affects
            /// only interop marshalling; the managed array is not created here and is null until
            /// assigned.
            /// </summary>
            public byte u8_Year;
            public byte u8_Month;
            public byte u8_Day;

            //1日分
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1440)]
            public MainWindow.st_PACKET_MEASURE_LOG[] St_PACKET_DEVICE_LOG;
        }

        /// <summary>
        /// Sets the mode byte shown by the view. Like the other properties here it is public get
        /// and set with no range check, so any byte 0 to 255 is accepted.
        /// </summary>
        public byte u8_Mode
        {
            get { return _u8_Mode; }
            set
            {
                // The guard stops needless notifications: assigning the value already held neither
                // writes the field nor raises PropertyChanged, so repeating an assignment in a
                // timer loop costs nothing in the view.
                if (value != _u8_Mode)
                {
                    _u8_Mode = value;
                    // The name is passed as a literal matching the property. If the property is
                    // renamed without changing this string, listeners are told about a name that
                    // no longer exists and bindings stop updating.
                    OnPropertyChaged("u8_Mode");
                }
            }
        }

        /// <summary>
        /// Same guarded pattern as u8_Mode; the window and page values are independent, so moving
        /// to another window does not reset u8_Page.
        /// </summary>
        public byte u8_Window
        {
            get { return _u8_Window; }
            set
            {
                if (value != _u8_Window)
                {
                    _u8_Window = value;
                    OnPropertyChaged("u8_Window");
                }
            }
        }

        /// <summary>
        /// Assigning the same page again raises nothing; if a view must react to re-entering the
        /// same page, it cannot rely on this notification.
        /// </summary>
        public byte u8_Page
        {
            get { return _u8_Page; }
            set
            {
                if (value != _u8_Page)
                {
                    _u8_Page = value;
                    OnPropertyChaged("u8_Page");
                }
            }
        }

        /// <summary>
        /// A byte step value kept apart from the bool b_Sequence; setting one never changes the
        /// other.
        /// </summary>
        public byte u8_Sequence
        {
            get { return _u8_Sequence; }
            set
            {
                if (value != _u8_Sequence)
                {
                    _u8_Sequence = value;
                    OnPropertyChaged("u8_Sequence");
                }
            }
        }

        /// <summary>
        /// Stored only when a caller assigns it; see _u8_PagePrevious for why nothing records it
        /// automatically.
        /// </summary>
        public byte u8_PagePrevious
        {
            get { return _u8_PagePrevious; }
            set
            {
                if (value != _u8_PagePrevious)
                {
                    _u8_PagePrevious = value;
                    OnPropertyChaged("u8_PagePrevious");
                }
            }
        }

        /// <summary>
        /// A flag that raises only on a real transition, false to true or true to false; setting
        /// true twice in a row notifies once.
        /// </summary>
        public bool b_Sequence
        {
            get { return _b_Sequence; }
            set
            {
                if (value != _b_Sequence)
                {
                    _b_Sequence = value;
                    OnPropertyChaged("b_Sequence");
                }
            }
        }

        /// <summary>
        /// Like every flag here it is plain state: setting it does not start or stop anything
        /// inside this class.
        /// </summary>
        public bool b_SendNowFlg
        {
            get { return _b_SendNowFlg; }
            set
            {
                if (value != _b_SendNowFlg)
                {
                    _b_SendNowFlg = value;
                    OnPropertyChaged("b_SendNowFlg");
                }
            }
        }

        /// <summary>
        /// An int with the same guarded setter; a caller that decrements it each tick sees one
        /// notification per real change.
        /// </summary>
        public int i_Wait
        {
            get { return _i_Wait; }
            set
            {
                if (value != _i_Wait)
                {
                    _i_Wait = value;
                    OnPropertyChaged("i_Wait");
                }
            }
        }

        /// <summary>
        /// Independent of b_SendNowFlg; both can be true at once, since no setter clears the other.
        /// </summary>
        public bool b_SendLogFlg
        {
            get { return _b_SendLogFlg; }
            set
            {
                if (value != _b_SendLogFlg)
                {
                    _b_SendLogFlg = value;
                    OnPropertyChaged("b_SendLogFlg");
                }
            }
        }

        /// <summary>
        /// Pairs by name with b_ComSetFlg_NumberSet, but the two are stored and notified
        /// separately.
        /// </summary>
        public bool b_ComSetFlg
        {
            get { return _b_ComSetFlg; }
            set
            {
                if (value != _b_ComSetFlg)
                {
                    _b_ComSetFlg = value;
                    OnPropertyChaged("b_ComSetFlg");
                }
            }
        }

        public bool b_ComSetFlg_NumberSet
        {
            get { return _b_ComSetFlg_NumberSet; }
            set
            {
                if (value != _b_ComSetFlg_NumberSet)
                {
                    _b_ComSetFlg_NumberSet = value;
                    OnPropertyChaged("b_ComSetFlg_NumberSet");
                }
            }
        }

        /// <summary>
        /// Defaults to false, like every bool here; b_DgLogInitFlg below is its separate
        /// counterpart.
        /// </summary>
        public bool b_MeasureLogInitFlg
        {
            get { return _b_MeasureLogInitFlg; }
            set
            {
                if (value != _b_MeasureLogInitFlg)
                {
                    _b_MeasureLogInitFlg = value;
                    OnPropertyChaged("b_MeasureLogInitFlg");
                }
            }
        }

        public bool b_DgLogInitFlg
        {
            get { return _b_DgLogInitFlg; }
            set
            {
                if (value != _b_DgLogInitFlg)
                {
                    _b_DgLogInitFlg = value;
                    OnPropertyChaged("b_DgLogInitFlg");
                }
            }
        }

        /// <summary>
        /// Same guarded pattern for UInt16; for example, going from 0x0001 to 0x0003 raises once,
        /// and assigning 0x0003 again raises nothing.
        /// </summary>
        public UInt16 u16_DeviceState1
        {
            get { return _u16_DeviceState1; }
            set
            {
                if (value != _u16_DeviceState1)
                {
                    _u16_DeviceState1 = value;
                    OnPropertyChaged("u16_DeviceState1");
                }
            }
        }

        public UInt16 u16_DeviceState2
        {
            get { return _u16_DeviceState2; }
            set
            {
                if (value != _u16_DeviceState2)
                {
                    _u16_DeviceState2 = value;
                    OnPropertyChaged("u16_DeviceState2");
                }
            }
        }

        public UInt16 u16_DeviceState3
        {
            get { return _u16_DeviceState3; }
            set
            {
                if (value != _u16_DeviceState3)
                {
                    _u16_DeviceState3 = value;
                    OnPropertyChaged("u16_DeviceState3");
                }
            }
        }

        public UInt16 u16_DeviceState4
        {
            get { return _u16_DeviceState4; }
            set
            {
                if (value != _u16_DeviceState4)
                {
                    _u16_DeviceState4 = value;
                    OnPropertyChaged("u16_DeviceState4");
                }
            }
        }

        /// <summary>
        /// String setters compare with !=, which is ordinal value equality for strings in C#, so
        /// "ON" and "on" count as different and trigger a notification.
        /// </summary>
        public string str_AlarmState
        {
            get { return _str_AlarmState; }
            set
            {
                if (value != _str_AlarmState)
                {
                    _str_AlarmState = value;
                    OnPropertyChaged("str_AlarmState");
                }
            }
        }

        public string str_TopText
        {
            get { return _str_TopText; }
            set
            {
                if (value != _str_TopText)
                {
                    _str_TopText = value;
                    OnPropertyChaged("str_TopText");
                }
            }
        }

        /// <summary>
        /// Held as text with no parsing; it is not derived from the u16_Time_Year and u8_Time_*
        /// numbers below.
        /// </summary>
        public string str_Time
        {
            get { return _str_Time; }
            set
            {
                if (value != _str_Time)
                {
                    _str_Time = value;
                    OnPropertyChaged("str_Time");
                }
            }
        }

        /// <summary>
        /// The year is UInt16, so four-digit years fit; month through second are bytes, as in
        /// TrySet_Time.
        /// </summary>
        public UInt16 u16_Time_Year
        {
            get { return _u16_Time_Year; }
            set
            {
                if (value != _u16_Time_Year)
                {
                    _u16_Time_Year = value;
                    OnPropertyChaged("u16_Time_Year");
                }
            }
        }

        /// <summary>
        /// Written by TrySet_Time along with the five other time _Set values, each through its own
        /// setter, so a successful call raises up to six notifications.
        /// </summary>
        public UInt16 u16_Time_Year_Set
        {
            get { return _u16_Time_Year_Set; }
            set
            {
                if (value != _u16_Time_Year_Set)
                {
                    _u16_Time_Year_Set = value;
                    OnPropertyChaged("u16_Time_Year_Set");
                }
            }
        }

        public Byte u8_Time_Month
        {
            get { return _u8_Time_Month; }
            set
            {
                if (value != _u8_Time_Month)
                {
                    _u8_Time_Month = value;
                    OnPropertyChaged("u8_Time_Month");
                }
            }
        }

        public Byte u8_Time_Month_Set
        {
            get { return _u8_Time_Month_Set; }
            set
            {
                if (value != _u8_Time_Month_Set)
                {
                    _u8_Time_Month_Set = value;
                    OnPropertyChaged("u8_Time_Month_Set");
                }
            }
        }

        public Byte u8_Time_Day
        {
            get { return _u8_Time_Day; }
            set
            {
                if (value != _u8_Time_Day)
                {
                    _u8_Time_Day = value;
                    OnPropertyChaged("u8_Time_Day");
                }
            }
        }

        public Byte u8_Time_Day_Set
        {
            get { return _u8_Time_Day_Set; }
            set
            {
                if (value != _u8_Time_Day_Set)
                {
                    _u8_Time_Day_Set = value;
                    OnPropertyChaged("u8_Time_Day_Set");
                }
            }
        }

        public Byte u8_Time_Hour
        {
            get { return _u8_Time_Hour; }
            set
            {
                if (value != _u8_Time_Hour)
                {
                    _u8_Time_Hour = value;
                    OnPropertyChaged("u8_Time_Hour");
                }
            }
        }

        public Byte u8_Time_Hour_Set
        {
            get { return _u8_Time_Hour_Set; }
            set
            {
                if (value != _u8_Time_Hour_Set)
                {
                    _u8_Time_Hour_Set = value;
                    OnPropertyChaged("u8_Time_Hour_Set");
                }
            }
        }

        public Byte u8_Time_Minute
        {
            get { return _u8_Time_Minute; }
            set
            {
                if (value != _u8_Time_Minute)
                {
                    _u8_Time_Minute = value;
                    OnPropertyChaged("u8_Time_Minute");
                }
            }
        }

        public Byte u8_Time_Minute_Set
        {
            get { return _u8_Time_Minute_Set; }
            set
            {
                if (value != _u8_Time_Minute_Set)
                {
                    _u8_Time_Minute_Set = value;
                    OnPropertyChaged("u8_Time_Minute_Set");
                }
            }
        }

        public Byte u8_Time_Second
        {
            get { return _u8_Time_Second; }
            set
            {
                if (value != _u8_Time_Second)
                {
                    _u8_Time_Second = value;
                    OnPropertyChaged("u8_Time_Second");
                }
            }
        }

        public Byte u8_Time_Second_Set
        {
            get { return _u8_Time_Second_Set; }
            set
            {
                if (value != _u8_Time_Second_Set)
                {
                    _u8_Time_Second_Set = value;
                    OnPropertyChaged("u8_Time_Second_Set");
                }
            }
        }

        /// <summary>
        /// One of three rotation bytes with u8_AutoJudge_Rotation and u8_Rotation; they are stored
        /// separately and none updates the others.
        /// </summary>
        public Byte u8_SetRotation
        {
            get { return _u8_SetRotation; }
            set
            {
                if (value != _u8_SetRotation)
                {
                    _u8_SetRotation = value;
                    OnPropertyChaged("u8_SetRotation");
                }
            }
        }

        public Byte u8_AutoJudge_Rotation
        {
            get { return _u8_AutoJudge_Rotation; }
            set
            {
                if (value != _u8_AutoJudge_Rotation)
                {
                    _u8_AutoJudge_Rotation = value;
                    OnPropertyChaged("u8_AutoJudge_Rotation");
                }
            }
        }
        
        /// <summary>
        /// Display text for rotation; it is not produced from u8_Rotation here, so the two can
        /// disagree until a caller updates both.
        /// </summary>
        public string str_Rotation
        {
            get { return _str_Rotation; }
            set
            {
                if (value != _str_Rotation)
                {
                    _str_Rotation = value;
                    OnPropertyChaged("str_Rotation");
                }
            }
        }

        public Byte u8_Rotation
        {
            get { return _u8_Rotation; }
            set
            {
                if (value != _u8_Rotation)
                {
                    _u8_Rotation = value;
                    OnPropertyChaged("u8_Rotation");
                }
            }
        }

        /// <summary>
        /// Staged sensor value kept apart from u8_Sensor and the str_Sensor text; writing it
        /// changes neither of them.
        /// </summary>
        public Byte u8_SetSensor
        {
            get { return _u8_SetSensor; }
            set
            {
                if (value != _u8_SetSensor)
                {
                    _u8_SetSensor = value;
                    OnPropertyChaged("u8_SetSensor");
                }
            }
        }

        public string str_Sensor
        {
            get { return _str_Sensor; }
            set
            {
                if (value != _str_Sensor)
                {
                    _str_Sensor = value;
                    OnPropertyChaged("str_Sensor");
                }
            }
        }

        public Byte u8_Sensor
        {
            get { return _u8_Sensor; }
            set
            {
                if (value != _u8_Sensor)
                {
                    _u8_Sensor = value;
                    OnPropertyChaged("u8_Sensor");
                }
            }
        }
      
        /// <summary>
        /// Display text of the count; u8_AlarmCount is stored separately, and a byte count stops at
        /// 255.
        /// </summary>
        public string str_AlarmCount
        {
            get { return _str_AlarmCount; }
            set
            {
                if (value != _str_AlarmCount)
                {
                    _str_AlarmCount = value;
                    OnPropertyChaged("str_AlarmCount");
                }
            }
        }

        public Byte u8_AlarmCount
        {
            get { return _u8_AlarmCount; }
            set
            {
                if (value != _u8_AlarmCount)
                {
                    _u8_AlarmCount = value;
                    OnPropertyChaged("u8_AlarmCount");
                }
            }
        }

        public string str_DGCount
        {
            get { return _str_DGCount; }
            set
            {
                if (value != _str_DGCount)
                {
                    _str_DGCount = value;
                    OnPropertyChaged("str_DGCount");
                }
            }
        }
        
        public Byte u8_DGCount
        {
            get { return _u8_DGCount; }
            set
            {
                if (value != _u8_DGCount)
                {
                    _u8_DGCount = value;
                    OnPropertyChaged("u8_DGCount");
                }
            }
        }

        /// <summary>
        /// Text and byte for the alarm setting are two properties; callers must keep them in step.
        /// </summary>
        public string str_AlarmSet
        {
            get { return _str_AlarmSet; }
            set
            {
                if (value != _str_AlarmSet)
                {
                    _str_AlarmSet = value;
                    OnPropertyChaged("str_AlarmSet");
                }
            }
        }

        public Byte u8_AlarmSet
        {
            get { return _u8_AlarmSet; }
            set
            {
                if (value != _u8_AlarmSet)
                {
                    _u8_AlarmSet = value;
                    OnPropertyChaged("u8_AlarmSet");
                }
            }
        }

        /// <summary>
        /// Staged communication value, apart from u8_Comm and str_Comm; no check limits it to the
        /// em_Comm values.
        /// </summary>
        public Byte u8_SetComm
        {
            get { return _u8_SetComm; }
            set
            {
                if (value != _u8_SetComm)
                {
                    _u8_SetComm = value;
                    OnPropertyChaged("u8_SetComm");
                }
            }
        }

        public string str_Comm
        {
            get { return _str_Comm; }
            set
            {
                if (value != _str_Comm)
                {
                    _str_Comm = value;
                    OnPropertyChaged("str_Comm");
                }
            }
        }

        /// <summary>
        /// Any byte is accepted, including values that match no em_Comm member; turning it into
        /// str_Comm is left to callers.
        /// </summary>
        public Byte u8_Comm
        {
            get { return _u8_Comm; }
            set
            {
                if (value != _u8_Comm)
                {
                    _u8_Comm = value;
                    OnPropertyChaged("u8_Comm");
                }
            }
        }

        public string str_Unit_Main_Status
        {
            get { return _str_Unit_Main_Status; }
            set
            {
                if (value != _str_Unit_Main_Status)
                {
                    _str_Unit_Main_Status = value;
                    OnPropertyChaged("str_Unit_Main_Status");
                }
            }
        }
        
        /// <summary>
        /// Byte form of the main status; str_Unit_Main_Status above holds the text, and
        /// u8_Unit_Sub_Status below has no string partner in this class.
        /// </summary>
        public Byte u8_Unit_Main_Status
        {
            get { return _u8_Unit_Main_Status; }
            set
            {
                if (value != _u8_Unit_Main_Status)
                {
                    _u8_Unit_Main_Status = value;
                    OnPropertyChaged("u8_Unit_Main_Status");
                }
            }
        }

        public Byte u8_Unit_Sub_Status
        {
            get { return _u8_Unit_Sub_Status; }
            set
            {
                if (value != _u8_Unit_Sub_Status)
                {
                    _u8_Unit_Sub_Status = value;
                    OnPropertyChaged("u8_Unit_Sub_Status");
                }
            }
        }

        public Byte u8_IoVoCansel
        {
            get { return _u8_IoVoCansel; }
            set
            {
                if (value != _u8_IoVoCansel)
                {
                    _u8_IoVoCansel = value;
                    OnPropertyChaged("u8_IoVoCansel");
                }
            }
        }

        /// <summary>
        /// Plain and staged customer number texts; neither is trimmed or checked here, so leading
        /// spaces survive.
        /// </summary>
        public string str_CustomerNumber
        {
            get { return _str_CustomerNumber; }
            set
            {
                if (value != _str_CustomerNumber)
                {
                    _str_CustomerNumber = value;
                    OnPropertyChaged("str_CustomerNumber");
                }
            }
        }

        public string str_CustomerNumber_Set
        {
            get { return _str_CustomerNumber_Set; }
            set
            {
                if (value != _str_CustomerNumber_Set)
                {
                    _str_CustomerNumber_Set = value;
                    OnPropertyChaged("str_CustomerNumber_Set");
                }
            }
        }

        /// <summary>
        /// First of three staged SMS bytes; each setter notifies under its own name, so a binding
        /// listens to exactly one of them.
        /// </summary>
        public Byte u8_SMSNumber1_Set
        {
            get { return _u8_SMSNumber1_Set; }
            set
            {
                if (value != _u8_SMSNumber1_Set)
                {
                    _u8_SMSNumber1_Set = value;
                    OnPropertyChaged("u8_SMSNumber1_Set");
                }
            }
        }

        public Byte u8_SMSNumber2_Set
        {
            get { return _u8_SMSNumber2_Set; }
            set
            {
                if (value != _u8_SMSNumber2_Set)
                {
                    _u8_SMSNumber2_Set = value;
                    OnPropertyChaged("u8_SMSNumber2_Set");
                }
            }
        }

        public Byte u8_SMSNumber3_Set
        {
            get { return _u8_SMSNumber3_Set; }
            set
            {
                if (value != _u8_SMSNumber3_Set)
                {
                    _u8_SMSNumber3_Set = value;
                    OnPropertyChaged("u8_SMSNumber3_Set");
                }
            }
        }

        /// <summary>
        /// Staged SMS texts, held apart from the plain str_SMSNumber1..3 below, so an edit does not
        /// overwrite the current value until a caller copies it across.
        /// </summary>
        public string str_SMSNumber1_Set
        {
            get { return _str_SMSNumber1_Set; }
            set
            {
                if (value != _str_SMSNumber1_Set)
                {
                    _str_SMSNumber1_Set = value;
                    OnPropertyChaged("str_SMSNumber1_Set");
                }
            }
        }

        public string str_SMSNumber2_Set
        {
            get { return _str_SMSNumber2_Set; }
            set
            {
                if (value != _str_SMSNumber2_Set)
                {
                    _str_SMSNumber2_Set = value;
                    OnPropertyChaged("str_SMSNumber2_Set");
                }
            }
        }

        public string str_SMSNumber3_Set
        {
            get { return _str_SMSNumber3_Set; }
            set
            {
                if (value != _str_SMSNumber3_Set)
                {
                    _str_SMSNumber3_Set = value;
                    OnPropertyChaged("str_SMSNumber3_Set");
                }
            }
        }

        /// <summary>
        /// Plain SMS texts; changing the staged ones does not touch these.
        /// </summary>
        public string str_SMSNumber1
        {
            get { return _str_SMSNumber1; }
            set
            {
                if (value != _str_SMSNumber1)
                {
                    _str_SMSNumber1 = value;
                    OnPropertyChaged("str_SMSNumber1");
                }
            }
        }

        public string str_SMSNumber2
        {
            get { return _str_SMSNumber2; }
            set
            {
                if (value != _str_SMSNumber2)
                {
                    _str_SMSNumber2 = value;
                    OnPropertyChaged("str_SMSNumber2");
                }
            }
        }

        public string str_SMSNumber3
        {
            get { return _str_SMSNumber3; }
            set
            {
                if (value != _str_SMSNumber3)
                {
                    _str_SMSNumber3 = value;
                    OnPropertyChaged("str_SMSNumber3");
                }
            }
        }

        /// <summary>
        /// Address as one string; its setter does not parse it into the four u8_IPAddress1_*
        /// octets.
        /// </summary>
        public string str_IPAddress1
        {
            get { return _str_IPAddress1; }
            set
            {
                if (value != _str_IPAddress1)
                {
                    _str_IPAddress1 = value;
                    OnPropertyChaged("str_IPAddress1");
                }
            }
        }

        public string str_IPAddress2
        {
            get { return _str_IPAddress2; }
            set
            {
                if (value != _str_IPAddress2)
                {
                    _str_IPAddress2 = value;
                    OnPropertyChaged("str_IPAddress2");
                }
            }
        }
        /// <summary>
        /// First octet of the first address; each octet notifies on its own, so changing all four
        /// raises four separate notifications.
        /// </summary>
        public Byte u8_IPAddress1_1
        {
            get { return _u8_IPAddress1_1; }
            set
            {
                if (value != _u8_IPAddress1_1)
                {
                    _u8_IPAddress1_1 = value;
                    OnPropertyChaged("u8_IPAddress1_1");
                }
            }
        }

        public Byte u8_IPAddress1_2
        {
            get { return _u8_IPAddress1_2; }
            set
            {
                if (value != _u8_IPAddress1_2)
                {
                    _u8_IPAddress1_2 = value;
                    OnPropertyChaged("u8_IPAddress1_2");
                }
            }
        }

        public Byte u8_IPAddress1_3
        {
            get { return _u8_IPAddress1_3; }
            set
            {
                if (value != _u8_IPAddress1_3)
                {
                    _u8_IPAddress1_3 = value;
                    OnPropertyChaged("u8_IPAddress1_3");
                }
            }
        }

        public Byte u8_IPAddress1_4
        {
            get { return _u8_IPAddress1_4; }
            set
            {
                if (value != _u8_IPAddress1_4)
                {
                    _u8_IPAddress1_4 = value;
                    OnPropertyChaged("u8_IPAddress1_4");
                }
            }
        }

        /// <summary>
        /// Staged octets, set one by one; an edit that stops partway leaves a mix of new and old
        /// octets until all four are written.
        /// </summary>
        public Byte u8_IPAddress1_1_Set
        {
            get { return _u8_IPAddress1_1_Set; }
            set
            {
                if (value != _u8_IPAddress1_1_Set)
                {
                    _u8_IPAddress1_1_Set = value;
                    OnPropertyChaged("u8_IPAddress1_1_Set");
                }
            }
        }

        public Byte u8_IPAddress1_2_Set
        {
            get { return _u8_IPAddress1_2_Set; }
            set
            {
                if (value != _u8_IPAddress1_2_Set)
                {
                    _u8_IPAddress1_2_Set = value;
                    OnPropertyChaged("u8_IPAddress1_2_Set");
                }
            }
        }

        public Byte u8_IPAddress1_3_Set
        {
            get { return _u8_IPAddress1_3_Set; }
            set
            {
                if (value != _u8_IPAddress1_3_Set)
                {
                    _u8_IPAddress1_3_Set = value;
                    OnPropertyChaged("u8_IPAddress1_3_Set");
                }
            }
        }

        public Byte u8_IPAddress1_4_Set
        {
            get { return _u8_IPAddress1_4_Set; }
            set
            {
                if (value != _u8_IPAddress1_4_Set)
                {
                    _u8_IPAddress1_4_Set = value;
                    OnPropertyChaged("u8_IPAddress1_4_Set");
                }
            }
        }

        /// <summary>
        /// Octets of the second address, under the same rules as the first set.
        /// </summary>
        public Byte u8_IPAddress2_1
        {
            get { return _u8_IPAddress2_1; }
            set
            {
                if (value != _u8_IPAddress2_1)
                {
                    _u8_IPAddress2_1 = value;
                    OnPropertyChaged("u8_IPAddress2_1");
                }
            }
        }

        public Byte u8_IPAddress2_2
        {
            get { return _u8_IPAddress2_2; }
            set
            {
                if (value != _u8_IPAddress2_2)
                {
                    _u8_IPAddress2_2 = value;
                    OnPropertyChaged("u8_IPAddress2_2");
                }
            }
        }

        public Byte u8_IPAddress2_3
        {
            get { return _u8_IPAddress2_3; }
            set
            {
                if (value != _u8_IPAddress2_3)
                {
                    _u8_IPAddress2_3 = value;
                    OnPropertyChaged("u8_IPAddress2_3");
                }
            }
        }

        public Byte u8_IPAddress2_4
        {
            get { return _u8_IPAddress2_4; }
            set
            {
                if (value != _u8_IPAddress2_4)
                {
                    _u8_IPAddress2_4 = value;
                    OnPropertyChaged("u8_IPAddress2_4");
                }
            }
        }
        /// <summary>
        /// Staged octets of the second address, independent of the first address's staged values.
        /// </summary>
        public Byte u8_IPAddress2_1_Set
        {
            get { return _u8_IPAddress2_1_Set; }
            set
            {
                if (value != _u8_IPAddress2_1_Set)
                {
                    _u8_IPAddress2_1_Set = value;
                    OnPropertyChaged("u8_IPAddress2_1_Set");
                }
            }
        }

        public Byte u8_IPAddress2_2_Set
        {
            get { return _u8_IPAddress2_2_Set; }
            set
            {
                if (value != _u8_IPAddress2_2_Set)
                {
                    _u8_IPAddress2_2_Set = value;
                    OnPropertyChaged("u8_IPAddress2_2_Set");
                }
            }
        }

        public Byte u8_IPAddress2_3_Set
        {
            get { return _u8_IPAddress2_3_Set; }
            set
            {
                if (value != _u8_IPAddress2_3_Set)
                {
                    _u8_IPAddress2_3_Set = value;
                    OnPropertyChaged("u8_IPAddress2_3_Set");
                }
            }
        }

        public Byte u8_IPAddress2_4_Set
        {
            get { return _u8_IPAddress2_4_Set; }
            set
            {
                if (value != _u8_IPAddress2_4_Set)
                {
                    _u8_IPAddress2_4_Set = value;
                    OnPropertyChaged("u8_IPAddress2_4_Set");
                }
            }
        }

        /// <summary>
        /// Current port value, UInt16 from 0 to 65535; u16_Port1_Set holds the staged value
        /// separately.
        /// </summary>
        public UInt16 u16_Port1
        {
            get { return _u16_Port1; }
            set
            {
                if (value != _u16_Port1)
                {
                    _u16_Port1 = value;
                    OnPropertyChaged("u16_Port1");
                }
            }
        }

        public UInt16 u16_Port1_Set
        {
            get { return _u16_Port1_Set; }
            set
            {
                if (value != _u16_Port1_Set)
                {
                    _u16_Port1_Set = value;
                    OnPropertyChaged("u16_Port1_Set");
                }
            }
        }

        public UInt16 u16_Port2
        {
            get { return _u16_Port2; }
            set
            {
                if (value != _u16_Port2)
                {
                    _u16_Port2 = value;
                    OnPropertyChaged("u16_Port2");
                }
            }
        }

        public UInt16 u16_Port2_Set
        {
            get { return _u16_Port2_Set; }
            set
            {
                if (value != _u16_Port2_Set)
                {
                    _u16_Port2_Set = value;
                    OnPropertyChaged("u16_Port2_Set");
                }
            }
        }

        /// <summary>
        /// APN texts in plain and staged form; nothing here limits their length or content.
        /// </summary>
        public string str_Apn1
        {
            get { return _str_Apn1; }
            set
            {
                if (value != _str_Apn1)
                {
                    _str_Apn1 = value;
                    OnPropertyChaged("str_Apn1");
                }
            }
        }

        public string str_Apn1_Set
        {
            get { return _str_Apn1_Set; }
            set
            {
                if (value != _str_Apn1_Set)
                {
                    _str_Apn1_Set = value;
                    OnPropertyChaged("str_Apn1_Set");
                }
            }
        }
        
        public string str_Apn2
        {
            get { return _str_Apn2; }
            set
            {
                if (value != _str_Apn2)
                {
                    _str_Apn2 = value;
                    OnPropertyChaged("str_Apn2");
                }
            }
        }

        public string str_Apn2_Set
        {
            get { return _str_Apn2_Set; }
            set
            {
                if (value != _str_Apn2_Set)
                {
                    _str_Apn2_Set = value;
                    OnPropertyChaged("str_Apn2_Set");
                }
            }
        }

        /// <summary>
        /// One string for the slave address, separate from the four u8_SlaveAddress bytes below;
        /// neither is built from the other.
        /// </summary>
        public string str_SlaveIpAddress
        {
            get { return _str_SlaveIpAddress; }
            set
            {
                if (value != _str_SlaveIpAddress)
                {
                    _str_SlaveIpAddress = value;
                    OnPropertyChaged("str_SlaveIpAddress");
                }
            }
        }

        /// <summary>
        /// First of four slave-address bytes, each guarded and notified on its own.
        /// </summary>
        public Byte u8_SlaveAddress1
        {
            get { return _u8_SlaveAddress1; }
            set
            {
                if (value != _u8_SlaveAddress1)
                {
                    _u8_SlaveAddress1 = value;
                    OnPropertyChaged("u8_SlaveAddress1");
                }
            }
        }

        public Byte u8_SlaveAddress2
        {
            get { return _u8_SlaveAddress2; }
            set
            {
                if (value != _u8_SlaveAddress2)
                {
                    _u8_SlaveAddress2 = value;
                    OnPropertyChaged("u8_SlaveAddress2");
                }
            }
        }

        public Byte u8_SlaveAddress3
        {
            get { return _u8_SlaveAddress3; }
            set
            {
                if (value != _u8_SlaveAddress3)
                {
                    _u8_SlaveAddress3 = value;
                    OnPropertyChaged("u8_SlaveAddress3");
                }
            }
        }

        public Byte u8_SlaveAddress4
        {
            get { return _u8_SlaveAddress4; }
            set
            {
                if (value != _u8_SlaveAddress4)
                {
                    _u8_SlaveAddress4 = value;
                    OnPropertyChaged("u8_SlaveAddress4");
                }
            }
        }

        /// <summary>
        /// Staged slave-address bytes, written separately from the current ones.
        /// </summary>
        public Byte u8_SlaveAddress1_Set
        {
            get { return _u8_SlaveAddress1_Set; }
            set
            {
                if (value != _u8_SlaveAddress1_Set)
                {
                    _u8_SlaveAddress1_Set = value;
                    OnPropertyChaged("u8_SlaveAddress1_Set");
                }
            }
        }

        public Byte u8_SlaveAddress2_Set
        {
            get { return _u8_SlaveAddress2_Set; }
            set
            {
                if (value != _u8_SlaveAddress2_Set)
                {
                    _u8_SlaveAddress2_Set = value;
                    OnPropertyChaged("u8_SlaveAddress2_Set");
                }
            }
        }

        public Byte u8_SlaveAddress3_Set
        {
            get { return _u8_SlaveAddress3_Set; }
            set
            {
                if (value != _u8_SlaveAddress3_Set)
                {
                    _u8_SlaveAddress3_Set = value;
                    OnPropertyChaged("u8_SlaveAddress3_Set");
                }
            }
        }

        public Byte u8_SlaveAddress4_Set
        {
            get { return _u8_SlaveAddress4_Set; }
            set
            {
                if (value != _u8_SlaveAddress4_Set)
                {
                    _u8_SlaveAddress4_Set = value;
                    OnPropertyChaged("u8_SlaveAddress4_Set");
                }
            }
        }

        /// <summary>
        /// Model, maker and serial texts follow the plain and _Set split used for the numeric
        /// values.
        /// </summary>
        public string str_Model
        {
            get { return _str_Model; }
            set
            {
                if (value != _str_Model)
                {
                    _str_Model = value;
                    OnPropertyChaged("str_Model");
                }
            }
        }

        public string str_Maker
        {
            get { return _str_Maker; }
            set
            {
                if (value != _str_Maker)
                {
                    _str_Maker = value;
                    OnPropertyChaged("str_Maker");
                }
            }
        }

        public string str_Serial_Number
        {
            get { return _str_Serial_Number; }
            set
            {
                if (value != _str_Serial_Number)
                {
                    _str_Serial_Number = value;
                    OnPropertyChaged("str_Serial_Number");
                }
            }
        }

        public string str_Model_Set
        {
            get { return _str_Model_Set; }
            set
            {
                if (value != _str_Model_Set)
                {
                    _str_Model_Set = value;
                    OnPropertyChaged("str_Model_Set");
                }
            }
        }

        public string str_Maker_Set
        {
            get { return _str_Maker_Set; }
            set
            {
                if (value != _str_Maker_Set)
                {
                    _str_Maker_Set = value;
                    OnPropertyChaged("str_Maker_Set");
                }
            }
        }

        /// <summary>
        /// The property and the name it raises are both spelled str_Serial_Numbe_Set while the
        /// backing field is _str_Serial_Number_Set; bindings must use str_Serial_Numbe_Set exactly
        /// as spelled.
        /// </summary>
        public string str_Serial_Numbe_Set
        {
            get { return _str_Serial_Number_Set; }
            set
            {
                if (value != _str_Serial_Number_Set)
                {
                    _str_Serial_Number_Set = value;
                    OnPropertyChaged("str_Serial_Numbe_Set");
                }
            }
        }

        /// <summary>
        /// Version and update texts are stored as given; nothing here parses or compares versions.
        /// </summary>
        public string str_Version
        {
            get { return _str_Version; }
            set
            {
                if (value != _str_Version)
                {
                    _str_Version = value;
                    OnPropertyChaged("str_Version");
                }
            }
        }

        public string str_Unit_Version
        {
            get { return _str_Unit_Version; }
            set
            {
                if (value != _str_Unit_Version)
                {
                    _str_Unit_Version = value;
                    OnPropertyChaged("str_Unit_Version");
                }
            }
        }

        public string str_Unit_Update
        {
            get { return _str_Unit_Update; }
            set
            {
                if (value != _str_Unit_Update)
                {
                    _str_Unit_Update = value;
                    OnPropertyChaged("str_Unit_Update");
                }
            }
        }

        /// <summary>
        /// Text for the Io value; f_IoL below holds the number, and neither is formatted from the
        /// other here.
        /// </summary>
        public string str_IoL
        {
            get { return _str_IoL; }
            set
            {
                if (value != _str_IoL)
                {
                    _str_IoL = value;
                    OnPropertyChaged("str_IoL");
                }
            }
        }
        
        /// <summary>
        /// Float setter; see the float field comment for NaN and signed-zero behaviour.
        /// </summary>
        public float f_IoL
        {
            get { return _f_IoL; }
            set
            {
                if (value != _f_IoL)
                {
                    _f_IoL = value;
                    OnPropertyChaged("f_IoL");
                }
            }
        }
        public float f_IoP
        {
            get { return _f_IoP; }
            set
            {
                if (value != _f_IoP)
                {
                    _f_IoP = value;
                    OnPropertyChaged("f_IoP");
                }
            }
        }
        /// <summary>
        /// The Vo pair mirrors the Io pair: a text in str_VoL and floats in f_VoL and f_VoP.
        /// </summary>
        public string str_VoL
        {
            get { return _str_VoL; }
            set
            {
                if (value != _str_VoL)
                {
                    _str_VoL = value;
                    OnPropertyChaged("str_VoL");
                }
            }
        }
        public float f_VoL
        {
            get { return _f_VoL; }
            set
            {
                if (value != _f_VoL)
                {
                    _f_VoL = value;
                    OnPropertyChaged("f_VoL");
                }
            }
        }
        public float f_VoP
        {
            get { return _f_VoP; }
            set
            {
                if (value != _f_VoP)
                {
                    _f_VoP = value;
                    OnPropertyChaged("f_VoP");
                }
            }
        }

        /// <summary>
        /// Threshold setters compare floats exactly, so 1.0f followed by 1.0000001f counts as a
        /// change when the two floats differ.
        /// </summary>
        public float f_Threshold_Alarm_Sensor_Yes
        {
            get { return _f_Threshold_Alarm_Sensor_Yes; }
            set
            {
                if (value != _f_Threshold_Alarm_Sensor_Yes)
                {
                    _f_Threshold_Alarm_Sensor_Yes = value;
                    OnPropertyChaged("f_Threshold_Alarm_Sensor_Yes");
                }
            }
        }

        public float f_Threshold_Special_Sensor_Yes
        {
            get { return _f_Threshold_Special_Sensor_Yes; }
            set
            {
                if (value != _f_Threshold_Special_Sensor_Yes)
                {
                    _f_Threshold_Special_Sensor_Yes = value;
                    OnPropertyChaged("f_Threshold_Special_Sensor_Yes");
                }
            }
        }

        public float f_Threshold_Alarm_Sensor_No
        {
            get { return _f_Threshold_Alarm_Sensor_No; }
            set
            {
                if (value != _f_Threshold_Alarm_Sensor_No)
                {
                    _f_Threshold_Alarm_Sensor_No = value;
                    OnPropertyChaged("f_Threshold_Alarm_Sensor_No");
                }
            }
        }

        public float f_Threshold_Special_Sensor_No
        {
            get { return _f_Threshold_Special_Sensor_No; }
            set
            {
                if (value != _f_Threshold_Special_Sensor_No)
                {
                    _f_Threshold_Special_Sensor_No = value;
                    OnPropertyChaged("f_Threshold_Special_Sensor_No");
                }
            }
        }

        /// <summary>
        /// Unlike the other properties this setter has no equality guard: assigning 50 twice raises
        /// two notifications, so a progress bar redraws on every report.
        /// </summary>
        public int i_ProgressValue_Measure
        {
            get { return _i_ProgressValue_Measure; }
            set
            {
                // The private helper NotifyProperyChanged is used here; it does the same Invoke as
                // OnPropertyChaged but has no CallerMemberName default.
                _i_ProgressValue_Measure = value;
                NotifyProperyChanged("i_ProgressValue_Measure");
            }
        }
        
        /// <summary>
        /// Same unguarded pattern as i_ProgressValue_Measure, for the second progress bar.
        /// </summary>
        public int i_ProgressValue_DG
        {
            get { return _i_ProgressValue_DG; }
            set
            {
                _i_ProgressValue_DG = value;
                NotifyProperyChanged("i_ProgressValue_DG");
            }
        }

        /// <summary>
        /// Axis upper limit for the chart as a float; it must be set by the code that fills the
        /// graph data, because nothing recalculates it when items are added.
        /// </summary>
        public float f_MaxXAxisValue
        {
            get { return _f_MaxXAxisValue; }
            set
            {
                if (value != _f_MaxXAxisValue)
                {
                    _f_MaxXAxisValue = value;
                    OnPropertyChaged("f_MaxXAxisValue");
                }
            }
        }
        
        

        /// <summary>
        /// DateTime != compares ticks only, so assigning the same instant with a different Kind
        /// (Local versus Utc) counts as no change, and neither the field nor the Kind is updated.
        /// </summary>
        public DateTime DateTimeNew
        {
            get { return _DateTimeNew; }
            set
            {
                if (value != _DateTimeNew)
                {
                    _DateTimeNew = value;
                    OnPropertyChaged("DateTimeNew");
                }
            }
        }
        /// <summary>
        /// Separate from DateTimeNew; to roll the newest time into the old one, a caller must
        /// assign DateTimeOld before overwriting DateTimeNew.
        /// </summary>
        public DateTime DateTimeOld
        {
            get { return _DateTimeOld; }
            set
            {
                if (value != _DateTimeOld)
                {
                    _DateTimeOld = value;
                    OnPropertyChaged("DateTimeOld");
                }
            }
        }

        /// <summary>
        /// Stores the clock texts of the set screens in the _Set values. Each must be a whole
        /// number in range (UInt16 for the year, byte for the rest); otherwise nothing is stored
        /// and false is returned, so empty text, "1.5" or "300" sends nothing.
        /// </summary>
        public bool TrySet_Time(string str_Year, string str_Month, string str_Day, string str_Hour, string str_Minute, string str_Second)
        {
            // The || chain short-circuits, so parsing stops at the first text that fails; the
            // texts are parsed as integers in the current culture, so " 12 " gives 12 while "" or
            // null gives false. Only the type range is checked: month "13" or second "99" pass.
            if (!UInt16.TryParse(str_Year, out UInt16 u16_Year) ||
                !byte.TryParse(str_Month, out byte u8_Month) ||
                !byte.TryParse(str_Day, out byte u8_Day) ||
                !byte.TryParse(str_Hour, out byte u8_Hour) ||
                !byte.TryParse(str_Minute, out byte u8_Minute) ||
                !byte.TryParse(str_Second, out byte u8_Second))
            {
                // Returning here before any assignment leaves all six _Set values as they were, so
                // a single bad field never stages a half-updated time.
                return false;
            }
            // Assigned through the properties rather than the fields so each changed part raises
            // its own notification, in order from year to second; parts equal to the staged value
            // raise nothing.
            u16_Time_Year_Set = u16_Year;
            u8_Time_Month_Set = u8_Month;
            u8_Time_Day_Set = u8_Day;
            u8_Time_Hour_Set = u8_Hour;
            u8_Time_Minute_Set = u8_Minute;
            u8_Time_Second_Set = u8_Second;
            return true;
        }

        /// <summary>
        /// Listeners, such as data bindings, subscribe here; the event is raised synchronously on
        /// whichever thread runs the setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The CallerMemberName default would fill in the caller's name, but every setter here
        /// passes its name explicitly, so the default is never used.
        /// </summary>
        protected void OnPropertyChaged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional Invoke does nothing when no one has subscribed, so setters are
            // safe to call before any binding exists.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises the same event as OnPropertyChaged but requires the name to be passed; only the
        /// two progress setters call it.
        /// </summary>
        private void NotifyProperyChanged(string name)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
