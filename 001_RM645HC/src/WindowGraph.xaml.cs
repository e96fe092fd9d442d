/*
 * Draws month and day charts of zero-phase current (Io), zero-phase voltage (Vo) and ground-fault
 * (微地絡) counts from the model's stored records, and uses a calendar and a combo box to pick which
 * period is drawn. Init_WindowGraph must run first, while DataContext is still the RM645HCModel,
 * because the chart methods later replace DataContext with the window itself. cMainWindow must
 * also be set by the caller, since the ground-fault log list and the value converters come from
 * it. SetCalendar and the calendar and combo box handlers route to SetGraphMonth or SetGraphDay.
 * Each of these rebuilds its ObservableCollection buffers, wraps them in new LiveCharts series,
 * sets axis titles and the Io threshold bands, then rebinds.
 */
using LiveCharts;
using LiveCharts.Wpf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using static RM645HC.MainWindow;

namespace RM645HC
{
    /// <summary>
    /// WindowGraph.xaml の相互作用ロジック
    /// </summary>
    public partial class WindowGraph : Window
    {
        /// <summary>
        /// Set by the caller before any chart method runs; it supplies classListData_DG_Value and
        /// the converters Converter_DGCount_Display, SetFloatPhase and SetFloat.
        /// </summary>
        public MainWindow cMainWindow;
        /// <summary>
        /// One YY/MM/DD string per chart slot. In month mode its count decides how many trailing
        /// days are padded to reach the month's length.
        /// </summary>
        ObservableCollection<string> Observale_Title = new ObservableCollection<string>();

        /// <summary>
        /// Month view buffers: one slot per calendar day, holding that day's averages and maxima,
        /// or NaN for days without a record.
        /// </summary>
        ObservableCollection<double> Observale_d_AveIo = new ObservableCollection<double>();
        ObservableCollection<double> Observale_d_AveVo = new ObservableCollection<double>();

        ObservableCollection<double> Observale_d_MaxIo = new ObservableCollection<double>();
        ObservableCollection<double> Observale_d_MaxVo = new ObservableCollection<double>();

        /// <summary>
        /// Day view buffers: one Io and one Vo value per minute slot, NaN where the minute has no
        /// data.
        /// </summary>
        ObservableCollection<double> Observale_d_Io = new ObservableCollection<double>();
        ObservableCollection<double> Observale_d_Vo = new ObservableCollection<double>();

        /// <summary>
        /// Month view: the daily-maximum ground-fault count per calendar day, with two-digit day
        /// captions in Observale_str_MonthTime.
        /// </summary>
        ObservableCollection<double> Observale_i_MonthDgCount = new ObservableCollection<double>();
        ObservableCollection<string> Observale_str_MonthTime = new ObservableCollection<string>();

        /// <summary>
        /// Day view: one decoded ground-fault count per minute slot, with HH:MM captions in
        /// Observale_str_DayTime.
        /// </summary>
        ObservableCollection<double> Observale_i_DayDgCount = new ObservableCollection<double>();
        ObservableCollection<string> Observale_str_DayTime = new ObservableCollection<string>();

        /// <summary>
        /// YY/MM/DD of every ground-fault log entry in the drawn month, plus the number of entries
        /// that fall on each day slot.
        /// </summary>
        ObservableCollection<double> Observale_i_DgLogMonthDgCount = new ObservableCollection<double>();
        ObservableCollection<string> Observale_str_DgLogMonthTime = new ObservableCollection<string>();

        /// <summary>
        /// HH:MM of every log entry on the drawn day, plus a count placed only at the minutes that
        /// match one.
        /// </summary>
        ObservableCollection<double> Observale_i_DgLogDayDgCount = new ObservableCollection<double>();
        ObservableCollection<string> Observale_str_DgLogDayTime = new ObservableCollection<string>();

        ObservableCollection<DateTime> Observale_DateTime = new ObservableCollection<DateTime>();

        private DispatcherTimer myTimer;
        Random rndGen;

        /// <summary>
        /// Read from DataContext once, in Init_WindowGraph. Its Observale_GraphData holds one
        /// summary record per day, and its Observale_DayData holds the per-minute day records.
        /// </summary>
        private RM645HC.Model.RM645HCModel cRM645HCModel;

        public WindowGraph()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These plain auto-properties raise no change notification, so the chart methods clear
        /// DataContext before assigning them and set it back to this afterwards.
        /// </summary>
        public ChartValues<double> DataValues { get; set; }
        public string[] Labels { get; set; }
        public Func<double, string> YFormatter { get; set; }

        /// <summary>
        /// SeriesCollection holds the ground-fault count series; SeriesCollection0 holds the Io and
        /// Vo lines on two Y axes (ScalesYAt 0 and 1).
        /// </summary>
        public SeriesCollection SeriesCollection { get; set; }
        public ChartValues<double> DataValues0 { get; set; }
        public string[] Labels0 { get; set; }
        public Func<double, string> YFormatter0 { get; set; }
        public Func<double, string> YFormatter1 { get; set; }

