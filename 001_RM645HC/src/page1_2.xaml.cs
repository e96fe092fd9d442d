/*
 * Lets the user choose two CSV files and keeps their full paths in public fields. The screen shows
 * each file name without its folder. Each picked file is opened once only to prove it can be read,
 * then closed without reading. A third button starts sequence 4, and Return goes back to the top
 * page.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Media.TextFormatting;
using System.Media;
using System.IO;

namespace RM645HC
{
    /// <summary>
    /// page1_2.xaml の相互作用ロジック
    /// </summary>
    public partial class Page1_2 : Page
    {

        public Page1_2()
        {
            InitializeComponent();
            // Paths start empty, so a file that was never chosen reads as "" rather than null.
            this.str_Measure_FullPath = "";
            this.str_Dg_FullPath = "";

        }

        public MainWindow BaseWindow;

        public string str_Measure_FullPath;
        public string str_Dg_FullPath;

        private void button_Click(object sender, RoutedEventArgs e)
        {

            OpenFileDialog o = new OpenFileDialog();

            o.Filter= "csv ファイル (*.csv)|*.csv|すべてのファイル (*.*)|*.*"; 
            o.FilterIndex = 1;
            
            o.Title = "csvファイルを選択してください。";

            o.RestoreDirectory = true;

            o.CheckFileExists = true;
            o.CheckPathExists = true;

            // ShowDialog returns a nullable bool, so cancel (false) and no result (null) both skip
            // loading.
            if (o.ShowDialog() == true)
            {
                Stream stream_read;
                try
                {
                    // This fails when another program holds the file open, so the message asks for
                    // it to be closed, and nothing is stored.
                    stream_read = o.OpenFile();
                }
                catch
                {
                    MessageBox.Show("ファイル読込に失敗しました。\r\n読込むファイルを閉じて下さい。");
                    return;
                }

                try
                {
                    // The label gets the name only; the full path is saved after the label is set.
                    // If setting the label throws, the old path stays.
                    ShowText_MeasureLog.method_SetData(o.SafeFileName.ToString());
                    str_Measure_FullPath = o.FileName.ToString();
                }
                catch
                {
                    MessageBox.Show("ファイル読込に失敗しました。");
                }
                finally
                {
                   // The stream is closed on both paths, so a checked file is never left locked.
                   stream_read.Close();
                }
            }
        }

        private void button_Select2_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog o = new OpenFileDialog();

            o.Filter = "csv ファイル (*.csv)|*.csv|すべてのファイル (*.*)|*.*";
            o.FilterIndex = 1;

            o.Title = "csvファイルを選択してください。";

            o.RestoreDirectory = true;

            o.CheckFileExists = true;
            o.CheckPathExists = true;

            if (o.ShowDialog() == true)
            {

                Stream stream_read;
                try
                {
                    stream_read = o.OpenFile();
                }
                catch
                {
                    MessageBox.Show("ファイル読込に失敗しました。\r\n読込むファイルを閉じて下さい。");
                    return;
                }

                try
                {
                    // Same steps as the first picker, but the name goes to the second label and
                    // the path to str_Dg_FullPath.
                    ShowText_DgLog.method_SetData(o.SafeFileName.ToString());
                    str_Dg_FullPath = o.FileName.ToString();
                }
                catch
                {
                    MessageBox.Show("ファイル読込に失敗しました。");
                }
                finally
                {
                    stream_read.Close();
                }
            }
        }

        private void button_Select3_Click(object sender, RoutedEventArgs e)
        {

            // The chosen paths are not passed here; sequence 4 starts with only its number.
            BaseWindow.Set_Start_Sequence(4);
        }

        private void button_Return_Click(object sender, RoutedEventArgs e)
        {
            BaseWindow.Show_Page1_1();
        }
    }
}
