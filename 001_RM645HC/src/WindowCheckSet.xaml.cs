/*
 * Hosts a Frame that switches among eleven page objects, four numbered 4_x pages and pages A
 * through G, each created once and reused on every navigation. Init_WindowCheckSet builds the
 * pages and gives each a back reference to this window and this window's DataContext, then runs
 * the page's init method. The Show_* methods then navigate the Frame to the matching page, and the
 * Show_Enable_Page4_* methods clear the navigation journal before setting a page's enabled state.
 * Closing asks for confirmation through the main window; on Yes it hides this window, restores a
 * hidden owner and tells the main window to stop its sequence.
 */
using System;
using System.Windows;
using System.Windows.Navigation;
using System.Windows.Controls;

namespace RM645HC
{
    /// <summary>
    /// WindowSet.xaml の相互作用ロジック
    /// </summary>
    public partial class WindowCheckSet : Window
    {
        /// <summary>
        /// Navigation service of the Frame, read again from Frame.NavigationService by every Show_*
        /// call; Show_Enable_Page4_* clear its journal, so they act on the service last used for
        /// navigation.
        /// </summary>
        private NavigationService Navi;
        //メインウィンドウの呼び出し用
        public MainWindow cMainWindow;

        /// <summary>
        /// Page instances are created only in Init_WindowCheckSet and stay null until then. The
        /// same instance is reused each time its Show_* method navigates to it, so its state
        /// carries over between visits.
        /// </summary>
        private Page4_1 cPage4_1;  //ページ4_1の呼出し
        private Page4_2 cPage4_2;  //ページ4_2の呼出し
        private Page4_3 cPage4_3;  //ページ4_3の呼出し
        private Page4_4 cPage4_4;  //ページ4_4の呼出し
        private PageA cPageA;      //ページAの呼出し
        private PageB cPageB;      //ページBの呼出し
        private PageC cPageC;      //ページCの呼出し
        private PageD cPageD;      //ページDの呼出し
        private PageE cPageE;      //ページEの呼出し
        private PageF cPageF;      //ページFの呼出し
        private PageG cPageG;      //ページGの呼出し

        public WindowCheckSet()
        {
            InitializeComponent();
            // cPage4_1 is still null at this point because Init_WindowCheckSet has not run yet;
            // the call also sets Navi, which Show_Enable_Page4_* rely on.
            Show_Page4_1();
        }

        //ウィンドウ呼び出し時、全部押せるし表示OK
        public void Init_WindowCheckSet()
        {
            // Each page gets the window's DataContext as it is at this moment, so DataContext must
            // be assigned before this method is called. Later changes to the window's DataContext
            // do not reach pages set up here. Each page's init method runs last, after both the
            // back reference and the DataContext are in place.
            cPage4_1 = new Page4_1();
            cPage4_1.BaseWindowCheckSet = this;
            cPage4_1.DataContext = this.DataContext;
            cPage4_1.Init_Page4_1();

            cPage4_2 = new Page4_2();
            cPage4_2.BaseWindowCheckSet = this;
            cPage4_2.DataContext = this.DataContext;
            cPage4_2.Init_Page4_2();

            cPage4_3 = new Page4_3();
            cPage4_3.BaseWindowCheckSet = this;
            cPage4_3.DataContext = this.DataContext;
            cPage4_3.Init_Page4_3();

            cPage4_4 = new Page4_4();
            cPage4_4.BaseWindowCheckSet = this;
            cPage4_4.DataContext = this.DataContext;
            cPage4_4.Init_Page4_4();

            cPageA = new PageA();
            cPageA.BaseWindowCheckSet = this;
            cPageA.DataContext = this.DataContext;
            cPageA.Init_PageA();

            cPageB = new PageB();
            cPageB.BaseWindowCheckSet = this;
            cPageB.DataContext = this.DataContext;
            cPageB.Init_PageB();

            cPageC = new PageC();
            cPageC.BaseWindowCheckSet = this;
            cPageC.DataContext = this.DataContext;
            cPageC.Init_PageC();

            cPageD = new PageD();
            cPageD.BaseWindowCheckSet = this;
            cPageD.DataContext = this.DataContext;
            cPageD.Init_PageD();

            cPageE = new PageE();
            cPageE.BaseWindowCheckSet = this;
            cPageE.DataContext = this.DataContext;
            cPageE.Init_PageE();

            cPageF = new PageF();
            cPageF.BaseWindowCheckSet = this;
            cPageF.DataContext = this.DataContext;
            cPageF.Init_PageF();

            cPageG = new PageG();
            cPageG.BaseWindowCheckSet = this;
            cPageG.DataContext = this.DataContext;
            cPageG.Init_PageG();
        }
        


        //ウィンドウ位置、サイズをメインウィンドウへコピー
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Position and size are copied to the owner before the prompt, whether or not the user
            // then cancels.
            if (Owner != null)
            {
                Owner.Left = Left;
                Owner.Top = Top;
                Owner.Width = Width;
                Owner.Height = Height;
            }