        public SeriesCollection SeriesCollection0 { get; set; }

        public void Init_WindowGraph()
        {
            // The null check means the model is read only on the first call. Once a chart has been
            // drawn, DataContext is this window, and the cast would no longer find the model
            // there.
            if (cRM645HCModel == null) cRM645HCModel = (RM645HC.Model.RM645HCModel)this.DataContext;

            // グラフ更新が遅い場合はアニメーションを停止する
            this.cartesianChart0.DisableAnimations = true;
            this.cartesianChart1.DisableAnimations = true;
        }


        /// <summary>
        /// Builds the month view for the year and month of cDateTime, with one slot per calendar
        /// day. Gap days and trailing days become NaN so the lines break there. The largest
        /// absolute daily maxima of Io and Vo are passed to SetThreshold. It ends by setting
        /// comboBox_Time to 0, which marks month mode for the other handlers.
        /// </summary>
        public void SetGraphMonth(DateTime cDateTime)
        {
            Observale_Title.Clear();
            Observale_d_AveIo.Clear();
            Observale_d_AveVo.Clear();
            Observale_d_MaxIo.Clear();
            Observale_d_MaxVo.Clear();
            Observale_i_MonthDgCount.Clear();
            Observale_str_MonthTime.Clear();

            Observale_i_DgLogMonthDgCount.Clear();
            Observale_str_DgLogMonthTime.Clear();

            // iCount is the next day number to fill, starting at day 1; iFlag and bDgLogOn hold
            // the log match result for the current record.
            int iCount = 1;
            int iFlag = 0;
            bool bDgLogOn = false;

            // Largest absolute daily-maximum Io and Vo seen in the month; both stay 0 when the
            // month has no records.
            double d_IoMax = 0;
            double d_VoMax = 0;

            // Collects the month's ground-fault log dates first, in the same YY/MM/DD text as the
            // titles, so the per-record count below is a plain string comparison.
            for (int i=0; i<cMainWindow.classListData_DG_Value.Count;i++){

                st_PACKET_DG_LOG st_PACKET_DG_LOG = cMainWindow.classListData_DG_Value.ElementAt(i);
                if (st_PACKET_DG_LOG.u8_Year + 2000 == cDateTime.Year && st_PACKET_DG_LOG.u8_Month == cDateTime.Month)
                {
                    Observale_str_DgLogMonthTime.Add(st_PACKET_DG_LOG.u8_Year.ToString("D2") + "/" +
                                                    st_PACKET_DG_LOG.u8_Month.ToString("D2") + "/" +
                                                    st_PACKET_DG_LOG.u8_Day.ToString("D2"));
                }
            }

            for (int i=0; i<cRM645HCModel.Observale_GraphData.Count();i++)
            {
                // The model's cClassGraphData serves as the loop cursor, so it is left holding the
                // last record in the list.
                cRM645HCModel.cClassGraphData = cRM645HCModel.Observale_GraphData.ElementAt(i);
                // u8_Year counts years from 2000, hence the +2000 before comparing with the
                // requested year.
                if (cRM645HCModel.cClassGraphData.u8_Year+2000 == cDateTime.Year && cRM645HCModel.cClassGraphData.u8_Month == cDateTime.Month)
                {
                    // Records are expected in ascending day order. iCount is the next day to fill:
                    // days up to it are appended directly; later days go to the else branch,
                    // which pads the gap first.
                    if (cRM645HCModel.cClassGraphData.u8_Day < iCount + 1)
                    {
                        Observale_Title.Add(cRM645HCModel.cClassGraphData.u8_Year.ToString("D2") + "/" +
                                            cRM645HCModel.cClassGraphData.u8_Month.ToString("D2") + "/" +
                                            cRM645HCModel.cClassGraphData.u8_Day.ToString("D2"));
                        Observale_str_MonthTime.Add(cRM645HCModel.cClassGraphData.u8_Day.ToString("D2"));

                        Observale_d_AveIo.Add(cRM645HCModel.cClassGraphData.d_AveIo);
                        Observale_d_AveVo.Add(cRM645HCModel.cClassGraphData.d_AveVo);
                        Observale_d_MaxIo.Add(cRM645HCModel.cClassGraphData.d_MaxIo);
                        Observale_d_MaxVo.Add(cRM645HCModel.cClassGraphData.d_MaxVo);
                        Observale_i_MonthDgCount.Add(cRM645HCModel.cClassGraphData.d_MaxDgCount);

                        // Math.Abs makes a negative daily maximum count by its magnitude when
                        // sizing the axis.
                        if (d_IoMax < Math.Abs(cRM645HCModel.cClassGraphData.d_MaxIo)) d_IoMax = Math.Abs(cRM645HCModel.cClassGraphData.d_MaxIo);
                        if (d_VoMax < Math.Abs(cRM645HCModel.cClassGraphData.d_MaxVo)) d_VoMax = Math.Abs(cRM645HCModel.cClassGraphData.d_MaxVo);

                        iCount++;
                    }
                    else
                    {
                        // Fills each missing day from iCount up to the record's day with NaN, so
                        // every series keeps one slot per calendar day. Example: iCount 3 and a
                        // record for day 6 pad days 03, 04 and 05, append day 06, and leave iCount
                        // at 7.
                        int j = iCount;
                        for (; j < cRM645HCModel.cClassGraphData.u8_Day; j++)
                        {
                            Observale_Title.Add(cRM645HCModel.cClassGraphData.u8_Year.ToString("D2") + "/" +
                                                cRM645HCModel.cClassGraphData.u8_Month.ToString("D2") + "/" +
                                                j.ToString("D2"));
                            Observale_str_MonthTime.Add(j.ToString("D2"));

                            Observale_d_AveIo.Add(Double.NaN);
                            Observale_d_AveVo.Add(Double.NaN);
                            Observale_d_MaxIo.Add(Double.NaN);
                            Observale_d_MaxVo.Add(Double.NaN);
                            Observale_i_MonthDgCount.Add(Double.NaN);

                            // Each padded gap day gets 0 log entries, so the log column series
                            // keeps the same day slots as the others.
                            Observale_i_DgLogMonthDgCount.Add(0);
                        }

                        Observale_Title.Add(cRM645HCModel.cClassGraphData.u8_Year.ToString("D2") + "/" +
                                            cRM645HCModel.cClassGraphData.u8_Month.ToString("D2") + "/" +
                                            cRM645HCModel.cClassGraphData.u8_Day.ToString("D2"));
                        Observale_str_MonthTime.Add(cRM645HCModel.cClassGraphData.u8_Day.ToString("D2"));

                        Observale_d_AveIo.Add(cRM645HCModel.cClassGraphData.d_AveIo);
                        Observale_d_AveVo.Add(cRM645HCModel.cClassGraphData.d_AveVo);
                        Observale_d_MaxIo.Add(cRM645HCModel.cClassGraphData.d_MaxIo);
                        Observale_d_MaxVo.Add(cRM645HCModel.cClassGraphData.d_MaxVo);
                        Observale_i_MonthDgCount.Add(cRM645HCModel.cClassGraphData.d_MaxDgCount);

                        if (d_IoMax < Math.Abs(cRM645HCModel.cClassGraphData.d_MaxIo)) d_IoMax = Math.Abs(cRM645HCModel.cClassGraphData.d_MaxIo);
                        if (d_VoMax < Math.Abs(cRM645HCModel.cClassGraphData.d_MaxVo)) d_VoMax = Math.Abs(cRM645HCModel.cClassGraphData.d_MaxVo);

                        iCount = j + 1;
                    }

                    // Counts the log entries that share this record's date, giving 0 when none
                    // match. Example: three log entries dated day 05 put 3 into day 05's slot of
                    // the second column series.
                    bDgLogOn = false;
                    iFlag = 0;
                    for (int j = 0; j < Observale_str_DgLogMonthTime.Count(); j++)
                    {
                        if (Observale_str_DgLogMonthTime.ElementAt(j) == cRM645HCModel.cClassGraphData.u8_Year.ToString("D2") + "/" +
                                                                            cRM645HCModel.cClassGraphData.u8_Month.ToString("D2") + "/" +
                                                                            cRM645HCModel.cClassGraphData.u8_Day.ToString("D2"))
                        {
                            iFlag++;
                            bDgLogOn = true;
                        }
                    }

                    if (!bDgLogOn) Observale_i_DgLogMonthDgCount.Add(0);
                    else Observale_i_DgLogMonthDgCount.Add(iFlag);

                }
            }

            // Pads the slots after the last record up to the month's length. Example: records
            // ending on day 20 of a 30-day month give days 21 to 30 as NaN.
            int iLastDay = DateTime.DaysInMonth(cDateTime.Year, cDateTime.Month);
            if (Observale_Title.Count() < iLastDay)
            {
                for (int k = Observale_Title.Count(); k < iLastDay; k++)
                {
                    // Year and month are those of the month drawn, in the records' YY/MM/DD form.
                    Observale_Title.Add((cDateTime.Year - 2000).ToString("D2") + "/" +
                                        cDateTime.Month.ToString("D2") + "/" +
                                        (k + 1).ToString("D2"));
                    Observale_str_MonthTime.Add((k + 1).ToString("D2"));

                    Observale_d_AveIo.Add(Double.NaN);
                    Observale_d_AveVo.Add(Double.NaN);
                    Observale_d_MaxIo.Add(Double.NaN);
                    Observale_d_MaxVo.Add(Double.NaN);
                    Observale_i_MonthDgCount.Add(Double.NaN);
                }
            }

            // Clearing DataContext before replacing the bound properties, then setting it to this
            // at the end, makes the bindings read the new objects.
            this.DataContext = null;

            SeriesCollection = new SeriesCollection
            {
                new ColumnSeries
                {
                    Title = "微地絡検出回数　 \r\n(日データ最大回数)",
                    Values = new ChartValues<double>(Observale_i_MonthDgCount),
                    ColumnPadding = 0
                }
            };
            // The log series is added only when its buffer received something, which happens only
            // when the month had at least one record.
            if (Observale_i_DgLogMonthDgCount.Count() != 0)
            {
                SeriesCollection.Add(new ColumnSeries
                {
                    Title = "微地絡ログ件数",
                    Values = new ChartValues<double>(Observale_i_DgLogMonthDgCount)
                });
            }

            //Title
            Labels = new string[iLastDay];
            Labels0 = new string[iLastDay];
            // Labels and Labels0 carry the same "NN日" captions for both charts; after the padding
            // above, Observale_str_MonthTime has at least iLastDay entries.
            for (int i = 0; i < iLastDay; i++)
            {
                Labels[i] = String.Format("{0}{1}", Observale_str_MonthTime.ElementAt(i), "日");
                Labels0[i] = String.Format("{0}{1}", Observale_str_MonthTime.ElementAt(i), "日");
            }


            YFormatter = value => value.ToString("");
            AxisXX.Title = cDateTime.ToString("yyyy年MM月");
            AxisYY.Title = "微地絡検出回数";

            // The daily maxima of Io and Vo go on separate Y axes, index 0 in mA and index 1 in V,
            // with a transparent fill so only the lines are drawn.
            SeriesCollection0 = new SeriesCollection
            {
                new LineSeries
                {
                    Title = "ΔIo[mA]\r\n(日データ最大値)",
                    Values = new ChartValues<double>(Observale_d_MaxIo),
                    ScalesYAt = 0,
                    Fill = Brushes.Transparent
                },
                new LineSeries
                {
                    Title = "ΔVo[V]\r\n(日データ最大値)",
                    Values = new ChartValues<double>(Observale_d_MaxVo),
                    ScalesYAt = 1,
                    Fill = Brushes.Transparent
                },

            };
            // Both Y axes show two decimals, so 1.5 is shown as 1.50.
            YFormatter0 = value => value.ToString("F2");
            YFormatter1 = value => value.ToString("F2");
            AxisXX0.Title = cDateTime.ToString("yyyy年MM月");
            AxisYY0.Title = "零相電流値(mA)";
            AxisYY1.Title = "零相電圧値(V)";

            // Scales the Io axis and its threshold bands from the month's largest absolute Io.
            SetThreshold(d_IoMax, d_VoMax);

            this.DataContext = this;
            // Index 0 marks month mode; if the index changes, comboBox_Time_SelectionChanged
            // switches the calendar to Year display.
            comboBox_Time.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the day view for cDateTime with 1440 one-minute slots, taken from the first
        /// matching record in Observale_DayData. Minutes whose device log has no u8_NSDG become
        /// NaN; the others are decoded through MainWindow's converters. It ends by setting
        /// comboBox_Time to 1, which marks day mode.
        /// </summary>
        public void SetGraphDay(DateTime cDateTime)
        {
            bool bDgLogOn = false;

            Observale_Title.Clear();
            Observale_str_DayTime.Clear();
            Observale_i_DayDgCount.Clear();

            Observale_i_DgLogDayDgCount.Clear();
            Observale_str_DgLogDayTime.Clear();

            Observale_d_Io.Clear();
            Observale_d_Vo.Clear();

            double d_IoMax = 0;
            double d_VoMax = 0;
            // Gathers the HH:MM of each ground-fault log entry on this day, for the per-minute
            // match below.
            for (int i = 0; i < cMainWindow.classListData_DG_Value.Count; i++)
            {
                st_PACKET_DG_LOG st_PACKET_DG_LOG = cMainWindow.classListData_DG_Value.ElementAt(i);
                if (st_PACKET_DG_LOG.u8_Year + 2000 == cDateTime.Year && 
                    st_PACKET_DG_LOG.u8_Month == cDateTime.Month &&
                    st_PACKET_DG_LOG.u8_Day == cDateTime.Day)
                {
                    Observale_str_DgLogDayTime.Add(st_PACKET_DG_LOG.u8_Hour.ToString("D2") + ":" +
                                                    st_PACKET_DG_LOG.u8_Minute.ToString("D2"));
                }
            }

            // The axis scale comes from that day's summary record in Observale_GraphData, as
            // absolute values; if the day has no summary, both values stay 0.
            for (int i = 0; i < cRM645HCModel.Observale_GraphData.Count(); i++)
            {
                cRM645HCModel.cClassGraphData = cRM645HCModel.Observale_GraphData.ElementAt(i);
                if(cRM645HCModel.cClassGraphData.u8_Year + 2000 == cDateTime.Year && 
                   cRM645HCModel.cClassGraphData.u8_Month == cDateTime.Month &&
                   cRM645HCModel.cClassGraphData.u8_Day == cDateTime.Day)
                {
                    d_IoMax = Math.Abs(cRM645HCModel.cClassGraphData.d_MaxIo);
                    d_VoMax = Math.Abs(cRM645HCModel.cClassGraphData.d_MaxVo);
                }
            }

            for (int i=0; i<cRM645HCModel.Observale_DayData.Count();i++)
            {

                // The model's st_Packet_Measure_Log_DaySave serves as the loop cursor and keeps
                // the matched day record afterwards.
                cRM645HCModel.st_Packet_Measure_Log_DaySave = cRM645HCModel.Observale_DayData.ElementAt(i);

                if (cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Year + 2000 == cDateTime.Year &&
                    cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Month == cDateTime.Month &&
                    cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Day == cDateTime.Day)
                {
                    // j is the minute of the day, and slot j is captioned j/60 and j%60. For
                    // example, j = 75 gives "01:15" and j = 1439 gives "23:59".
                    for (int j=0; j<1440; j++)
                    {
                        Observale_Title.Add(cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Year.ToString("D2") + "/" +
                                            cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Month.ToString("D2") + "/" +
                                            cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Day.ToString("D2"));

                        string str_Hour = (j/60).ToString("D2");
                        string str_Minute = (j%60).ToString("D2");

                        Observale_str_DayTime.Add(str_Hour + ":" + str_Minute);

                        // A null u8_NSDG marks a minute without data; all three series get NaN
                        // there, so the columns and lines break at that minute.
                        if(cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[j].u8_NSDG == null)
                        {
                            Observale_i_DayDgCount.Add(Double.NaN);
                            Observale_d_Io.Add(Double.NaN);
                            Observale_d_Vo.Add(Double.NaN);
                        } else
                        {
                            // Converter_DGCount_Display turns the two NSDG bytes into display
                            // text, which is parsed back to a number. Text that is not an integer
                            // leaves result at 0.
                            String iVal = cMainWindow.Converter_DGCount_Display(cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[j].u8_NSDG[0],
                                                                                cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[j].u8_NSDG[1]);
                            int result = 0;
                            int.TryParse(iVal, out result);
                            Observale_i_DayDgCount.Add(result);

                            // Io comes from u8_ZanIoL combined with u8_Phase through
                            // SetFloatPhase; Vo comes from u8_ZanVoL through SetFloat.
                            Observale_d_Io.Add(cMainWindow.SetFloatPhase(cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[j].u8_ZanIoL,
                                                                cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[j].u8_Phase));
                            Observale_d_Vo.Add(cMainWindow.SetFloat(cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[j].u8_ZanVoL));
                        }

                        // Looks for a log entry whose HH:MM equals the hour and minute stored in
                        // this minute's device log record. The first match puts that minute's
                        // decoded count into the log series. No match, or a null u8_NSDG, puts NaN
                        // there, so only matching minutes are drawn.
                        bDgLogOn = false;
                        for (int k = 0; k < Observale_str_DgLogDayTime.Count(); k++)
                        {
                            if (Observale_str_DgLogDayTime.ElementAt(k) ==
                                cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[j].u8_Hour.ToString("D2") + ":" +
                                cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[j].u8_Minute.ToString("D2"))
                            {
                                if (cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[j].u8_NSDG == null)
                                {
                                    break;
                                }

                                String iVal = cMainWindow.Converter_DGCount_Display(cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[j].u8_NSDG[0],
                                                                                    cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[j].u8_NSDG[1]);
                                int result = 0;
                                int.TryParse(iVal, out result);
                                Observale_i_DgLogDayDgCount.Add(result);
                                bDgLogOn = true;
                                break;
                            }
                        }
                        if (!bDgLogOn) Observale_i_DgLogDayDgCount.Add(Double.NaN);
                    }
                    // Only the first record for the requested day is used; later duplicates are
                    // ignored.
                    break;
                }
            }

            this.DataContext = null;

            SeriesCollection = new SeriesCollection
            {
                new ColumnSeries
                {
                    Title = "微地絡検出回数",
                    Values = new ChartValues<double>(Observale_i_DayDgCount),
                    ColumnPadding = 0
                }
            };
            if (Observale_i_DgLogDayDgCount.Count() != 0)
            {
                // The log series is drawn as a line with a custom point geometry in red at size
                // 10, so the matched minutes stand out over the count columns.
                SeriesCollection.Add(new LineSeries
                {
                    Title = "微地絡ログ ",
                    Values = new ChartValues<double>(Observale_i_DgLogDayDgCount),
                    LineSmoothness = 1,
                    PointGeometry = Geometry.Parse("m 25 70.36218 20 -28 -20 22 -8 -6 z"),
                    PointGeometrySize = 10,
                    PointForeground = Brushes.Red
                });
            }
            // Both label arrays get the 1440 HH:MM captions; this needs Observale_str_DayTime to
            // have been filled from a matching day record.
            Labels = new string[1440];
            Labels0 = new string[1440];
            for (int i = 0; i < 1440; i++)
            {
                Labels[i] = String.Format("{0}", Observale_str_DayTime.ElementAt(i));
                Labels0[i] = String.Format("{0}", Observale_str_DayTime.ElementAt(i));
            }

            YFormatter = value => value.ToString();
            AxisXX.Title = cDateTime.ToString("yyyy年MM月dd日");
            AxisYY.Title = "微地絡検出回数";

            // PointGeometry null draws the 1440-point Io and Vo lines without markers.
            SeriesCollection0 = new SeriesCollection
            {
                new LineSeries
                {
                    Title = "Iom[mA]　 　　　　　 ",
                    Values = new ChartValues<double>(Observale_d_Io),
                    PointGeometry = null,
                    ScalesYAt = 0,
                    Fill = Brushes.Transparent
                },
                new LineSeries
                {
                    Title = "Vo[V]　　",
                    Values = new ChartValues<double>(Observale_d_Vo),
                    PointGeometry = null,
                    ScalesYAt = 1,
                    Fill = Brushes.Transparent
                },

            };

            YFormatter0 = value => value.ToString("F2");
            YFormatter1 = value => value.ToString("F2");

           
            AxisXX0.Title = cDateTime.ToString("yyyy年MM月dd日");
            AxisYY0.Title = "零相電流値(mA)";
            AxisYY1.Title = "零相電圧値(V)";

            SetThreshold(d_IoMax, d_VoMax);

            this.DataContext = this;
            // Index 1 marks day mode for the calendar handlers.
            comboBox_Time.SelectedIndex = 1;

        }

        /// <summary>
        /// Resets the calendar to month mode and greys out the dates between recorded days. When
        /// the model's newest date is set, it limits the display range to the oldest and newest
        /// dates and selects the newest. It then draws the month of the calendar's DisplayDate.
        /// </summary>
        public void SetCalendar()
        {
            calendar1.BlackoutDates.Clear();
            calendar1.SelectedDates.Clear();
            comboBox_Time.SelectedIndex = 0;
            calendar1.DisplayMode = System.Windows.Controls.CalendarMode.Year;
            label_Time.property_Content = calendar1.DisplayDate.ToString("yyyy年MM月");



            // Dates of all summary records, sorted so that gaps between neighbours can be found.
            DateTime[] cDateTime = new DateTime[cRM645HCModel.Observale_GraphData.Count()];
            for (int i = 0; i < cRM645HCModel.Observale_GraphData.Count(); i++)
            {
                cRM645HCModel.cClassGraphData = cRM645HCModel.Observale_GraphData.ElementAt(i);
                cDateTime[i] = new DateTime (cRM645HCModel.cClassGraphData.u8_Year+2000, 
                                            cRM645HCModel.cClassGraphData.u8_Month, 
                                            cRM645HCModel.cClassGraphData.u8_Day);

            }
            Array.Sort(cDateTime);

            // Each pair of neighbouring dates more than a day apart blacks out the days between
            // them. For example, records on day 3 and day 7 black out days 4 to 6.
            for (int i = 0; i < cRM645HCModel.Observale_GraphData.Count(); i++)
            {
                if (i + 1 != cRM645HCModel.Observale_GraphData.Count())
                {
                    if (cDateTime[i].AddDays(1) != cDateTime[i + 1])
                    {
                        calendar1.BlackoutDates.Add(new CalendarDateRange(cDateTime[i].AddDays(1), cDateTime[i + 1].AddDays(-1)));
                    }
                }
            }

            // DateTimeNew and DateTimeOld are compared with a fixed sentinel DateTime. The display
            // range is applied and the newest day selected whenever DateTimeNew differs from it.
            if (cRM645HCModel.DateTimeNew != new System.DateTime(2000, 1, 1) &&
                cRM645HCModel.DateTimeOld != new System.DateTime(2000, 1, 1))
            {
                calendar1.DisplayDateStart = cRM645HCModel.DateTimeOld;
                calendar1.DisplayDateEnd = cRM645HCModel.DateTimeNew;
                calendar1.SelectedDates.Add(cRM645HCModel.DateTimeNew);
            }else  if(cRM645HCModel.DateTimeNew != new System.DateTime(2000, 1, 1) &&
                    cRM645HCModel.DateTimeOld == new System.DateTime(2000, 1, 1))
            {
                calendar1.DisplayDateStart = cRM645HCModel.DateTimeOld;
                calendar1.DisplayDateEnd = cRM645HCModel.DateTimeNew;
                calendar1.SelectedDates.Add(cRM645HCModel.DateTimeNew);
            }
            
            // The month drawn is the one the calendar displays after the range above has been
            // applied.
            SetGraphMonth(calendar1.DisplayDate);
        }

        /// <summary>
        /// Picks the Io alarm threshold from the alarm mode (u8_AlarmSet 0 or not) and the sensor
        /// setting (u8_Sensor 0 or not). It then starts the Io axis at 0 and sets two bands:
        /// AxisSectionY01 from 0 to the threshold, and AxisSectionY00 from the threshold upward.
        /// </summary>
        private void SetThreshold(double d_MaxIo, double d_MaxVo)
        {
            double d_Thresould = 0;
            if (cRM645HCModel.u8_AlarmSet == 0)//感度優先警報時
            {
                if(cRM645HCModel.u8_Sensor == 0)
                {
                    d_Thresould = cRM645HCModel.f_Threshold_Alarm_Sensor_Yes;
                }else
                {
                    d_Thresould = cRM645HCModel.f_Threshold_Alarm_Sensor_No;
                }
            }
            else//特殊環境警報時
            {
                if (cRM645HCModel.u8_Sensor == 0)
                {
                    d_Thresould = cRM645HCModel.f_Threshold_Special_Sensor_Yes;
                }
                else
                {
                    d_Thresould = cRM645HCModel.f_Threshold_Special_Sensor_No;
                }
            }

            // Threshold above the largest Io: the axis extends to three times the threshold.
            // Example: threshold 5 and maximum 3 give an axis from 0 to 15, with bands 0 to 5 and
            // 5 to 15.
            if (d_Thresould > d_MaxIo)
            {
                AxisSectionY00.Value = d_Thresould;
                AxisSectionY01.Value = 0;
                AxisYY0.MaxValue = (d_Thresould) * 3;
                AxisYY0.MinValue = 0;
                AxisSectionY00.SectionWidth = (d_Thresould) * 2;
                AxisSectionY01.SectionWidth = d_Thresould;
            }
            else if (d_Thresould < d_MaxIo)
            {
                // Largest Io above the threshold: the axis ends at that Io. Example: threshold 5
                // and maximum 8 give an axis from 0 to 8, with bands 0 to 5 and 5 to 8.
                AxisSectionY00.Value = d_Thresould;
                AxisSectionY01.Value = 0;
                AxisYY0.MaxValue = d_MaxIo;
                AxisYY0.MinValue = 0;
                AxisSectionY00.SectionWidth = (d_MaxIo) - (d_Thresould);
                AxisSectionY01.SectionWidth = d_Thresould;
            }else
            {
                // Equal values, including both 0, collapse both bands to zero width, and the axis
                // ends at the maximum.
                AxisSectionY00.Value = 0;
                AxisSectionY01.Value = 0;
                AxisYY0.MaxValue = d_MaxIo;
                AxisYY0.MinValue = 0;
                AxisSectionY00.SectionWidth = 0;
                AxisSectionY01.SectionWidth = 0;
            }
        }

        private void myTimer_Tick(object sender, EventArgs e)
        {
            int i = Convert.ToInt32(rndGen.Next());
        }

        public Func<double, string> Formatter { get; set; }
        public SeriesCollection Series { get; set; }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // If the owner was hidden, it first takes this window's position, size, style and
            // state and is shown again.
            if(Owner != null)
            {
                if(Owner.Visibility == Visibility.Hidden)
                {
                    Owner.Left = Left;
                    Owner.Top = Top;
                    Owner.Width = Width;
                    Owner.Height = Height;
                    Owner.WindowStyle = this.WindowStyle;
                    Owner.WindowState = WindowState;
                    Owner.Visibility = Visibility.Visible;
                }
            }
            // Cancelling the close and only hiding the window keeps this instance and its chart
            // state for the next time it is shown.
            e.Cancel = true;
            this.Visibility = Visibility.Hidden;
        }

