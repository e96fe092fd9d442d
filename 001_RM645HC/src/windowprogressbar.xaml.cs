/*
 * Code-behind for a progress window that removes its system menu, and with it the caption close
 * button, once its native handle exists. It is then closed only when Close_Comand is called from
 * outside. The model is read from DataContext in the constructor and again in Init_ProgressBar.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;

namespace RM645HC
{
    public partial class WindowProgressBar : Window
    {
        private Model.RM645HCModel cRM645HCModel;
        public MainWindow cMainWindow;
        private DispatcherTimer KansiTimer;

        [DllImport("user32.dll")]       // ownerインターフェイスを使用する方法とSWP_FRAMECHANGED指定が効かない方法有り、この方式を使用する
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 524288;

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            // The handle exists from OnSourceInitialized on, which is why the style is changed
            // here and not in the constructor.
            var hWnd = new WindowInteropHelper(this).Handle;
            int windowStyle = GetWindowLong(hWnd, GWL_STYLE);
            // Clears only the WS_SYSMENU bit (0x80000) and keeps every other style bit; for
            // example, a style of 0x00CF0000 becomes 0x00C70000.
            windowStyle &= ~WS_SYSMENU;
            SetWindowLong(hWnd, GWL_STYLE, windowStyle);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WindowProgressBar()
        {
            InitializeComponent();
            cRM645HCModel = (Model.RM645HCModel)DataContext;            // モデル
        }

        /// <summary>
        /// Windowデータ初期化
        /// </summary>
        public void Init_ProgressBar()
        {
            // Reads DataContext again for hosts that assign it after construction, when the
            // constructor's read gave null.
            cRM645HCModel = (Model.RM645HCModel)DataContext;            // モデル
        }

        /// <summary>
        /// クローズ命令
        /// </summary>
        public void Close_Comand()
        {
            this.Close();
        }
    }
}
