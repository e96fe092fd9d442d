/*
 * Turns a block of device measurement-log records into display rows, per-day minute buckets and a
 * CSV file. SetMeasureLog walks the record array in index order. It drops records that fail the
 * checksum or carry out-of-range date fields and hands the rest, one at a time, to SetMeasureData.
 * A run of records stamped 2020-01-01 hour 0 is held back, then re-stamped at one-minute steps
 * counting back from the next real time, or from the current clock at the array's end.
 * SetMeasureData files each record into the model's 1440-slot day store and appends a formatted
 * row to classListData_Measure, which is finally written out as CSV.
 */
using LiveCharts;
using LiveCharts.Wpf;
using Microsoft.Win32;
using RM645HC.Model;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace RM645HC
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Rebuilds the measurement rows from a full record block and saves them as CSV when any
        /// row was produced. Held records are re-stamped in place in st_Packet_Measure_Log before
        /// they are passed on, so which records are adjacent by index matters.
        /// </summary>
        private void SetMeasureLog(st_READPACKET_MEASURE st_ReadPacket_Measure)
        {
            // Emptied first so rows from an earlier read are not mixed in with this one.
            classListData_Measure.Clear();
            cRM645HCModel.Observale_GraphData.Clear();
            // Count of records that passed the date check, apart from the last index. Zero means
            // the next valid record is the first one, which has no previous time to compare
            // against.
            int num2 = 0;
            // Number of held records after the first one in the current held run, so num3 + 1
            // records are waiting to be re-stamped.
            int num3 = 0;
            // True while a run of records stamped 2020-01-01 hour 0 is being held back instead of
            // passed to SetMeasureData.
            bool flag = false;
            // dateTime holds the latest valid record time and dateTime2 the one before it; the gap
            // between them picks the branch below.
            DateTime dateTime = new DateTime(2000, 1, 1);
            DateTime dateTime2 = new DateTime(2000, 1, 1);
            // Walks indexes 0 to 129599 in order. The last index skips the middle logic and is
            // handled only by the tail block further down.
            for (int i = 0; i < 129600; i++)
            {
                // Each record is marshalled into an unmanaged buffer and copied out as raw bytes,
                // so CheckSum1 tests num4 bytes of the packet as laid out. The buffer is freed
                // right after the copy.
                int num4 = Marshal.SizeOf(typeof(MainWindow.st_PACKET_MEASURE_LOG));
                IntPtr intPtr = Marshal.AllocHGlobal(num4);
                Marshal.StructureToPtr(st_ReadPacket_Measure.st_Packet_Measure_Log[i], intPtr, false);
                byte[] array = new byte[num4];
                Marshal.Copy(intPtr, array, 0, num4);
                Marshal.FreeHGlobal(intPtr);
                // A record that fails the checksum is skipped outright: it neither moves dateTime2
                // nor counts in num2, and at the last index it also skips the tail block.
                if (!CheckSum1(array, num4))
                {
                    continue;
                }
                // Accepts year 1 to 254, month 1 to 12, day 1 to 31, hour 0 to 23, and minute and
                // second 0 to 59. Records outside these ranges add no row here, but at the last
                // index they still reach the tail block.
                if (0 < st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Year && st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Year < 255 && 0 < st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Month && st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Month < 13 && 0 < st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Day && st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Day < 32 && st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Hour < 24 && st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Minute < 60 && st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Second < 60)
                {
                    // The year byte is an offset from 2000, so a byte of 23 becomes 2023.
                    dateTime = new DateTime(2000 + st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Year, st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Month, st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Day, st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Hour, st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Minute, st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Second);
                    // For the first valid record, a 2020-01-01 hour-0 time starts a held run with
                    // that record as its first member; any other time is added at once.
                    if (num2 == 0)
                    {
                        if (dateTime.Year == 2020 && dateTime.Month == 1 && dateTime.Day == 1 && dateTime.Hour == 0)
                        {
                            flag = true;
                            num3 = 0;
                        }
                        else
                        {
                            SetMeasureData(st_ReadPacket_Measure.st_Packet_Measure_Log[i]);
                        }
                    }
                    else if (i != 129599)
                    {
                        // Gap from the previous valid record; a negative gap means the time went
                        // backwards.
                        TimeSpan timeSpan = dateTime - dateTime2;
                        // A time identical to the previous record's is added right away, even
                        // while a run is being held.
                        if (timeSpan.TotalMinutes == 0.0)
                        {
                            SetMeasureData(st_ReadPacket_Measure.st_Packet_Measure_Log[i]);
                        }
                        else if (0.0 < timeSpan.TotalMinutes && timeSpan.TotalMinutes < 3.0)
                        {
                            // Inside a run, each record less than three minutes after the previous
                            // one joins the held run. For example, a run starting at 00:00
                            // followed by records at 00:01 and 00:02 ends with num3 = 2.
                            if (flag)
                            {
                                num3++;
                            }
                            else
                            {
                                SetMeasureData(st_ReadPacket_Measure.st_Packet_Measure_Log[i]);
                            }
                        }
                        else if (!flag)
                        {
                            // A gap of three minutes or more, or a backward step, outside a run: a
                            // 2020-01-01 hour-0 time starts a new held run, and anything else is
                            // added.
                            if (dateTime.Year == 2020 && dateTime.Month == 1 && dateTime.Day == 1 && dateTime.Hour == 0)
                            {
                                flag = true;
                                num3 = 0;
                            }
                            else
                            {
                                SetMeasureData(st_ReadPacket_Measure.st_Packet_Measure_Log[i]);
                            }
                        }
                        else if (dateTime.Year == 2020 && dateTime.Month == 1 && dateTime.Day == 1 && dateTime.Hour == 0)
                        {
                            // Inside a run, a far-off record that still reads 2020-01-01 hour 0 is
                            // also held.
                            num3++;
                        }
                        else
                        {
                            // Backfills the num3 + 1 records before index i, one minute apart,
                            // oldest first, ending one minute before this record's time. For
                            // example, with num3 = 2 and this record at 10:05, j = 0 gives index
                            // i-3 the time 10:02, j = 1 gives i-2 10:03, and j = 2 gives i-1
                            // 10:04. This assumes those records sit right before i in the array
                            // and that i - num3 - 1 is not negative.
                            for (int j = 0; j < num3 + 1; j++)
                            {
                                // Offset shrinks as j grows: 1 + num3 - j minutes, so the first
                                // pass, on the oldest record, subtracts the most.
                                TimeSpan timeSpan2 = new TimeSpan(0, 1 + num3 - j, 0);
                                DateTime dateTime3 = dateTime - timeSpan2;
                                st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + j].u8_Year = (byte)(dateTime3.Year - 2000);
                                st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + j].u8_Month = (byte)dateTime3.Month;
                                st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + j].u8_Day = (byte)dateTime3.Day;
                                st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + j].u8_Hour = (byte)dateTime3.Hour;
                                st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + j].u8_Minute = (byte)dateTime3.Minute;
                                st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + j].u8_Second = (byte)dateTime3.Second;
                                SetMeasureData(st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + j]);
                            }
                            // The record that ended the run keeps its own time and is added after
                            // the re-stamped ones, so rows stay in time order. Clearing flag lets
                            // a later 2020-01-01 hour-0 record start a fresh run.
                            SetMeasureData(st_ReadPacket_Measure.st_Packet_Measure_Log[i]);
                            flag = false;
                        }
                    }
                    // The last index does not move dateTime2 forward, so the tail block can
                    // measure its gap from the record before it.
                    if (i != 129599)
                    {
                        dateTime2 = dateTime;
                        num2++;
                    }
                }
                // Every index but the last stops here; the tail block runs once, for index 129599.
                if (i != 129599)
                {
                    continue;
                }
                // When the last record failed the date check, dateTime still equals dateTime2, so
                // the gap is zero and nothing is added.
                TimeSpan timeSpan3 = dateTime - dateTime2;
                // The last record is added only when it is less than three minutes after the
                // previous valid one. Otherwise neither it nor any run still held produces a row.
                if (0.0 < timeSpan3.TotalMinutes && timeSpan3.TotalMinutes < 3.0)
                {
                    if (flag)
                    {
                        // A run still open at the end has no later real time to count back from,
                        // so the current clock is used as the end time. With num3 = 1, index i-2
                        // becomes now minus 2 minutes, i-1 becomes now minus 1 minute, and the
                        // last record becomes now.
                        dateTime = DateTime.Now;
                        for (int k = 0; k < num3 + 1; k++)
                        {
                            TimeSpan timeSpan4 = new TimeSpan(0, 1 + num3 - k, 0);
                            DateTime dateTime4 = dateTime - timeSpan4;
                            st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + k].u8_Year = (byte)(dateTime4.Year - 2000);
                            st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + k].u8_Month = (byte)dateTime4.Month;
                            st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + k].u8_Day = (byte)dateTime4.Day;
                            st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + k].u8_Hour = (byte)dateTime4.Hour;
                            st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + k].u8_Minute = (byte)dateTime4.Minute;
                            st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + k].u8_Second = (byte)dateTime4.Second;
                            SetMeasureData(st_ReadPacket_Measure.st_Packet_Measure_Log[i - num3 - 1 + k]);
                        }
                        // Unlike the mid-array case, the last record's own time is also
                        // overwritten, here with the current time.
                        st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Year = (byte)(dateTime.Year - 2000);
                        st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Month = (byte)dateTime.Month;
                        st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Day = (byte)dateTime.Day;
                        st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Hour = (byte)dateTime.Hour;
                        st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Minute = (byte)dateTime.Minute;
                        st_ReadPacket_Measure.st_Packet_Measure_Log[i].u8_Second = (byte)dateTime.Second;
                        SetMeasureData(st_ReadPacket_Measure.st_Packet_Measure_Log[i]);
                        num3++;
                    }
                    else
                    {
                        // Outside a run, the last record is added with its own time.
                        SetMeasureData(st_ReadPacket_Measure.st_Packet_Measure_Log[i]);
                    }
                }
            }
            // Called once after the walk, when every accepted record has been passed to
            // SetMeasureData.
            SetMeasureDayData();
            // No file is written when no record produced a row.
            if (classListData_Measure.Count() > 0)
            {
                // The dialog is never shown. Only its FileName and InitialDirectory are set and
                // then joined into the path, so the file goes to the application folder under a
                // time-stamped name ending in the log title and .csv.
                Microsoft.Win32.SaveFileDialog saveFileDialog = new SaveFileDialog();
                DateTime now = DateTime.Now;
                saveFileDialog.FileName = now.ToString("yyMMdd_HH-mm-ss_") + "計測ログ情報.csv";
                saveFileDialog.InitialDirectory = GetCurrentAppDir();
                // Opened in append mode with code page 932 (Shift_JIS), so the Japanese headers
                // are written in that encoding. An existing file with the same name would be
                // extended, not replaced.
                StreamWriter streamWriter = new StreamWriter(saveFileDialog.InitialDirectory + "\\" + saveFileDialog.FileName, true, Encoding.GetEncoding(932));
                StringBuilder stringBuilder = new StringBuilder();
                // The first header line starts with the assembly's title. The assembly must carry
                // an AssemblyTitle attribute; otherwise the cast gives null and reading Title
                // throws.
                AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
                stringBuilder.Append(assemblyTitleAttribute.Title + ",");
                stringBuilder.Append("計測ログ情報\n");
                stringBuilder.Append("警報通知設定,");
                stringBuilder.Append("センサ特性,");
                stringBuilder.Append("設定閾値\n");
                string str;
                // The second and third lines hold the alarm-notice label, chosen by whether
                // u8_AlarmSet is 0, and the sensor label (u8_Sensor 0 gives 有, any other value
                // gives 無). Then comes the threshold with two decimals.
                if (cRM645HCModel.u8_AlarmSet == 0)
                {
                    str = "警戒";
                }
                else
                {
                    str = "特別警戒";
                }
                string str2;
                string str3;
                // The threshold of the alarm mode and sensor in use, as SetThreshold picks it.
                if (cRM645HCModel.u8_Sensor == 0)
                {
                    str2 = "有";
                    str3 = (cRM645HCModel.u8_AlarmSet == 0 ? cRM645HCModel.f_Threshold_Alarm_Sensor_Yes : cRM645HCModel.f_Threshold_Special_Sensor_Yes).ToString("F2");
                }
                else
                {
                    str2 = "無";
                    str3 = (cRM645HCModel.u8_AlarmSet == 0 ? cRM645HCModel.f_Threshold_Alarm_Sensor_No : cRM645HCModel.f_Threshold_Special_Sensor_No).ToString("F2");
                }
                stringBuilder.Append(str + ",");
                stringBuilder.Append(str2 + ",");
                stringBuilder.Append(str3 + "\n");
                // Most headers come from the list view, which must use a GridView with at least 20
                // columns. Literal headers are inserted where the CSV has columns not taken from
                // the list view.
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[0].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[1].Header + ",");
                stringBuilder.Append("装置状態,");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[2].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[3].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[4].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[5].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[6].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[7].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[8].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[9].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[10].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[11].Header + ",");
                // Header order must stay in step with the row fields below. List-view columns 2 to
                // 11 pair with CT1 to CT6, Io and Vo. The two I3CT headers pair with strData3CT1/2
                // and the two cancel-Io headers with strDataLoadCT. Columns 12 to 15 pair with
                // strDataCancel, Δφo with strPhaseIoVo, column 16 with strIoDirection, the FFT
                // header with strFFTNum, and columns 17 to 19 with strDgCount, strDgThreshold and
                // strIoMax.
                stringBuilder.Append("I3CT[mA],");
                stringBuilder.Append("I3CT[°],");
                stringBuilder.Append("負荷電流ｷｬﾝｾﾙIo[mA],");
                stringBuilder.Append("負荷電流ｷｬﾝｾﾙIo[°],");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[12].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[13].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[14].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[15].Header + ",");
                stringBuilder.Append("Δφo [°],");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[16].Header + ",");
                stringBuilder.Append("FFT基準周波数(VT) [Hz],");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[17].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[18].Header + ",");
                stringBuilder.Append(((GridView)cWindowGraph.listView_Measure.View).Columns[19].Header + ",");
                stringBuilder.Append("自己診断重複\n");
                // Every ␣ character in the header text becomes a full-width ＿ before writing; each
                // row gets the same replacement.
                stringBuilder = stringBuilder.Replace("␣", "＿");
                streamWriter.Write(stringBuilder.ToString());
                // One line per row, 28 fields in the same order as the 28 headers, joined with
                // commas exactly as they are, without quoting.
                for (int l = 0; l < classListData_Measure.Count(); l++)
                {
                    StringBuilder stringBuilder2 = new StringBuilder();
                    stringBuilder2.Append(classListData_Measure[l].strNumber + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDayTime + ",");
                    stringBuilder2.Append(classListData_Measure[l].strState + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataCT1 + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataCT2 + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataCT3 + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataCT4 + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataCT5 + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataCT6 + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataIo1 + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataIo2 + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataVo1 + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataVo2 + ",");
                    stringBuilder2.Append(classListData_Measure[l].strData3CT1 + ",");
                    stringBuilder2.Append(classListData_Measure[l].strData3CT2 + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataLoadCT[0] + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataLoadCT[1] + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataCancel[0] + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataCancel[1] + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataCancel[2] + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDataCancel[3] + ",");
                    stringBuilder2.Append(classListData_Measure[l].strPhaseIoVo + ",");
                    stringBuilder2.Append(classListData_Measure[l].strIoDirection + ",");
                    stringBuilder2.Append(classListData_Measure[l].strFFTNum + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDgCount + ",");
                    stringBuilder2.Append(classListData_Measure[l].strDgThreshold + ",");
                    stringBuilder2.Append(classListData_Measure[l].strIoMax + ",");
                    stringBuilder2.Append(classListData_Measure[l].strSelf + "\n");
                    stringBuilder2 = stringBuilder2.Replace("␣", "＿");
                    streamWriter.Write(stringBuilder2.ToString());
                }
                // Closing flushes the buffered text to the file.
                streamWriter.Close();
            }
        }

        /// <summary>
        /// Files one record into the model's per-day store and appends its display row. The model
        /// field st_Packet_Measure_Log_DaySave is overwritten as scratch on every call and ends up
        /// holding the day this record went into.
        /// </summary>
        private void SetMeasureData(st_PACKET_MEASURE_LOG st_Packet_Measure_Log_Save)
        {
            bool flag = false;
            // Linear search over the stored days for one with the same year, month and day bytes;
            // hour, minute and second do not affect the match.
            for (int i = 0; i < cRM645HCModel.Observale_DayData.Count(); i++)
            {
                cRM645HCModel.st_Packet_Measure_Log_DaySave = cRM645HCModel.Observale_DayData.ElementAt(i);
                if (cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Year == st_Packet_Measure_Log_Save.u8_Year && cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Month == st_Packet_Measure_Log_Save.u8_Month && cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Day == st_Packet_Measure_Log_Save.u8_Day)
                {
                    // The slot index is minutes since midnight: 13:45 gives 13 * 60 + 45 = 825,
                    // within the 1440 slots. The found day and the scratch copy share the same
                    // array, so this write lands in the stored day. A second record in the same
                    // minute replaces the first in the slot, though both still get rows.
                    cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[st_Packet_Measure_Log_Save.u8_Hour * 60 + st_Packet_Measure_Log_Save.u8_Minute] = st_Packet_Measure_Log_Save;
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                cRM645HCModel.st_Packet_Measure_Log_DaySave = default(RM645HCModel.st_PACKET_MEASURE_LOG_DAYSAVE);
                // A new day gets 1440 empty slots, one per minute, and is added to the store with
                // this record already in its slot.
                cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG = new st_PACKET_MEASURE_LOG[1440];
                cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Year = st_Packet_Measure_Log_Save.u8_Year;
                cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Month = st_Packet_Measure_Log_Save.u8_Month;
                cRM645HCModel.st_Packet_Measure_Log_DaySave.u8_Day = st_Packet_Measure_Log_Save.u8_Day;
                cRM645HCModel.st_Packet_Measure_Log_DaySave.St_PACKET_DEVICE_LOG[st_Packet_Measure_Log_Save.u8_Hour * 60 + st_Packet_Measure_Log_Save.u8_Minute] = st_Packet_Measure_Log_Save;
                cRM645HCModel.Observale_DayData.Add(cRM645HCModel.st_Packet_Measure_Log_DaySave);
                // The newest and oldest times are compared only when a new day is created, so they
                // follow the first record seen for each day, not every record.
                DateTime dateTime = new DateTime(2000 + st_Packet_Measure_Log_Save.u8_Year, st_Packet_Measure_Log_Save.u8_Month, st_Packet_Measure_Log_Save.u8_Day, st_Packet_Measure_Log_Save.u8_Hour, st_Packet_Measure_Log_Save.u8_Minute, st_Packet_Measure_Log_Save.u8_Second);
                // b_Time marks that the range has been seeded; the first new day sets both ends to
                // its record's time.
                if (!b_Time)
                {
                    b_Time = true;
                    cRM645HCModel.DateTimeNew = dateTime;
                    cRM645HCModel.DateTimeOld = dateTime;
                }
                // -1 means the stored newest time is earlier than this record, so the range widens
                // forward; 1 on the oldest end widens it backward.
                if (cRM645HCModel.DateTimeNew.CompareTo(dateTime) == -1)
                {
                    cRM645HCModel.DateTimeNew = dateTime;
                }
                if (cRM645HCModel.DateTimeOld.CompareTo(dateTime) == 1)
                {
                    cRM645HCModel.DateTimeOld = dateTime;
                }
            }
            Buff_ClassList_Mesasure = new ClassListData_Measure();
            // The row number is the list's count before this row is added, so numbering starts at
            // 0.
            Buff_ClassList_Mesasure.strNumber = classListData_Measure.Count.ToString();
            // The time text prefixes "20" to the two-digit year: a year byte of 5 with D2 gives
            // "2005".
            Buff_ClassList_Mesasure.strDayTime = "20" + st_Packet_Measure_Log_Save.u8_Year.ToString("D2") + "/" + st_Packet_Measure_Log_Save.u8_Month.ToString("D2") + "/" + st_Packet_Measure_Log_Save.u8_Day.ToString("D2") + " " + st_Packet_Measure_Log_Save.u8_Hour.ToString("D2") + ":" + st_Packet_Measure_Log_Save.u8_Minute.ToString("D2") + ":" + st_Packet_Measure_Log_Save.u8_Second.ToString("D2");
            // The four state bytes as two-digit upper-case hex, joined: bytes 01 00 A0 0F give
            // "0100A00F".
            Buff_ClassList_Mesasure.strState = st_Packet_Measure_Log_Save.u8_State[0].ToString("X2") + st_Packet_Measure_Log_Save.u8_State[1].ToString("X2") + st_Packet_Measure_Log_Save.u8_State[2].ToString("X2") + st_Packet_Measure_Log_Save.u8_State[3].ToString("X2");
            // Each measured pair becomes a level text and a phase text. The Io, I3CT, cancel-Io
            // and residual-Io levels go through SetFloat_Threshold, and the rest through SetFloat.
            Buff_ClassList_Mesasure.strDataCT1 = Converter_CT_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_IuL), 0);
            Buff_ClassList_Mesasure.strDataCT2 = Converter_Phase_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_IuP), 0);
            Buff_ClassList_Mesasure.strDataCT3 = Converter_CT_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_IvL), 0);
            Buff_ClassList_Mesasure.strDataCT4 = Converter_Phase_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_IvP), 0);
            Buff_ClassList_Mesasure.strDataCT5 = Converter_CT_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_IwL), 0);
            Buff_ClassList_Mesasure.strDataCT6 = Converter_Phase_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_IwP), 0);
            Buff_ClassList_Mesasure.strDataIo1 = Converter_ZCT_DisplayAll(SetFloat_Threshold(st_Packet_Measure_Log_Save.u8_IoL), 0);
            Buff_ClassList_Mesasure.strDataIo2 = Converter_Phase_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_IoP), 0);
            Buff_ClassList_Mesasure.strDataVo1 = Converter_ZPD_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_VoL), 0);
            Buff_ClassList_Mesasure.strDataVo2 = Converter_Phase_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_VoP), 0);
            Buff_ClassList_Mesasure.strData3CT1 = Converter_CT_DisplayAll(SetFloat_Threshold(st_Packet_Measure_Log_Save.u8_3CTL), 0);
            Buff_ClassList_Mesasure.strData3CT2 = Converter_Phase_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_3CTP), 0);
            Buff_ClassList_Mesasure.strDataLoadCT[0] = Converter_ZCT_DisplayAll(SetFloat_Threshold(st_Packet_Measure_Log_Save.u8_IoCanL), 0);
            Buff_ClassList_Mesasure.strDataLoadCT[1] = Converter_Phase_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_IoCanP), 0);
            Buff_ClassList_Mesasure.strDataCancel[0] = Converter_ZCT_DisplayAll(SetFloat_Threshold(st_Packet_Measure_Log_Save.u8_ZanIoL), 0);
            Buff_ClassList_Mesasure.strDataCancel[1] = Converter_Phase_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_ZanIoP), 0);
            Buff_ClassList_Mesasure.strDataCancel[2] = Converter_ZPD_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_ZanVoL), 0);
            Buff_ClassList_Mesasure.strDataCancel[3] = Converter_Phase_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_ZanVoP), 0);
            Buff_ClassList_Mesasure.strPhaseIoVo = Converter_Phase_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_Phase), 0);
            // These three fields are built from two-byte pairs, passed to their converters as
            // separate bytes.
            Buff_ClassList_Mesasure.strFFTNum = Converter_FFTCount_Display(st_Packet_Measure_Log_Save.u8_FFT[0], st_Packet_Measure_Log_Save.u8_FFT[1]);
            Buff_ClassList_Mesasure.strDgCount = Converter_DGCount_Display(st_Packet_Measure_Log_Save.u8_NSDG[0], st_Packet_Measure_Log_Save.u8_NSDG[1]);
            Buff_ClassList_Mesasure.strDgThreshold = Converter_DGTime_Display(st_Packet_Measure_Log_Save.u8_tDG[0], st_Packet_Measure_Log_Save.u8_tDG[1]);
            Buff_ClassList_Mesasure.strIoMax = Converter_ZCTMAX_DisplayAll(SetFloat(st_Packet_Measure_Log_Save.u8_IoMax), 0);
            // The self-diagnosis mark 〇 is set only when byte 0 is 0 and byte 1 is 1; any other
            // pair leaves the field empty.
            if (st_Packet_Measure_Log_Save.u8_self[0] == 0 && st_Packet_Measure_Log_Save.u8_self[1] == 1)
            {
                Buff_ClassList_Mesasure.strSelf = "〇";
            }
            else
            {
                Buff_ClassList_Mesasure.strSelf = "";
            }
            // The direction text comes from the same u8_Phase value that feeds strPhaseIoVo.
            Buff_ClassList_Mesasure.strIoDirection = GetDirection(SetFloat(st_Packet_Measure_Log_Save.u8_Phase));
            // iColor is 1 when the count text parses as an integer of 1 or more. Text that is not
            // a whole number leaves result at 0 and gives 0.
            int.TryParse(Buff_ClassList_Mesasure.strDgCount, out int result);
            if (result < 1)
            {
                Buff_ClassList_Mesasure.iColor = 0;
            }
            else
            {
                Buff_ClassList_Mesasure.iColor = 1;
            }
            // The display row and the raw record are appended to two separate lists, one after the
            // other, on every call.
            classListData_Measure.Add(Buff_ClassList_Mesasure);
            Buff_st_Packet_Measure_Log = default(MainWindow.st_PACKET_MEASURE_LOG);
            Buff_st_Packet_Measure_Log = st_Packet_Measure_Log_Save;
            classListData_Measure_Value.Add(Buff_st_Packet_Measure_Log);
        }
    }
}
