/*
 * Shows a modal input-value dialog placed next to a given control and returns the entered text. It
 * also defines a bindable model for that dialog's value text, direct-input flag and colours. The
 * constructor creates one dialog only to copy its version, title, product and description strings,
 * then closes it. Each method_Show call builds a fresh dialog through the positioning helper,
 * initialises it, shows it modally, and returns property_ValueData only when ShowDialog returns
 * true; otherwise it returns an empty string. classBindInputValue raises PropertyChanged with
 * literal property names so that WPF bindings refresh when a setter runs.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace RM645HC
{
    /// <summary>
    /// アシストクラス定義
    /// </summary>
    public class Class_GARRETRA_Assist_InputValueWindow
    {
        #region クラス定義
        /// <summary>
        /// Control the dialog is placed against. It must sit inside a Window, because the
        /// positioning helper passes it to Window.GetWindow and uses that window as the placement
        /// bounds.
        /// </summary>
        private Control ctrlOwner;
        /// <summary>
        /// Replaced by a new instance on every method_Show call, because a WPF window cannot be
        /// shown again once closed. The instance made in the constructor serves only to read the
        /// info strings.
        /// </summary>
        private WpfUcl_InputValueWindow iV_Window;
        #endregion

        #region プロパティ定義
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

        /// <summary>
        /// セットアップ
        /// </summary>
        /// <param name="tempOwner"></param>
        public Class_GARRETRA_Assist_InputValueWindow(Control tempOwner)
        {
            ctrlOwner = tempOwner;

            // A throwaway instance read for its descriptive strings; it is closed right away and
            // never shown.
            iV_Window = new WpfUcl_InputValueWindow(ctrlOwner);
            strVersion = iV_Window.property_Version;
            strTitle = iV_Window.property_Title;
            strProduct = iV_Window.property_Product;
            strDescription = iV_Window.property_Description;

            iV_Window.Close();
        }

        /// <summary>
        /// Show(通常入力)
        /// </summary>
        /// <returns>string</returns>
        public string method_Show()
        {
            // 配置位置用
            Class_GARRETRA_Assist_Set_Position();

            // Init must follow the positioning call, because that call replaces iV_Window, and the
            // new instance is the one initialised and shown.
            iV_Window.method_Init_Action();

            // ShowDialog blocks until the dialog closes and returns bool?. False and null both
            // leave returnData empty, so a cancelled dialog and an empty entry look the same to
            // the caller.
            var result = iV_Window.ShowDialog();
            string returnData = "";
            if (result == true)
            {
                returnData = iV_Window.property_ValueData;
            }

            iV_Window.Close();
            return returnData;
        }

        /// <summary>
        /// Show(通常入力)
        /// </summary>
        /// <returns>string</returns>
        public string method_Show(byte bytInputType, byte bytIndicate)
        {
            // 配置位置用
            Class_GARRETRA_Assist_Set_Position();

            // Same flow as the parameterless overload, with the two byte arguments passed
            // unchanged to method_Init_Action.
            iV_Window.method_Init_Action(bytInputType, bytIndicate);

            var result = iV_Window.ShowDialog();
            string returnData = "";
            if (result == true)
            {
                returnData = iV_Window.property_ValueData;
            }

            iV_Window.Close();
            return returnData;
        }

        /// <summary>
        /// Window配置位置セット
        /// </summary>
        private void Class_GARRETRA_Assist_Set_Position()
        {
            //親Windowがスクリーン座標のどこに配置するか
            iV_Window = new WpfUcl_InputValueWindow(ctrlOwner);
            // Manual start location makes WPF use the Top and Left values computed below instead
            // of choosing its own position.
            iV_Window.WindowStartupLocation = WindowStartupLocation.Manual;

            // 親Windowの座標の左上を取得(アクティブになるWindow(現状：ScreenGARRETRA))
            double tempOwnerActualWidth = ctrlOwner.ActualWidth;
            double tempOwnerActualHeight = ctrlOwner.ActualHeight;
            // PointToScreen throws unless the control is connected to a PresentationSource, so
            // this must run after the owner is shown. Its device pixels are converted to the
            // device-independent units that Top and Left take.
            System.Windows.Media.Matrix tempFromDevice = PresentationSource.FromVisual(ctrlOwner).CompositionTarget.TransformFromDevice;
            Point tempOwnerPosition = tempFromDevice.Transform(ctrlOwner.PointToScreen(new Point(0D, 0D)));

            // The enclosing Window bounds the placement. The tests below use offsets relative to
            // its top-left corner, so the dialog is kept within it where space allows.
            Window tempControl = Window.GetWindow(ctrlOwner);
            double tempWindowActualWidth = tempControl.ActualWidth;
            double tempWindowActualHeight = tempControl.ActualHeight;
            Point tempControlPosition = tempFromDevice.Transform(tempControl.PointToScreen(new Point(0D, 0D)));

            // 高さ
            if (tempOwnerPosition.Y - tempControlPosition.Y + tempOwnerActualHeight + iV_Window.Height <= tempWindowActualHeight)
            {
                // The first choice is directly below the control, if the control's offset from the
                // window top, plus its height, plus the dialog height, fits the window height.
                // Example: window height 600, control offset 300 and height 30, dialog height 200
                // gives 530 <= 600, so Top becomes the control's screen Y plus 30.
                iV_Window.Top = tempOwnerPosition.Y + tempOwnerActualHeight;
            }
            else if (tempOwnerPosition.Y - tempControlPosition.Y >= iV_Window.Height)
            {
                // Used when the offset alone fits the dialog. Example: control offset 450 gives
                // 680 > 600, but 450 >= 200, so the dialog's bottom edge meets the control's top
                // edge.
                iV_Window.Top = tempOwnerPosition.Y - iV_Window.Height;
            }
            else
            {
                // Neither side has room, so the dialog starts at the window's top and may overlap
                // the control.
                iV_Window.Top = tempControlPosition.Y;
            }

            // 横幅
            if (tempOwnerPosition.X - tempControlPosition.X + tempOwnerActualWidth + iV_Window.Width <= tempWindowActualWidth)
            {
                // The test reserves the control's width plus the dialog width, measured from the
                // control's left edge, and the dialog is then aligned to the control's left edge.
                iV_Window.Left = tempOwnerPosition.X;
            }
            else if (tempOwnerPosition.X - tempControlPosition.X >= iV_Window.Width)
            {
                // Used when the space between the window's left edge and the control is at least
                // the dialog width. The dialog's right edge is aligned with the control's right
                // edge.
                iV_Window.Left = tempOwnerPosition.X + tempOwnerActualWidth - iV_Window.Width;
            }
            else
            {
                // Fallback aligns the dialog with the window's left edge.
                iV_Window.Left = tempControlPosition.X;
            }
        }
    }

    #region バインディング用
    /// <summary>
    /// バインディング用(入力値)
    /// </summary>
    public class classBindInputValue : INotifyPropertyChanged
    {
        #region クラス定義
        private string strShowData;
        /// <summary>
        /// Holds the negation of whatever bind_DirectInput was last set to.
        /// </summary>
        private bool bl_DisableDirectInput;
        /// <summary>
        /// Each current colour is kept beside its default so the two can differ; set_DefaultColor
        /// writes both pairs.
        /// </summary>
        private System.Windows.Media.Brush brushColorValue;
        private System.Windows.Media.Brush brushDefaultValue;
        private System.Windows.Media.Brush brushColorBack;
        private System.Windows.Media.Brush brushDefaultBack;
        #endregion

        #region 変更通知処理
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 画面更新要求イベント
        /// </summary>
        /// <param name="info">プロパティ名</param>
        private void NotifyPropertyChanged_Value(String info)
        {
            // Null when nothing is bound, so raising the event is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

        #region プロパティ定義
        /// <summary>
        /// 表示データ
        /// </summary>
        public string bind_Data_Value
        {
            get { return strShowData; }
            set
            {
                strShowData = value;
                this.NotifyPropertyChanged_Value("bind_Data_Value");
            }
        }

        /// <summary>
        /// 直接入力(保持値は直接入力禁止フラグ)
        /// </summary>
        public bool bind_DirectInput
        {
            // The getter returns the stored disable flag, not the value assigned. For example,
            // setting true stores false and then reads back false.
            get { return bl_DisableDirectInput; }
            set
            {
                bl_DisableDirectInput = !value;
                this.NotifyPropertyChanged_Value("bind_DirectInput");
            }
        }

        /// <summary>
        /// 文字色
        /// </summary>
        public System.Windows.Media.Brush color_Value
        {
            get { return brushColorValue; }
            set
            {
                // This is the only setter in the class that suppresses notification when the same
                // brush reference is assigned again; the other setters always raise.
                if (brushColorValue != value)
                {
                    brushColorValue = value;
                    this.NotifyPropertyChanged_Value("color_Value");
                }
            }
        }

        /// <summary>
        /// 文字色(デフォルト)
        /// </summary>
        public System.Windows.Media.Brush color_DefaultValue
        {
            // Has no setter and raises no notification. It changes only through set_DefaultColor,
            // and a binding to it is not told of that change.
            get { return brushDefaultValue; }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public System.Windows.Media.Brush color_Back
        {
            get { return brushColorBack; }
            set
            {
                brushColorBack = value;
                this.NotifyPropertyChanged_Value("color_Back");
            }
        }

        /// <summary>
        /// 背景色(デフォルト)
        /// </summary>
        public System.Windows.Media.Brush color_DefaultBack
        {
            get { return brushDefaultBack; }
        }
        #endregion

        /// <summary>
        /// デフォルト色設定
        /// </summary>
        public void set_DefaultColor(System.Windows.Media.Brush brushBack, System.Windows.Media.Brush brushValue)
        {
            // Resets the current colours to the new defaults, but raises change events only for
            // color_Value and color_Back.
            brushDefaultBack = brushBack;
            brushColorBack = brushDefaultBack;
            brushDefaultValue = brushValue;
            brushColorValue = brushDefaultValue;
            this.NotifyPropertyChanged_Value("color_Value");
            this.NotifyPropertyChanged_Value("color_Back");
        }

        /// <summary>
        /// バインディングクラス
        /// </summary>
        public classBindInputValue()
        {
            // Every brush starts Transparent, so the bound text and background draw nothing until
            // set_DefaultColor or the colour setters run.
            strShowData = "";
            brushDefaultBack = System.Windows.Media.Brushes.Transparent;
            brushColorBack = System.Windows.Media.Brushes.Transparent;
            brushDefaultValue = System.Windows.Media.Brushes.Transparent;
            brushColorValue = System.Windows.Media.Brushes.Transparent;
        }
    }
    #endregion
}