            //再設定を中断しますかウィンドウ
            MessageBoxResult selected = MessageBox_Show("再設定を中断しますか？", MessageBoxButton.YesNo, MessageBoxImage.Warning); 
            // Yes abandons the reconfiguration: the window is hidden rather than closed, so the
            // page objects survive for reuse. No keeps the window open. Any other result falls
            // through without setting e.Cancel, so the close goes ahead.
            if(selected == MessageBoxResult.Yes)
            {
                //オーナーが設定されてない(IDEから直接起動)場合、
                if (Owner != null)
                {
                    //メイン伝染るからウインドウの表示も無いのだと思われ
                    if (Owner.Visibility == Visibility.Hidden)
                    {
                        // A hidden owner is restored with this window's bounds, style and state,
                        // so the main window reappears where this one was.
                        Owner.Left = Left;
                        Owner.Top = Top;
                        Owner.Width = Width;
                        Owner.Height = Height;
                        Owner.WindowStyle = WindowStyle;
                        Owner.WindowState = WindowState;
                        Owner.Visibility = Visibility.Visible;
                    }
                }
                // Tells the main window to stop with the error-stop sequence code; cMainWindow
                // must be assigned beforehand, since this class never sets it.
                cMainWindow.Set_Stop_Sequence(0, Define.SEQUENCE_ERROR_STOP, 0);
                e.Cancel = true;                                                //×ボタンでウィンドウが閉じないように変更
                this.Visibility = Visibility.Collapsed;                         //ウィンドウを見えないように
                return;
            }
            else if(selected == MessageBoxResult.No)
            {
                // Cancelling leaves the window visible, so the user stays on the current page.
                e.Cancel = true;                                                //×ボタンでウィンドウが閉じないように変更
                return;
            }
        }


        //設定ウィンドウを終了するときに呼ばれる、ウィンドウボタンの最小化・×ボタンで呼ばれる
        public void Window_Close()
        {
            //本当に終了していいかはWindowClosingで行う
            Close();
        }

        /// <summary>
        /// Ends the whole process with exit code 0. Window_Closing does not run, so no prompt
        /// appears and the owner's bounds are not updated.
        /// </summary>
        public void Window_Exit()
        {
            //WindowClosingに対し強制終了扱い(WindowClosing通らないから)
            System.Environment.Exit(0);
        }

        
        public void Show_Page4_1()
        {
            Navi = this.Frame.NavigationService;
            Navi.Navigate(cPage4_1);
        }

        public void Show_Page4_2()
        {
            Navi = this.Frame.NavigationService;
            Navi.Navigate(cPage4_2);
        }

        public void Show_Page4_3()
        {
            // Page 4_3 is the only page re-initialised on every show, so whatever Init_Page4_3
            // sets up is redone on each visit rather than only once in Init_WindowCheckSet.
            cPage4_3.Init_Page4_3();
            Navi = this.Frame.NavigationService;
            Navi.Navigate(cPage4_3);
        }

        public void Show_Page4_4()
        {
            Navi = this.Frame.NavigationService;
            Navi.Navigate(cPage4_4);
        }

        public void Show_PageA()
        {
            Navi = this.Frame.NavigationService;
            Navi.Navigate(cPageA);
        }

        public void Show_PageB()
        {
            Navi = this.Frame.NavigationService;
            Navi.Navigate(cPageB);
        }

        public void Show_PageC()
        {
            Navi = this.Frame.NavigationService;
            Navi.Navigate(cPageC);
        }

        public void Show_PageD()
        {
            Navi = this.Frame.NavigationService;
            Navi.Navigate(cPageD);
        }

        public void Show_PageE()
        {
            Navi = this.Frame.NavigationService;
            Navi.Navigate(cPageE);
        }

        public void Show_PageF()
        {
            Navi = this.Frame.NavigationService;
            Navi.Navigate(cPageF);
        }

        public void Show_PageG()
        {
            Navi = this.Frame.NavigationService;
            Navi.Navigate(cPageG);
        }

        //NavigationServiceのJournalを全部空にする
        public static void RemoveAllJournals(NavigationService nav)
        {
            // A null service is ignored. Back entries are removed one at a time until none remain,
            // so Back cannot return to an earlier page; forward entries are left alone.
            if (nav != null)
            {
                while (nav.CanGoBack)
                {
                    nav.RemoveBackEntry();
                }
            }
        }

        public void Show_Enable_Page4_1(Boolean b_Enable)
        {
            // Does nothing until Init_WindowCheckSet has created the page; otherwise the back
            // journal is cleared first and the flag is passed to the page's own Show_Enable.
            if (cPage4_1 != null)
            {
                //Journalを全部消す...
                RemoveAllJournals(Navi);
                cPage4_1.Show_Enable(b_Enable);
            }
        }

        public void Show_Enable_Page4_2(Boolean b_Enable)
        {
            if (cPage4_2 != null)
            {
                //Journalを全部消す...
                RemoveAllJournals(Navi);
                // Page 4_2 alone also has Init_Navigate_Page4_2 run before its enabled state is
                // set.
                cPage4_2.Init_Navigate_Page4_2();
                cPage4_2.Show_Enable(b_Enable);
            }
        }

        public void Show_Enable_Page4_3(Boolean b_Enable)
        {
            if (cPage4_3 != null)
            {
                //Journalを全部消す...
                RemoveAllJournals(Navi);
                cPage4_3.Show_Enable(b_Enable);
            }
        }

        public void Show_Enable_Page4_4(Boolean b_Enable)
        {
            if (cPage4_4 != null)
            {
                //Journalを全部消す...
                RemoveAllJournals(Navi);
                cPage4_4.Show_Enable(b_Enable);
            }
        }

        /// <summary>
        /// These wrappers forward to cMainWindow and throw a NullReferenceException if it has not
        /// been assigned.
        /// </summary>
        public void Main_Send_Init_Measure()
        {
            cMainWindow.Send_Init_Measure();
        }

        public void Main_Send_Init_DG()
        {
            cMainWindow.Send_Init_DG();
        }

        public MessageBoxResult MessageBox_Show(string str_Message, MessageBoxButton i_BoxButton, MessageBoxImage i_BoxImage)
        {
            return cMainWindow.MessageBox_Show(str_Message, i_BoxButton, i_BoxImage);
        }
    }
}