        public void DataListWrite(int iData1, int iData2)
        {
        }

        private void button_Measure_Init_Click(object sender, RoutedEventArgs e)
        {
            // Both reset buttons only hand the request to MainWindow.
            cMainWindow.Send_Init_Measure();
        }

        private void button_DG_Init_Click(object sender, RoutedEventArgs e)
        {
            cMainWindow.Send_Init_DG();
        }

        /// <summary>
        /// Sorts the clicked ListView column by reading each row's value through reflection on the
        /// column's DisplayMemberBinding path. Rows are first ordered ascending; if that order
        /// equals the current one, the list is reversed to descending. All header Tags are cleared,
        /// and the clicked header gets ASC or DESC.
        /// </summary>
        private void listHeader_Click(object sender, RoutedEventArgs e)
        {
            var column = e.OriginalSource as GridViewColumnHeader;
            if (column == null) return;

            if (column.Column == null) return;

            // The binding path names the row property to sort by.
            var binding = column.Column.DisplayMemberBinding as Binding;
            string path = binding.Path.Path;

            var myListView = ((ListView)sender);
            var myResolvedSource = myListView.ItemsSource;

            // originalItems is the order currently shown, used below to tell whether the ascending
            // sort changed anything.
            var originalItems = myResolvedSource.Cast<object>();
            List<object> objects = originalItems.OrderBy(row => {
                // An indexed path such as strDataCancel[0] reads one element of the array.
                string[] pathParts = path.Split('[', ']');
                object value = row.GetType().GetProperty(pathParts[0]).GetValue(row);
                string text = (pathParts.Length > 1) ? ((string[])value)[int.Parse(pathParts[1])] : (string)value;
                // Numbers are compared by value; text such as strDayTime or the direction as it
                // stands, after all numbers.
                return float.TryParse(text, out float number) ? (0, number, "") : (1, 0f, text);
            }).ToList();

            // HeaderRowPresenter and ActualColumnHeaders are non-public WPF members, reached by
            // reflection so every header's Tag can be cleared.
            BindingFlags bf = (BindingFlags.Instance | BindingFlags.NonPublic);
            object headerRowPresenter = typeof(GridView).GetProperty("HeaderRowPresenter", bf).GetValue(myListView.View);


            foreach (GridViewColumnHeader gvHeader in (List<GridViewColumnHeader>)typeof(GridViewHeaderRowPresenter).GetProperty("ActualColumnHeaders", bf).GetValue(headerRowPresenter))
            {
                gvHeader.Tag = null;
            }
            string direction = "ASC";
            // A click on a column already sorted ascending finds no change and flips to
            // descending; the next click sorts ascending again.
            if (objects.SequenceEqual(originalItems))
            {
                objects.Reverse();
                direction = "DESC";
            }
            // ItemsSource is replaced with the sorted list, so the next sort starts from this
            // order.
            myListView.ItemsSource = objects;
            column.Tag = direction;

        }

