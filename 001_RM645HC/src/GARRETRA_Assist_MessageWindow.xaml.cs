/*
 * Implements a custom message box window whose title, message, icon, buttons and colour scheme are
 * driven by fields set before it is shown. Colours flow through a classBindOrgMessageWindow
 * instance used as the data context. The owner's background is recorded via
 * method_Check_DefaultStyle and a scheme is picked with method_select_BackgroundStyle.
 * method_set_WindowBackground then dispatches to one helper that writes all five brush properties.
 * On Loaded, the window turns FImage into a shell stock icon through P/Invoke and builds buttons
 * from FButton, focusing one according to the preset FResult. Clicking a button stores its result
 * in FResult and closes the window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.ComponentModel;

namespace RM645HC
{
    /// <summary>
    /// MessageWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MessageWindow : Window
    {
        #region バインディングクラス
        /// <summary>
        /// The window's single binding model. The helpers only replace its properties, never the
        /// instance, so the DataContext assigned in the constructor stays valid.
        /// </summary>
        classBindOrgMessageWindow clsShowData = new classBindOrgMessageWindow();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MessageWindow(Window tempOwner)
        {
            InitializeComponent();

            this.winOwner = tempOwner;

            // 最小サイズ設定
            this.dbWindowWidth = this.MinWidth;
            // MinWidth and MinHeight are read after InitializeComponent has applied the XAML, so
            // the stored size starts at the declared minimum.
            this.dbWindowHeight = this.MinHeight;

            // Keeps the message box above all non-topmost windows, including the owner.
            this.Topmost = true;

            strVersion = "1.1.2.0";
            strTitle = "オリジナルMessageBox";
            strProduct = this.ToString();
            strDescription = "SystemDev_T.Sample";

            // Bind
            window_MessageWindow.DataContext = clsShowData;
        }

        #region クラス定義
        // 親画面
        private Window winOwner;

        // メッセージボタン
        internal MessageBoxButton FButton = MessageBoxButton.OK;

        // 選択状態
        internal MessageBoxResult FResult = MessageBoxResult.None;

        // Windowサイズ
        internal double dbWindowWidth;
        internal double dbWindowHeight;

        /// <summary>
        /// 背景色用（WindowBackGround.xaml使用のため）
        /// </summary>
        public enum DEFAULT_BACKGROUND_STYLE
        {
            /// <summary>
            /// -1 matches the initial value of iOwnerBackgroundColor, so an owner that was never
            /// checked gets the default scheme; ExpressionDarkR is 0.
            /// </summary>
            デフォルト = -1,
            ExpressionDarkR,
        }
        /// <summary>
        /// Stored as int rather than the enum. It is written only by method_Check_DefaultStyle and
        /// read only by method_set_DefaultWindowBackground.
        /// </summary>
        private int iOwnerBackgroundColor = -1;

        /// <summary>
        /// 表示する画像の種類
        /// </summary>
        public enum BACKGROUND_STYLE
        {
            /// <summary>
            /// The members after デフォルト count up from 0 as pairs of plain and 強調 variants;
            /// method_set_WindowBackground switches on these integer values.
            /// </summary>
            デフォルト = -1,
            警告,
            警告_強調,
            禁止,
            禁止_強調,
            指示,
            指示_強調,
            安全,
            安全_強調,
        }
        /// <summary>
        /// Starts at -1, so unless method_select_BackgroundStyle is called, the default scheme is
        /// used.
        /// </summary>
        private int iBackgroundStyle = -1;
        #endregion

        #region プロパティ定義
        /// <summary>
        /// Plain backing-field accessors; the constructor seeds them from MinWidth and MinHeight.
        /// </summary>
        public double property_WindowWidth
        {
            get
            {
                return dbWindowWidth;
            }

            set
            {
                dbWindowWidth = value;
            }
        }

        public double property_WindowHeight
        {
            get
            {
                return dbWindowHeight;
            }

            set
            {
                dbWindowHeight = value;
            }
        }

        /// <summary>
        /// Version情報
        /// </summary>
        [Browsable(false)]
        [Description("Version情報")]
        public string property_Version
        {
            get
            {
                return strVersion;
            }
        }
        private string strVersion;

        /// <summary>
        /// タイトル名
        /// </summary>
        [Browsable(false)]
        [Description("タイトル名")]
        public string property_Title
        {
            get
            {
                return strTitle;
            }
        }
        private string strTitle;

        /// <summary>
        /// プロダクト名
        /// </summary>
        [Browsable(false)]
        [Description("プロダクト名")]
        public string property_Product
        {
            get
            {
                return strProduct;
            }
        }
        private string strProduct;

        /// <summary>
        /// 作成者
        /// </summary>
        [Browsable(false)]
        [Description("作成者")]
        public string property_Description
        {
            get
            {
                return strDescription;
            }
        }
        private string strDescription;
        #endregion

        #region バインディング用
        /// <summary>
        /// メッセージ
        /// </summary>
        internal string FMessage = string.Empty;

        /// <summary>
        /// タイトル
        /// </summary>
        internal string FCaption = string.Empty;

        /// <summary>
        /// メッセージの種類
        /// </summary>
        internal MessageBoxImage FImage = MessageBoxImage.Asterisk;

        /// <summary>
        /// デフォルトのWindowBackGround対応表
        /// </summary>
        public void method_Check_DefaultStyle(string str)
        {
            // Exact, case-sensitive string match; any other text, including null, selects デフォルト.
            // This must run before method_set_WindowBackground for the owner colour to take
            // effect.
            if (str == "#FF333333") // WindowBackground.DefaultColor.ExpressionDarkR
            {
                iOwnerBackgroundColor = (int)DEFAULT_BACKGROUND_STYLE.ExpressionDarkR;
            }
            else
            {
                iOwnerBackgroundColor = (int)DEFAULT_BACKGROUND_STYLE.デフォルト;
            }
            return;
        }

        /// <summary>
        /// WindowBackGround対応表
        /// </summary>
        public void method_select_BackgroundStyle(BACKGROUND_STYLE style)
        {
            // Casts the enum to int without a range check, so an undefined value reaches the
            // default branch of method_set_WindowBackground.
            iBackgroundStyle = (int)style;
        }

        /// <summary>
        /// 背景色変更
        /// </summary>
        public void method_set_WindowBackground()
        {
            // Each case calls one helper and returns. Every helper writes all five brush
            // properties, so switching schemes leaves no colour behind from the previous one.
            switch (iBackgroundStyle)
            {
                case (int)BACKGROUND_STYLE.警告:
                    {
                        method_set_WindowBackground_Warning();
                        return;
                    }
                case (int)BACKGROUND_STYLE.警告_強調:
                    {
                        method_set_WindowBackground_WarningEmphasis();
                        return;
                    }
                case (int)BACKGROUND_STYLE.禁止:
                    {
                        method_set_WindowBackground_Prohibition();
                        return;
                    }
                case (int)BACKGROUND_STYLE.禁止_強調:
                    {
                        method_set_WindowBackground_ProhibitionEmphasis();
                        return;
                    }
                case (int)BACKGROUND_STYLE.指示:
                    {
                        method_set_WindowBackground_Instruction();
                        return;
                    }
                case (int)BACKGROUND_STYLE.指示_強調:
                    {
                        method_set_WindowBackground_InstructionEmphasis();
                        return;
                    }
                case (int)BACKGROUND_STYLE.安全:
                    {
                        method_set_WindowBackground_Safety();
                        return;
                    }
                case (int)BACKGROUND_STYLE.安全_強調:
                    {
                        method_set_WindowBackground_SafetyEmphasis();
                        return;
                    }
                default:
                    {
                        // Reached for -1 and for any value outside the enum.
                        method_set_DefaultWindowBackground();
                        return;
                    }
            }
        }

        /// <summary>
        /// デフォルト色設定
        /// </summary>
        public void method_set_DefaultWindowBackground()
        {
            // デフォルト出力
            System.Windows.Media.LinearGradientBrush tempWindobackGround;
            System.Windows.Media.Brush tempColorTitle;
            System.Windows.Media.Brush tempColorMessage;

            // The dark owner scheme gets white text on the dark gradient; every other owner gets
            // black text on the default gradient.
            if (iOwnerBackgroundColor == (int)DEFAULT_BACKGROUND_STYLE.ExpressionDarkR)
            {
                // A key missing from this window's resources yields null, while an entry of
                // another brush type throws InvalidCastException at this cast.
                tempWindobackGround = (System.Windows.Media.LinearGradientBrush)this.Resources["linearGradientBrush_ExpressionDarkR"];
                tempColorTitle = System.Windows.Media.Brushes.White;
                tempColorMessage = System.Windows.Media.Brushes.White;
            }
            else
            {
                tempWindobackGround = (System.Windows.Media.LinearGradientBrush)this.Resources["linearGradientBrush_Default"];
                tempColorTitle = System.Windows.Media.Brushes.Black;
                tempColorMessage = System.Windows.Media.Brushes.Black;
            }

            clsShowData.bind_Color_WindowBackground = tempWindobackGround;
            // Null title and message backgrounds clear any background left by an earlier scheme.
            clsShowData.bind_Background_Title = null;
            clsShowData.bind_Background_Message = null;
            clsShowData.bind_Color_Title = tempColorTitle;
            clsShowData.bind_Color_Message = tempColorMessage;
        }

        /// <summary>
        /// 背景色(禁止)
        /// </summary>
        public void method_set_WindowBackground_Prohibition()
        {
            // 禁止
            System.Windows.Media.SolidColorBrush orangeBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 231, 0, 18));

            // The plain 禁止, 指示 and 安全 schemes share one layout. A solid brush covers the whole
            // window, the title has no background and white text, and the message shows black text
            // on the default gradient.
            clsShowData.bind_Color_WindowBackground = orangeBrush;
            clsShowData.bind_Background_Title = null;

            // Looked up on every call; a missing key leaves the message background null.
            System.Windows.Media.LinearGradientBrush tempWindobackGroundmessage = (System.Windows.Media.LinearGradientBrush)this.Resources["linearGradientBrush_Default"];
            clsShowData.bind_Background_Message = tempWindobackGroundmessage;

            clsShowData.bind_Color_Title = System.Windows.Media.Brushes.White;
            clsShowData.bind_Color_Message = System.Windows.Media.Brushes.Black;
        }

        /// <summary>
        /// 背景色(禁止 + 強調)
        /// </summary>
        public void method_set_WindowBackground_ProhibitionEmphasis()
        {
            // 禁止
            System.Windows.Media.DrawingBrush tempDrawingBrush = (System.Windows.Media.DrawingBrush)this.Resources["drawingBrush_Prohibition"];
            // The 禁止, 指示 and 安全 強調 variants use a DrawingBrush resource for the window. They move
            // the solid colour onto the title background and put the message on white.
            clsShowData.bind_Color_WindowBackground = tempDrawingBrush;

            // Built from the same ARGB values as the plain 禁止 window brush, so the two schemes
            // share one colour.
            System.Windows.Media.SolidColorBrush tempBackgroundTitle = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 231, 0, 18));
            clsShowData.bind_Background_Title = tempBackgroundTitle;
            clsShowData.bind_Background_Message = System.Windows.Media.Brushes.White;

            clsShowData.bind_Color_Title = System.Windows.Media.Brushes.White;
            clsShowData.bind_Color_Message = System.Windows.Media.Brushes.Black;
        }

        /// <summary>
        /// 背景色(指示)
        /// </summary>
        public void method_set_WindowBackground_Instruction()
        {
            // 指示
            System.Windows.Media.SolidColorBrush skyblueBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 91, 172));

            clsShowData.bind_Color_WindowBackground = skyblueBrush;
            clsShowData.bind_Background_Title = null;

            System.Windows.Media.LinearGradientBrush tempWindobackGroundmessage = (System.Windows.Media.LinearGradientBrush)this.Resources["linearGradientBrush_Default"];
            clsShowData.bind_Background_Message = tempWindobackGroundmessage;

            clsShowData.bind_Color_Title = System.Windows.Media.Brushes.White;
            clsShowData.bind_Color_Message = System.Windows.Media.Brushes.Black;
        }

        /// <summary>
        /// 背景色(指示 + 強調)
        /// </summary>
        public void method_set_WindowBackground_InstructionEmphasis()
        {
            // 指示
            System.Windows.Media.DrawingBrush tempDrawingBrush = (System.Windows.Media.DrawingBrush)this.Resources["drawingBrush_Instruction"];
            clsShowData.bind_Color_WindowBackground = tempDrawingBrush;

            System.Windows.Media.SolidColorBrush tempBackgroundTitle = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 91, 172));
            clsShowData.bind_Background_Title = tempBackgroundTitle;
            clsShowData.bind_Background_Message = System.Windows.Media.Brushes.White;

            clsShowData.bind_Color_Title = System.Windows.Media.Brushes.White;
            clsShowData.bind_Color_Message = System.Windows.Media.Brushes.Black;
        }

        /// <summary>
        /// 背景色(安全)
        /// </summary>
        public void method_set_WindowBackground_Safety()
        {
            // Uses the predefined Green brush, where the other plain schemes build their brush
            // from ARGB values.
            clsShowData.bind_Color_WindowBackground = System.Windows.Media.Brushes.Green;
            clsShowData.bind_Background_Title = null;
            System.Windows.Media.LinearGradientBrush tempWindobackGroundmessage = (System.Windows.Media.LinearGradientBrush)this.Resources["linearGradientBrush_Default"];
            clsShowData.bind_Background_Message = tempWindobackGroundmessage;

            clsShowData.bind_Color_Title = System.Windows.Media.Brushes.White;
            clsShowData.bind_Color_Message = System.Windows.Media.Brushes.Black;
        }

        /// <summary>
        /// 背景色(安全 + 強調)
        /// </summary>
        public void method_set_WindowBackground_SafetyEmphasis()
        {
            System.Windows.Media.DrawingBrush tempDrawingBrush = (System.Windows.Media.DrawingBrush)this.Resources["drawingBrush_Safety"];
            clsShowData.bind_Color_WindowBackground = tempDrawingBrush;
            clsShowData.bind_Background_Title = System.Windows.Media.Brushes.Green;
            clsShowData.bind_Background_Message = System.Windows.Media.Brushes.White;

            clsShowData.bind_Color_Title = System.Windows.Media.Brushes.White;
            clsShowData.bind_Color_Message = System.Windows.Media.Brushes.Black;
        }

        /// <summary>
        /// 背景色(警告)
        /// </summary>
        public void method_set_WindowBackground_Warning()
        {
            // 警告
            System.Windows.Media.LinearGradientBrush tempWindobackGround = (System.Windows.Media.LinearGradientBrush)this.Resources["linearGradientBrush_ExpressionDarkR"];

            // The warning scheme inverts the others: white message text on a black message
            // background, and black title text over a Gold window.
            clsShowData.bind_Color_WindowBackground = System.Windows.Media.Brushes.Gold;
            clsShowData.bind_Background_Title = null;
            clsShowData.bind_Background_Message = System.Windows.Media.Brushes.Black;

            clsShowData.bind_Color_Title = System.Windows.Media.Brushes.Black;
            clsShowData.bind_Color_Message = System.Windows.Media.Brushes.White;
        }

        /// <summary>
        /// 背景色(警告 + 強調)
        /// </summary>
        public void method_set_WindowBackground_WarningEmphasis()
        {
            System.Windows.Media.DrawingBrush tempDrawingBrush = (System.Windows.Media.DrawingBrush)this.Resources["drawingBrush_Warning"];
            clsShowData.bind_Color_WindowBackground = tempDrawingBrush;
            // Both text areas sit on black, with red title text, unlike the white message
            // background of the other 強調 variants.
            clsShowData.bind_Background_Title = System.Windows.Media.Brushes.Black;
            clsShowData.bind_Background_Message = System.Windows.Media.Brushes.Black;

            clsShowData.bind_Color_Title = System.Windows.Media.Brushes.Red;
            clsShowData.bind_Color_Message = System.Windows.Media.Brushes.White;
        }

        /// <summary>
        /// Window_Loaded
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Both methods read FImage, FButton and FResult, so those fields must be set before
            // the window is shown, since Loaded runs when it is first displayed.
            SetupButtonImage();
            SetupButton();
        }
        #endregion

        #region ボタン初期化
        /// <summary>
        /// 表示する画像の種類
        /// </summary>
        private enum StockIconId
        {
            /// <summary>
            /// Shell stock icon identifiers, passed unchanged to SHGetStockIconInfo.
            /// </summary>
            SIID_HELP = 23,
            SIID_WARNING = 78,
            SIID_INFO = 79,
            SIID_ERROR = 80
        }

        /// <summary>
        /// Releases the icon handle that SHGetStockIconInfo allocates when the Handle flag is set.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Fills the struct passed by reference; success is judged only by whether hIcon comes back
        /// non-zero.
        /// </summary>
        [DllImport("Shell32.dll")]
        private static extern IntPtr SHGetStockIconInfo(StockIconId siid, StockIconFlags uFlags, ref StockIconInfo psii);

        [Flags]
        private enum StockIconFlags
        {
            /// <summary>
            /// These mirror the shell's SHGSI flag values. Large is zero, so OR-ing it in changes
            /// nothing, and the large size applies whenever Small and ShellSize are absent.
            /// </summary>
            Large = 0x000000000,        // Get large icon
            Small = 0x000000001,        // Get small icon
            ShellSize = 0x000000004,    // Get shell size icon
            Handle = 0x000000100,       // Get handle
            SystemIndex = 0x000004000,  // Return the system image index
            LinkOverlay = 0x000008000,  // Put a link overlay on the icon
            Selected = 0x000010000      // Show icon in the selected state
        }

        /// <summary>
        /// 画像アイコン
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct StockIconInfo
        {
            /// <summary>
            /// Must hold the struct size before the call; GetStockIconById sets it from
            /// Marshal.SizeOf.
            /// </summary>
            public uint cbSize;
            public IntPtr hIcon;
            public int iSysImageIndex;
            public int iIcon;

            /// <summary>
            /// Fixed 260-character inline buffer matching the native path field, marshalled as
            /// UTF-16 because of CharSet.Unicode.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szPath;
        }

        /// <summary>
        /// Window領域内クリック検知
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // DragMove lets the window be dragged by a left press anywhere the event reaches this
            // override. It runs while the button is still down, which DragMove requires.
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }

        /// <summary>
        /// 画像のセット
        /// </summary>
        private void SetupButtonImage()
        {
            // SIID_INFO is the fallback, so Asterisk (Information) and any value not listed below
            // show the information icon.
            StockIconId imageType = StockIconId.SIID_INFO;
            bool isExcute = true;

            // MessageBoxImage aliases share values, so Error and Stop match Hand, and Warning
            // matches Exclamation.
            switch (FImage)
            {
                case MessageBoxImage.Hand:
                    {
                        imageType = StockIconId.SIID_ERROR;
                        break;
                    }
                case MessageBoxImage.Question:
                    {
                        imageType = StockIconId.SIID_HELP;
                        break;
                    }
                case MessageBoxImage.Exclamation:
                    {
                        imageType = StockIconId.SIID_WARNING;
                        break;
                    }
                // None collapses the image instead of loading an icon.
                case MessageBoxImage.None:
                    {
                        isExcute = false;
                        break;
                    }
            }

            if (isExcute)
            {
                // If the shell returns no handle, Source becomes null and the image area stays
                // empty but still takes up layout space.
                PART_Image.Source = GetStockIconById(imageType, StockIconFlags.Large);
            }
            else
            {
                PART_Image.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// ボタンのセット
        /// </summary>
        private void SetupButton()
        {
            // Buttons are added in call order, and a MessageBoxButton value outside these four
            // adds no button.
            if (FButton == MessageBoxButton.OK)
            {
                CreateButton("btnOK", "O K");
            }
            else if (FButton == MessageBoxButton.OKCancel)
            {
                CreateButton("btnOK", "O K");
                CreateButton("btnCancel", "キャンセル");
            }
            else if (FButton == MessageBoxButton.YesNo)
            {
                CreateButton("btnYes", "はい");
                CreateButton("btnNo", "いいえ");
            }
            else if (FButton == MessageBoxButton.YesNoCancel)
            {
                CreateButton("btnYes", "はい");
                CreateButton("btnNo", "いいえ");
                CreateButton("btnCancel", "キャンセル");
            }
        }

        /// <summary>
        /// ボタンクリック検知
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            // Only buttons made by CreateButton carry this handler, so the cast sees a Button. An
            // unlisted name leaves FResult unchanged before the window closes.
            Button tempButton = sender as Button;
            if (tempButton.Name == "btnOK")
            {
                FResult = MessageBoxResult.OK;
            }
            else if (tempButton.Name == "btnCancel")
            {
                FResult = MessageBoxResult.Cancel;
            }
            else if (tempButton.Name == "btnYes")
            {
                FResult = MessageBoxResult.Yes;
            }
            else if (tempButton.Name == "btnNo")
            {
                FResult = MessageBoxResult.No;
            }

            // Closing ends ShowDialog if the window was shown that way, and FResult keeps the
            // choice made.
            this.Close();
        }

        /// <summary>
        /// ボタン生成
        /// </summary>
        private void CreateButton(string name, string caption)
        {
            // The fixed 100 by 26 size and margin give every button the same footprint regardless
            // of its caption.
            Button button = new Button();
            button.Name = name;
            button.Width = 100;
            button.Height = 26;
            button.Content = caption;
            button.Margin = new Thickness(2, 10, 2, 0);
            button.Click += new RoutedEventHandler(button_Click);
            this.PART_StackPanel.Children.Add(button);

            // The FResult value set before showing chooses which button gets focus: None focuses
            // OK or Yes, and any other value focuses the matching button. Example: YesNoCancel
            // with FResult Cancel focuses btnCancel, while with None it focuses btnYes.
            if (FResult == MessageBoxResult.None)
            {
                if (name == "btnOK" || name == "btnYes")
                {
                    Keyboard.Focus(button);
                }
            }
            else if (FResult == MessageBoxResult.OK)
            {
                if (name == "btnOK")
                {
                    Keyboard.Focus(button);
                }
            }
            else if (FResult == MessageBoxResult.Cancel)
            {
                if (name == "btnCancel")
                {
                    Keyboard.Focus(button);
                }
            }
            else if (FResult == MessageBoxResult.Yes)
            {
                if (name == "btnYes")
                {
                    Keyboard.Focus(button);
                }
            }
            else if (FResult == MessageBoxResult.No)
            {
                if (name == "btnNo")
                {
                    Keyboard.Focus(button);
                }
            }
        }

        /// <summary>
        /// 画像セット
        /// </summary>
        private BitmapSource GetStockIconById(StockIconId id, StockIconFlags flag)
        {
            BitmapSource iconsource = null;
            // Handle is always added so that the call returns an hIcon to convert; the flag
            // argument only picks the size or state.
            StockIconFlags uFlags = StockIconFlags.Handle | flag;

            StockIconInfo info = new StockIconInfo();
            // SHGetStockIconInfo requires cbSize to match the struct size, or it does not fill the
            // struct.
            info.cbSize = (uint)Marshal.SizeOf(typeof(StockIconInfo));

            SHGetStockIconInfo(id, uFlags, ref info);

            if (info.hIcon != IntPtr.Zero)
            {
                // Int32Rect.Empty converts the whole icon, and null applies no size options.
                iconsource = Imaging.CreateBitmapSourceFromHIcon(info.hIcon, Int32Rect.Empty, null);

                // The native handle is destroyed after conversion, so each call releases what the
                // shell allocated. A zero handle skips both steps and returns null.
                DestroyIcon(info.hIcon);
            }
            return iconsource;
        }

        #endregion
    }
}
