/*
 * Calls the main window's Send_Watch once per second while its timer runs. Init_WindowState must
 * run before the timer start or stop methods, because it creates the timer. SetWindow must supply
 * the main window before the first tick. Closing never destroys the window: it stops the timer,
 * gives a hidden owner this window's position, size, style and state, and shows it again. It then
 * hides itself so it can be reopened.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Threading;
using Microsoft.Win32;
using RM645HC.Model;

namespace RM645HC
{
    public partial class WindowState : Window
    {
        public MainWindow      cMainWindow;
        ////////////////////////////////////////////////////////////////////////
        DispatcherTimer        KansiTimer;        
        private RM645HCModel  cRM645HCModel;

        ////////////////////////////////////////////////////////////////////////
        //  Window初期化
        public WindowState()
        {
            InitializeComponent();
        }

        ////////////////////////////////////////////////////////////////////////
        //  Window初期化
        public void Init_WindowState()
        {
            cRM645HCModel       =  ( RM645HCModel )DataContext;

            ////////////////////////////////////////////////////////  監視
            //  監視用タイマの設定（1秒周期）
            KansiTimer          =  new DispatcherTimer( DispatcherPriority.Normal );
            // Ticks fire on the UI thread at Normal priority, so Send_Watch runs on the same
            // thread as the window's event handlers.
            KansiTimer.Interval = TimeSpan.FromMilliseconds(1000);
            KansiTimer.Tick    += new EventHandler( KansiTimer_Event );
        }

        public void SetWindow( MainWindow cMain )
        {
            cMainWindow = cMain;
        }

        public void KansiTimer_Start()
        {
            KansiTimer.Start();
        }

        public void KansiTimer_Stop()
        {
            KansiTimer.Stop();
        }

        private void KansiTimer_Event( object sender, EventArgs e )
        {
            cMainWindow.Send_Watch();
        }

        ////////////////////////////////////////////////////////////////////////
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Stopping first keeps a hidden window from polling in the background.
            KansiTimer_Stop();

            if (Owner != null && Owner.Visibility == Visibility.Hidden)
            {
                Owner.Left        = this.Left;
                Owner.Top         = this.Top;
                Owner.Width       = this.Width;
                Owner.Height      = this.Height;
                Owner.WindowStyle = this.WindowStyle;
                Owner.WindowState = this.WindowState;
                Owner.Visibility  = System.Windows.Visibility.Visible;
            }

            // Cancelling the close and hiding instead keeps this instance and its timer reusable,
            // and the return button's Close call ends up here too.
            e.Cancel = true;
            this.Visibility = System.Windows.Visibility.Hidden;
        }

        private void button_Return_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
