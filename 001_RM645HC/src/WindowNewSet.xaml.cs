/*
 * Hosts a multi-page setup window in which one Frame navigates among a fixed set of pages that all
 * share this window's DataContext model. Init_WindowNewSet must run after DataContext is set and
 * before any Show_ call. It builds every page once, gives each page a back-reference and the
 * model, and runs the page's initializer. The Show_ methods then navigate to those same instances,
 * so a page keeps its state between visits. Pages reach the main window's send routines and
 * message boxes through this window, which forwards each call to the public cMainWindow field, so
 * that field must be assigned first. Closing the window asks for confirmation, stops the main
 * window's sequence and hides the window instead of closing it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Navigation;
using System.ComponentModel;
using RM645HC.Model;

namespace RM645HC
{
    /// <summary>
    /// WindowNewSet.xaml の相互作用ロジック
    /// </summary>
    public partial class WindowNewSet : Window
    {
        /// <summary>
        /// Holds the NavigationService most recently read from the Frame. It stays null until a
        /// Show_ method runs, and RemoveAllJournals checks for null for that reason.
        /// </summary>
        private NavigationService Navi;
        /// <summary>
        /// Must be assigned by whoever creates this window before use, because every Main_Send_
        /// method, MessageBox_Show and Window_Closing call through it.
        /// </summary>
        public MainWindow cMainWindow;
        /// <summary>
        /// Taken from DataContext in Init_WindowNewSet. Window_Closing reads its b_ComSetFlg to
        /// choose the confirmation text.
        /// </summary>
        private RM645HCModel cRM645HCModel;
        /// <summary>
        /// Page instances created once in Init_WindowNewSet. Every navigation reuses them, so
        /// values held by a page survive when the user moves between pages.
        /// </summary>
        Page3_1 cPage3_1;
        Page3_2 cPage3_2;
        Page3_3 cPage3_3;
        Page3_4 cPage3_4;
        Page3_5 cPage3_5;
        Page3_6 cPage3_6;
        Page3_6_1 cPage3_6_1;
        Page3_6_2 cPage3_6_2;
        Page3_7 cPage3_7;
        Page3_8 cPage3_8;
        Page3_8_1 cPage3_8_1;
        Page3_8_2 cPage3_8_2;
        Page3_9 cPage3_9;
        PageA cPageA;
        PageB cPageB;
        PageC cPageC;
        PageD cPageD;
        PageE cPageE;
        PageF cPageF;
        PageG cPageG;
        
        public WindowNewSet()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Call this only after DataContext holds an RM645HCModel, because the cast throws
        /// InvalidCastException for any other type. Each page goes through the same four steps:
        /// construct it, set BaseWindowNewSet so it can call back into this window, share the model
        /// as its DataContext, and then run its own Init method. The Init call comes last, so the
        /// back-reference and DataContext are already in place when it runs.
        /// </summary>
        public void Init_WindowNewSet()
        {
            cRM645HCModel = cRM645HCModel = (RM645HCModel)this.DataContext;
            cPage3_1 = new Page3_1();
            cPage3_1.BaseWindowNewSet = this;
            cPage3_1.DataContext = this.DataContext;
            cPage3_1.Init_Page3_1();
            cPage3_2 = new Page3_2();
            cPage3_2.BaseWindowNewSet = this;
            cPage3_2.DataContext = this.DataContext;
            cPage3_2.Init_Page3_2();
            cPage3_3 = new Page3_3();
            cPage3_3.BaseWindowNewSet = this;
            cPage3_3.DataContext = this.DataContext;
            cPage3_3.Init_Page3_3();
            cPage3_4 = new Page3_4();
            cPage3_4.BaseWindowNewSet = this;
            cPage3_4.DataContext = this.DataContext;
            cPage3_4.Init_Page3_4();
            cPage3_5 = new Page3_5();
            cPage3_5.BaseWindowNewSet = this;
            cPage3_5.DataContext = this.DataContext;
            cPage3_5.Init_Page3_5();
            cPage3_6 = new Page3_6();
            cPage3_6.BaseWindowNewSet = this;
            cPage3_6.DataContext = this.DataContext;
            cPage3_6.Init_Page3_6();
            cPage3_6_1 = new Page3_6_1();
            cPage3_6_1.BaseWindowNewSet = this;
            cPage3_6_1.DataContext = this.DataContext;
            cPage3_6_1.Init_Page3_6_1();
            cPage3_6_2 = new Page3_6_2();
            cPage3_6_2.BaseWindowNewSet = this;
            cPage3_6_2.DataContext = this.DataContext;
            cPage3_6_2.Init_Page3_6_2();
            cPage3_7 = new Page3_7();
            cPage3_7.BaseWindowNewSet = this;
            cPage3_7.DataContext = this.DataContext;
            cPage3_7.Init_Page3_7();
            cPage3_8 = new Page3_8();
            cPage3_8.BaseWindowNewSet = this;
            cPage3_8.DataContext = this.DataContext;
            cPage3_8.Init_Page3_8();
            cPage3_8_1 = new Page3_8_1();
            cPage3_8_1.BaseWindowNewSet = this;
            cPage3_8_1.DataContext = this.DataContext;
            cPage3_8_1.Init_Page3_8_1();
            cPage3_8_2 = new Page3_8_2();
            cPage3_8_2.BaseWindowNewSet = this;
            cPage3_8_2.DataContext = this.DataContext;
            cPage3_8_2.Init_Page3_8_2();
            cPage3_9 = new Page3_9();
            cPage3_9.BaseWindowNewSet = this;
            cPage3_9.DataContext = this.DataContext;
            cPage3_9.Init_Page3_9();
            cPageA = new PageA();
            cPageA.BaseWindowNewSet = this;
            cPageA.DataContext = this.DataContext;
            cPageA.Init_PageA();
            cPageB = new PageB();
            cPageB.BaseWindowNewSet = this;
            cPageB.DataContext = this.DataContext;
            cPageB.Init_PageB();
            cPageC = new PageC();
            cPageC.BaseWindowNewSet = this;
            cPageC.DataContext = this.DataContext;
            cPageC.Init_PageC();
            cPageD = new PageD();
            cPageD.BaseWindowNewSet = this;
            cPageD.DataContext = this.DataContext;
            cPageD.Init_PageD();
            cPageE = new PageE();
            cPageE.BaseWindowNewSet = this;
            cPageE.DataContext = this.DataContext;
            cPageE.Init_PageE();
            cPageF = new PageF();
            cPageF.BaseWindowNewSet = this;
            cPageF.DataContext = this.DataContext;
            cPageF.Init_PageF();
            cPageG = new PageG();
            cPageG.BaseWindowNewSet = this;
            cPageG.DataContext = this.DataContext;
            cPageG.Init_PageG();
        }
        
        /// <summary>
        /// The Main_Send_ methods are pass-throughs. Pages hold only BaseWindowNewSet, so they
        /// reach the matching MainWindow send routine through here, and each call needs cMainWindow
        /// to be set.
        /// </summary>
        public void Main_Send_Watch()
        {
            cMainWindow.Send_Watch();
        }
        
        public void Main_Send_ValueCall()
        {
            cMainWindow.Send_ValueCall();
        }
        
        public void Main_Send_ValueSet()
        {
            cMainWindow.Send_ValueSet();
        }
        
        public void Main_Send_ValueSet_Page3_2_1()
        {
            cMainWindow.Send_ValueSet_Page3_2_1();
        }
        
        public void Main_Send_ValueSet_Page3_2_2()
        {
            cMainWindow.Send_ValueSet_Page3_2_2();
        }
        
        /// <summary>
        /// Forwards to the same Send_ValueSet_Page3_2_1 routine that Main_Send_ValueSet_Page3_2_1
        /// uses.
        /// </summary>
        public void Main_Send_ValueSet_Page3_2()
        {
            cMainWindow.Send_ValueSet_Page3_2_1();
        }
        
        public void Main_Send_ValueSet_Page3_4_1()
        {
            cMainWindow.Send_ValueSet_Page3_4_1();
        }
        
        public void Main_Send_ValueSet_Page3_4_2()
        {
            cMainWindow.Send_ValueSet_Page3_4_2();
        }
        
        public void Main_Send_ValueSet_Page3_4_3()
        {
            cMainWindow.Send_ValueSet_Page3_4_3();
        }
        
        public void Main_Send_TimeCall()
        {
            cMainWindow.Send_TimeCall();
        }
        
        public void Main_Send_TimeSet()
        {
            cMainWindow.Send_TimeSet();
        }
        
        public void Main_Send_Log_Measure()
        {
            cMainWindow.Send_Log_Measure();
        }
        
        public void Main_Send_Log_DG()
        {
            cMainWindow.Send_Log_DG();
        }
        
        public void Main_Send_Init_Measure()
        {
            cMainWindow.Send_Init_Measure();
        }
        
        public void Main_Send_Init_DG()
        {
            cMainWindow.Send_Init_DG();
        }
        
        public void Main_Send_Rotation()
        {
            cMainWindow.Send_Rotation();
        }
        
        /// <summary>
        /// Each Show_ method reloads Navi from the Frame and then navigates to the prebuilt page
        /// instance. The Frame records the page being left as a back entry, and Show_Enable_
        /// methods later clear those entries.
        /// </summary>
        public void Show_Page3_1()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPage3_1);
        }
        
        public void Show_Page3_2()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPage3_2);
        }
        
        public void Show_Page3_3()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPage3_3);
        }
        
        public void Show_Page3_4()
        {
            // Unlike the other pages, page 3_4 runs Init_Page3_4 again before every navigation,
            // not only once at setup.
            this.cPage3_4.Init_Page3_4();
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPage3_4);
        }
        
        public void Show_Page3_5()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPage3_5);
        }
        
        public void Show_Page3_6()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPage3_6);
        }
        
        public void Show_Page3_6_1()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPage3_6_1);
        }
        
        public void Show_Page3_6_2()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPage3_6_2);
        }
        
        public void Show_Page3_7()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPage3_7);
        }
        
        public void Show_Page3_8()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPage3_8);
        }
        
        public void Show_Page3_8_1()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPage3_8_1);
        }
        
        public void Show_Page3_8_2()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPage3_8_2);
        }
        
        public void Show_Page3_9()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPage3_9);
        }
        
        public void Show_PageA()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPageA);
        }
        
        public void Show_PageB()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPageB);
        }
        
        public void Show_PageC()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPageC);
        }
        
        public void Show_PageD()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPageD);
        }
        
        public void Show_PageE()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPageE);
        }
        
        public void Show_PageF()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPageF);
        }
        
        public void Show_PageG()
        {
            this.Navi = this.Frame.NavigationService;
            Navi.Navigate(this.cPageG);
        }
        
        /// <summary>
        /// Removes every back-journal entry so the Frame cannot navigate back to a page visited
        /// earlier. A null service is ignored, which is the case before any Show_ call has set
        /// Navi.
        /// </summary>
        public static void RemoveAllJournals(NavigationService nav)
        {
            if (nav != null)
            {
                while (nav.CanGoBack)
                {
                    nav.RemoveBackEntry();
                }
            }
        }
        
        /// <summary>
        /// Each Show_Enable_ method first clears the journal and then passes the flag to the page's
        /// Show_Enable. It does nothing when Init_WindowNewSet has not yet created the page.
        /// </summary>
        public void Show_Enable_Page3_1(Boolean b_Enable)
        {
            if( this.cPage3_1 != null )
            {
                RemoveAllJournals(Navi);
                this.cPage3_1.Show_Enable(b_Enable);
            }
        }
        public void Show_Enable_Page3_2(Boolean b_Enable)
        {
            if( this.cPage3_2 != null )
            {
                RemoveAllJournals(Navi);
                // Only page 3_2 also runs its Init_Navigate_Page3_2 step, after the journal is
                // cleared and before the flag is applied.
                this.cPage3_2.Init_Navigate_Page3_2();
                this.cPage3_2.Show_Enable(b_Enable);
            }
        }
        public void Show_Enable_Page3_3(Boolean b_Enable)
        {
            if( this.cPage3_3 != null )
            {
                RemoveAllJournals(Navi);
                this.cPage3_3.Show_Enable(b_Enable);
            }
        }
        public void Show_Enable_Page3_4(Boolean b_Enable)
        {
            if( this.cPage3_4 != null )
            {
                RemoveAllJournals(Navi);
                this.cPage3_4.Show_Enable(b_Enable);
            }
        }
        public void Show_Enable_Page3_5(Boolean b_Enable)
        {
            if( this.cPage3_5 != null )
            {
                RemoveAllJournals(Navi);
                this.cPage3_5.Show_Enable(b_Enable);
            }
        }
        public void Show_Enable_Page3_6(Boolean b_Enable)
        {
            if( this.cPage3_6 != null )
            {
                RemoveAllJournals(Navi);
                this.cPage3_6.Show_Enable(b_Enable);
            }
        }
        public void Show_Enable_Page3_7(Boolean b_Enable)
        {
            if( this.cPage3_7 != null )
            {
                RemoveAllJournals(Navi);
                this.cPage3_7.Show_Enable(b_Enable);
            }
        }
        public void Show_Enable_Page3_8(Boolean b_Enable)
        {
            if( this.cPage3_8 != null )
            {
                RemoveAllJournals(Navi);
                this.cPage3_8.Show_Enable(b_Enable);
            }
        }
        public void Show_Enable_Page3_9(Boolean b_Enable)
        {
            if( this.cPage3_9 != null )
            {
                RemoveAllJournals(Navi);
                this.cPage3_9.Show_Enable(b_Enable);
            }
        }
        
        public void Window_Close()
        {
            this.Close();
        }
        
        /// <summary>
        /// Ends the whole process with exit code 0, not just this window.
        /// </summary>
        public void Window_Exit()
        {
            System.Environment.Exit(0);
        }
        
        /// <summary>
        /// Copies this window's position and size onto the owner window. Owner must be non-null
        /// when this is called.
        /// </summary>
        public void Window_Set()
        {
            this.Owner.Left = Left;
            this.Owner.Top = Top;
            this.Owner.Width = this.Width;
            this.Owner.Height = this.Height;
        }
        
        /// <summary>
        /// The owner takes this window's position and size before the question is asked, so it
        /// matches whatever the user answers.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (this.Owner != null)
            {
                this.Owner.Left = Left;
                this.Owner.Top = Top;
                this.Owner.Width = this.Width;
                this.Owner.Height = this.Height;
            }
            // The question depends on b_ComSetFlg. When it is true, it asks whether to abort the
            // wireless unit setup; when it is false, whether to abort the initial setup.
            string str_Caption;
            if( cRM645HCModel.b_ComSetFlg ) {
                str_Caption = "無線ユニット設定を中断しますか？";
            }else{
                str_Caption = "初期設定を中断しますか？";
            }
            MessageBoxResult result = this.MessageBox_Show(str_Caption, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if( result == MessageBoxResult.Yes) {
                // A hidden owner is shown again with this window's bounds, WindowStyle and
                // WindowState, so it reappears exactly where this window was.
                if( this.Owner != null && this.Owner.Visibility == Visibility.Hidden)
                {
                    this.Owner.Left = Left;
                    this.Owner.Top = Top;
                    this.Owner.Width = this.Width;
                    this.Owner.Height = this.Height;
                    this.Owner.WindowStyle = this.WindowStyle;
                    this.Owner.WindowState = this.WindowState;
                    this.Owner.Visibility = Visibility.Visible;
                }
                // Asks the main window to stop its running sequence with the error-stop code,
                // passing 0 for the other two arguments.
                cMainWindow.Set_Stop_Sequence(0, Define.SEQUENCE_ERROR_STOP, 0);
                // Cancelling the close and then collapsing the window hides it instead of closing
                // it, so this instance and its pages stay alive.
                e.Cancel = true;
                this.Visibility = Visibility.Collapsed;
            }else if(result == MessageBoxResult.No) {
                // Answering No only cancels the close. Any other result leaves Cancel unchanged,
                // and the window then closes normally.
                e.Cancel = true;
            }
            return;
        }
        
        /// <summary>
        /// Sends every message box through MainWindow, so cMainWindow must be set before this is
        /// called.
        /// </summary>
        public MessageBoxResult MessageBox_Show(string str_Message, MessageBoxButton i_BoxButton, MessageBoxImage i_BoxImage)
        {
            return cMainWindow.MessageBox_Show( str_Message,  i_BoxButton,  i_BoxImage);
        }
    }
}