        /// <summary>
        /// In month mode, a drill-down into Month display is undone: the calendar returns to Year
        /// display and the displayed month is redrawn. In day mode, Month display is kept.
        /// </summary>
        private void Calendar_DisplayModeChanged(object sender, System.Windows.Controls.CalendarModeChangedEventArgs e)
        {
            if(calendar1.DisplayMode == System.Windows.Controls.CalendarMode.Month)
            {
                if (comboBox_Time.SelectedIndex == 0)
                {
                    calendar1.DisplayMode = System.Windows.Controls.CalendarMode.Year;
                    label_Time.property_Content = calendar1.DisplayDate.ToString("yyyy年MM月");
                    SetGraphMonth(calendar1.DisplayDate);

                }
                // Releases any mouse capture left after the switch into Month display, so the next
                // click goes to the control under the pointer.
                Mouse.Capture(null);
                
            }
        }

        /// <summary>
        /// In month mode, moving the calendar to another month redraws the chart. In day mode, only
        /// the label follows the selected date, and drawing is left to
        /// calendar1_SelectedDatesChanged.
        /// </summary>
        private void calendar1_DisplayDateChanged(object sender, System.Windows.Controls.CalendarDateChangedEventArgs e)
        {
            if(comboBox_Time.SelectedIndex == 0)
            {
                label_Time.property_Content = calendar1.DisplayDate.ToString("yyyy年MM月");
                SetGraphMonth(calendar1.DisplayDate);
            }
            else
            {
                foreach (System.DateTime oDateTime in calendar1.SelectedDates)
                {
                    label_Time.property_Content = oDateTime.ToString("yyyy年MM月dd日");
                }
            }
        }

        private void comboBox_Time_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (comboBox_Time.SelectedItem == null) return;
            // calendar1 can still be null while the XAML is loading and the combo box raises its
            // first selection change.
            if (calendar1 == null) return;

            // Index 0 is month mode, shown as Year display so months are picked; index 1 is day
            // mode, shown as Month display so days are picked.
            if (comboBox_Time.SelectedIndex == 0)
            {
                calendar1.DisplayMode = System.Windows.Controls.CalendarMode.Year;
            }
            else
            {
                calendar1.DisplayMode = System.Windows.Controls.CalendarMode.Month;
            }
        }

        private void calendar1_SelectedDatesChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (comboBox_Time.SelectedIndex == 0)
            {
                label_Time.property_Content = calendar1.DisplayDate.ToString("yyyy年MM月");
            }
            else
            {
                // Each selected date is drawn in turn, so when several dates are selected the last
                // one stays on screen.
                foreach (System.DateTime oDateTime in calendar1.SelectedDates)
                {
                    label_Time.property_Content = oDateTime.ToString("yyyy年MM月dd日");
                    SetGraphDay(oDateTime);
                }
                
            }
        }

        public class DateModel
        {
            public double ValueX { get; set; }
            public double Value { get; set; }
        }
    }
}
