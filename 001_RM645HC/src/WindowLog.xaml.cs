/*
 * A log window whose measurement and DG log buttons ask the main window to send log requests, and
 * the main window updates the list views. SetWindow must supply the main window before those
 * buttons are used. Closing never destroys the window: it is collapsed instead, and a hidden owner
 * is restored in its place.
 */
using System.Windows;
using System.Windows.Controls;

namespace RM645HC
{
    /// <summary>
    /// WindowLog.xaml の相互作用ロジック
    /// </summary>
    public partial class WindowLog : Window
    {
        //メインウィンドウの呼び出し用
        public MainWindow cMainWindow;


        //ウィンドウ初期化(起動時に呼ばれる)
        public WindowLog()
        {
            InitializeComponent();
        }

        //全部のウィンドウ起動時に呼ばれ、メインウィンドウを呼び出す
        public void SetWindow(MainWindow cMain)
        {
            // The log button handlers use this stored reference; without it they throw a
            // NullReferenceException.
            cMainWindow = cMain;
        }

        //SAVEボタンを押した後
        private void button_Save_Click(object sender, RoutedEventArgs e)
        {
        }

        //LOADボタンを押した後
        private void button_Load_Click(object sender, RoutedEventArgs e)
        {
        }

        //ログ更新ボタンを、押した後
        private void button_Log_Measure_Click(object sender, RoutedEventArgs e)
        {
            //リストビューの表示更新は、メインウィンドウで行う
            cMainWindow.Send_Log_Measure();

        }

        //ログ更新ボタンを、押した後
        private void button_Log_DG_Click(object sender, RoutedEventArgs e)
        {
            //リストビューの表示更新は、メインウィンドウで行う
            cMainWindow.Send_Log_DG();

        }



        //初期化ボタンを押した後(Measure)
        private void button_Init_Measure_Click(object sender, RoutedEventArgs e)
        {

        }

        //初期化ボタンを押した後(DG)
        private void button_Init_DG_Click(object sender, RoutedEventArgs e)
        {

        }

        //ウィンドウ位置、サイズをメインウィンドウへコピー
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //オーナーが設定されてない(IDEから直接起動)場合、
            if (Owner != null)
            {
                //メイン伝染るからウインドウの表示も無いのだと思われ
                if (Owner.Visibility == Visibility.Hidden)
                {
                    // The owner takes this window's bounds, style and state before becoming
                    // visible, so the main window reappears where the log window was.
                    Owner.Left = Left;
                    Owner.Top = Top;
                    Owner.Width = Width;
                    Owner.Height = Height;
                    Owner.WindowStyle = WindowStyle;
                    Owner.WindowState = WindowState;
                    Owner.Visibility = Visibility.Visible;
                }
            }

            // Cancelling every close keeps this window object alive, so the same instance can be
            // shown again instead of being recreated.
            e.Cancel = true;                                                //×ボタンでウィンドウが閉じないように変更
            this.Visibility = Visibility.Collapsed;                                                //ウィンドウを見えないように

        }
    }








}
