/*
 * A movable dialog with an on-screen keypad for entering an integer or a float, shown in decimal
 * or hex, that keeps itself inside its owner control's window. Keypad presses and combo box
 * changes go to a classBindIVWindow instance, which parses, range-checks and formats the value and
 * drives the bound enable flags. The window itself maps buttons to key text, sets the mode bytes
 * and flags, and moves and clamps itself. Call one of the method_Init_Action overloads before
 * showing the dialog: init_BasicAction inside it sets the DataContext and the owner-based size
 * limits. OK sets DialogResult to true, after which property_ValueData gives the value formatted
 * for return.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Media.Animation;




namespace RM645HC
{
    /// <summary>
    /// WpfUcl_InputValueWindow.xaml の相互作用ロジック
    /// </summary>
    ///        当初設計画面
    /// （1）[数値入力][16進入力][小数入力] を追加する。
    /// ①数値入力
    /// 　　①数値入力の制限は素直にintとし、符合あり。
    /// 　　②返信文字 [数値][16進] [変数に見合った返信文字]
    /// 　
    /// ②16進入力
    /// 　　①16進入力の制限は素直にuintとし、符合なしとする。
    /// 　　②返信文字は[数値][16進] [変数に見合った返信文字]
    /// 
    /// ③小数　
    /// 　　①float型とする
    /// 　　②返信文字は[数値][16進] [変数に見合った返信文字]
    /// 
    /// （2）最大値、最小値、初期値を入力可能にしても良い。
    /// 
    /// （3）
    /// このコントロールが独立した場合
    /// 　　表示値は仮表示に出力
    /// 　　返り値は strTempに格納 
    ///  
    /// このコントロールが親モジュールと共に使用する場合
    /// 　　親モジュールと連携して、入力値の最大値・最小値等を
    ///     伝達する。
    /// 　　表示値は親モジュールに返りますが、入力不正値常態の
    ///     場合は終わらせるボタンが押下不可になる。
    /// 
    /// </summary>
    public partial class WpfUcl_InputValueWindow : Window
    {

        /// <summary>
        ///  入力表示の形態選択 
        /// </summary>
        public enum SHOW_INDICATE : int
        {
            /// <summary>
            /// 入力表示_16進を選択
            /// </summary>
            入力表示_16進 = 1,

            /// <summary>
            ///  入力表示_10進　を選択
            /// </summary>
            入力表示_10進 = 0,


        }


        /// <summary>
        ///  入力表記の形態選択
        /// </summary>
        public enum NUMBER_INPUTTYPE : int
        {
            /// <summary>
            /// 表記_小数
            /// </summary>
            表記_小数 = 1,

            /// <summary>
            /// 表記_整数
            /// </summary>
            表記_整数 = 0,


        }


        /// <summary>
        ///  出力表記の形態選択 [整数]
        /// </summary>
        public enum NUMBER_OUTPUTBASE : int
        {
            /// <summary>
            /// 出力形式_16進
            /// </summary>
            出力形式_16進 = 1,

            /// <summary>
            /// 出力形式_10進
            /// </summary>
            出力形式_10進 = 0,


        }



        #region プロパティ

        /// <summary>
        /// 画面で表記されている値
        /// </summary>
        public string property_ShowData
        {
            // Returns the reparsable typed text, such as "1234" or "000000FF", not the grouped
            // display text.
            get { return this.clsBindingData.strData_Temp; }
        }

        /// <summary>
        /// 返信用の値
        /// </summary>
        public string property_ValueData
        {
            // Reading this formats the value on demand through check_ReturnValueData, so it
            // reflects the result at the moment of the read.
            get { return this.clsBindingData.strData_Value; }
        }


        #endregion


        #region　アセンブリ情報などのプロパティ
        /// <summary>
        /// バージョン情報:999.999.999.999
        /// </summary>
        [Browsable(false), Description("Version情報")]
        public string property_Version
        {
            get { return strVersion; }
        }
        /// <summary>
        /// 説明名　　　　数値入力用コントロール_マウス入力用補助Window
        /// </summary>
        [Browsable(false), Description("タイトル名")]
        public string property_Title
        {
            get { return strTitle; }
        }
        /// <summary>
        /// 作成したクラス名
        /// </summary>
        [Browsable(false), Description("プロダクト名")]
        public string property_Product
        {
            get { return strProduct; }
        }
        /// <summary>
        /// 作成者名
        /// </summary>
        [Browsable(false), Description("作成者")]
        public string property_Description
        {
            get { return strDescription; }
        }

        #endregion


        #region ***** 宣言部 *****

        /// <summary>
        ///  親モジュールのコントロール
        /// </summary>
        private System.Windows.Controls.Control ctrlOwner;


        private string strVersion;
        private string strTitle;
        private string strProduct;
        private string strDescription;

        #endregion



        #region ***** 宣言部2 *****

        /// <summary>
        /// Created with the window, so its constructor has already cleared the value to "0" in
        /// integer, decimal-display mode before check_Mode_EnableDisplay runs in the window's
        /// constructor.
        /// </summary>
        private classBindIVWindow clsBindingData = new classBindIVWindow();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tempOwner">親コントロール</param>
        public WpfUcl_InputValueWindow(System.Windows.Controls.Control tempOwner)
        {

            this.InitializeComponent();
            // Kept for the GetWindow lookups in init_BasicAction and Window_PreviewMouseMove,
            // which read that window's size and position.
            this.ctrlOwner = tempOwner;

            /// 備考に記載
            this.strVersion = "1.0.1.0";
            this.strTitle = "数値入力用コントロール_マウス入力用補助Window";
            /// クラス名の取得
            this.strProduct = this.ToString();
            this.strDescription = "SystemDev_T.Sample";

            /// UserControlを使用した場合、XAMLのVisibilityは違う実装。
            //連動性が薄いので、個別に変更する必要がある
            this.check_Mode_EnableDisplay();
        }

        /// <summary>
        /// 中身が整数の入力方法  
        /// </summary>
        public void method_Init_Action()
        {
            // Integer input with decimal display.
            this.init_BasicAction();
            this.option_InputSetting(
                (System.Byte)NUMBER_INPUTTYPE.表記_整数,
                (System.Byte)SHOW_INDICATE.入力表示_10進);
            // With blUse false, check_ReturnValueData ignores the output base and returns
            // strData_Temp as it stands, for example "1234".
            this.clsBindingData.method_Init_CallbackValueType(false, (byte)NUMBER_OUTPUTBASE.出力形式_10進);
        }


        /// <summary>
        ///  中身が整数の入力形態に対し、入力数値の表記形態を決める。
        /// </summary>
        /// <param name="bytInputType">小数を表記に含めるか</param>
        /// <param name="bytIndicate">入力値を16進表記または10進表記か</param>
        public void method_Init_Action(byte bytInputType, byte bytIndicate)
        {
            this.init_BasicAction();
            this.option_InputSetting(bytInputType, bytIndicate);

            // Decimal display picks a decimal output base and any other value picks hex, but blUse
            // is again false, so check_ReturnValueData still returns the typed text, for example
            // "000000FF" in hex display.
            if (bytIndicate == (byte)SHOW_INDICATE.入力表示_10進)
            {
                this.clsBindingData.method_Init_CallbackValueType(false, (byte)NUMBER_OUTPUTBASE.出力形式_10進);
            }
            else
            {
                this.clsBindingData.method_Init_CallbackValueType(false, (byte)NUMBER_OUTPUTBASE.出力形式_16進);
            }
        }

        /// <summary>
        ///  中身が整数の入力形態に対し、入力数値の表記形態を
        ///         決める。
        /// </summary>
        /// <param name="bytInputType">小数を表記に含めるか</param>
        /// <param name="bytIndicate">入力値を16進表記または10進表記か</param>
        /// <param name="bytOutputType">返信文字の基底を16進表記とするか</param>
        public void method_Init_Action(byte bytInputType, byte bytIndicate, byte bytOutputType)
        {
            // This is the only overload that passes blUse true, so property_ValueData is rebuilt
            // from the parsed result: float text for decimal input, eight hex digits when
            // bytOutputType is 1 (255 gives "000000FF"), otherwise plain decimal (-42 gives
            // "-42").
            this.init_BasicAction();
            this.option_InputSetting(bytInputType, bytIndicate);

            /// 値の取り出し形態の指定可
            this.clsBindingData.method_Init_CallbackValueType(true, bytOutputType);
        }

        /// <summary>
        /// 入力値の初期値・最大値・最小値と範囲制限を設定する。
        /// </summary>
        /// <param name="fInit"></param>
        /// <param name="fMax"></param>
        /// <param name="fMin"></param>
        /// <param name="blRangeProtect"></param>
        public void method_AddOption_InputRange(float fInit, float fMax, float fMin, bool blRangeProtect)
        {
            // The current value is not re-checked here; OK keeps its state until a key, clear or
            // mode change triggers the next conversion, which compares against the new bounds
            // inclusively.
            this.clsBindingData.method_Option_MaxMin(fInit, fMax, fMin, blRangeProtect);
        }


        /// <summary>
        /// マウスを押されたとき、ウィンドウをドラッグで移動できるようにする
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            /// ※MouseButtonEventArgs eはイベント名のほか、マウスポインタの位置、ユーザの
            /// 操作などといったマウス状態全般に関するものが含まれている
            base.OnMouseLeftButtonDown(e);

            ///DragMove メソッドは、左ボタンが押されている間
            ///ユーザがウィンドウをドラッグして移動できるようにする
            this.DragMove();
        }


        /// <summary>
        /// OK・キャンセルボタンが押された際の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Control_Click(object sender, RoutedEventArgs e)
        {
            // Only a button named button_OK sets DialogResult, which in WPF closes a window opened
            // with ShowDialog and makes ShowDialog return true; other buttons leave DialogResult
            // untouched here.
            if ((sender as System.Windows.Controls.Button).Name == "button_OK")
            {
                this.DialogResult = true;
            }

        }

        /// <summary>
        /// ウィンドウを親ウィンドウの範囲内に留める。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            /// 自身のサイズを求める
            double actualWidth = this.ActualWidth;
            double actualHeight = this.ActualHeight;

            /// 自身のウィンドウ位置を求める
            System.Windows.Point ptWindow = this.PointToScreen(new Point(0, 0));

            /// 親ウィンドウのサイズを求める
            System.Windows.Window winParent = System.Windows.Window.GetWindow(this.ctrlOwner);
            // The owner's window bounds the movement; its ActualWidth and ActualHeight are in
            // device-independent units.
            double parentWidth = winParent.ActualWidth;
            double parentHeight = winParent.ActualHeight;

            /// 親ウィンドウのウィンドウ位置を求める
            System.Windows.Point ptParentWnd = winParent.PointToScreen(new Point(0, 0));

            /// 画面座標をデバイス非依存単位に変換する
            System.Windows.Media.Matrix mtxFromDevice = PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice;
            // PointToScreen returns device pixels, while Top, Left and the actual sizes are
            // device-independent units, so both corners are converted before comparing; at 150%
            // scaling a screen X of 300 becomes 200.
            ptWindow = mtxFromDevice.Transform(ptWindow);
            ptParentWnd = mtxFromDevice.Transform(ptParentWnd);

            // Example with parent top 100, height 600, window height 200 and a MinimumWindowHeight
            // margin of 30: a window top of 480 reaches 680, past the limit of 670, so Top becomes
            // 100 + 600 - 200 - 30 = 470.
            if (ptWindow.Y < ptParentWnd.Y)
            {
                this.Top = ptParentWnd.Y;
            }
            else if (ptWindow.Y + actualHeight > ptParentWnd.Y + parentHeight - SystemParameters.MinimumWindowHeight)
            {
                /// この場合にオフセット値分下げると、カクカクする。
                this.Top = ptParentWnd.Y + parentHeight - actualHeight - SystemParameters.MinimumWindowHeight;
            }

            // The horizontal check mirrors the vertical one, using HorizontalScrollBarThumbWidth
            // as the right-hand margin; the return comes after the vertical adjustment, so it
            // skips only the right-edge test.
            if (ptWindow.X < ptParentWnd.X)
            {
                this.Left = ptParentWnd.X;
                return;
            }
            else if (ptWindow.X + actualWidth > ptParentWnd.X + parentWidth - SystemParameters.HorizontalScrollBarThumbWidth)
            {
                this.Left = ptParentWnd.X + parentWidth - actualWidth - SystemParameters.HorizontalScrollBarThumbWidth;
            }
        }

        /// <summary>
        /// キーパットのボタンが押されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_keyPat_Click(object sender, RoutedEventArgs e)
        {
            // The handler assumes every sender is a keypad Button, whose Name selects the key.
            Button sendButton = (Button)sender;
            bool blTemp = false;
            string strTemp = "";

            // Character keys set blTemp true and pass the text to append; "00" passes two
            // characters at once.
            switch (sendButton.Name)
            {
                case "button_0":
                    blTemp = true;
                    strTemp = "0";
                    break;
                case "button_1":
                    blTemp = true;
                    strTemp = "1";
                    break;
                case "button_2":
                    blTemp = true;
                    strTemp = "2";
                    break;
                case "button_3":
                    blTemp = true;
                    strTemp = "3";
                    break;
                case "button_4":
                    blTemp = true;
                    strTemp = "4";
                    break;
                case "button_5":
                    blTemp = true;
                    strTemp = "5";
                    break;
                case "button_6":
                    blTemp = true;
                    strTemp = "6";
                    break;
                case "button_7":
                    blTemp = true;
                    strTemp = "7";
                    break;
                case "button_8":
                    blTemp = true;
                    strTemp = "8";
                    break;
                case "button_9":
                    blTemp = true;
                    strTemp = "9";
                    break;
                case "button_Dot":
                    blTemp = true;
                    strTemp = ".";
                    break;
                case "button_00":
                    blTemp = true;
                    strTemp = "00";
                    break;
                case "button_A":
                    blTemp = true;
                    strTemp = "A";
                    break;
                case "button_B":
                    blTemp = true;
                    strTemp = "B";
                    break;
                case "button_C":
                    blTemp = true;
                    strTemp = "C";
                    break;
                case "button_D":
                    blTemp = true;
                    strTemp = "D";
                    break;
                case "button_E":
                    blTemp = true;
                    strTemp = "E";
                    break;
                case "button_F":
                    blTemp = true;
                    strTemp = "F";
                    break;

                // Function keys pass their own button name with blTemp false, which
                // method_Check_RenewTempData dispatches through its second switch.
                case "button_Sign":
                case "button_Back":
                case "button_Clear":
                case "button_Initial":
                case "button_Max":
                case "button_Min":
                    blTemp = false;
                    strTemp = sendButton.Name;
                    break;
                // An unknown name leaves blTemp false and the text empty, which matches no case
                // downstream, so the press has no effect.
                default:
                    break;

            }
            this.clsBindingData.method_Check_RenewTempData(blTemp, strTemp);

        }

        /// <summary>
        /// コンボボックスの選択が変化した際の処理 
        /// </summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">イベント引数</param>
        private void ComboBox_SelectionChanged(object sender,
                                          SelectionChangedEventArgs e)
        {
            // Picks the action from the selected ComboBoxItem's Content text, so these cases must
            // match the item texts exactly.
            switch (((System.Windows.Controls.ComboBoxItem)((System.Windows.Controls.ComboBox)sender).SelectedItem).Content.ToString())
            {
                case "整数":
                    this.clsBindingData.bind_IIMode_InputType = (byte)NUMBER_INPUTTYPE.表記_整数;
                    // Changing between integer and decimal input clears the value back to "0",
                    // because the old text may not parse in the new mode.
                    this.clsBindingData.method_Clear_All();
                    break;
                case "小数":
                    this.clsBindingData.bind_IIMode_InputType = (byte)NUMBER_INPUTTYPE.表記_小数;
                    this.clsBindingData.method_Clear_All();
                    break;
                case "10進":
                    // Changing the base keeps the value: with "255" in integer mode, switching to
                    // 16進 reparses "255" using the decimal style left by the last conversion and
                    // shows "00 00 00 FF"; switching back parses "000000FF" as hex and shows
                    // "255".
                    this.clsBindingData.bind_IIMode_Indicate = (byte)SHOW_INDICATE.入力表示_10進;
                    break;
                case "16進":
                    this.clsBindingData.bind_IIMode_Indicate = (byte)SHOW_INDICATE.入力表示_16進;
                    break;

            }

            // Flags are refreshed before the reconversion so the suffix and enabled keys match the
            // new mode when the display updates.
            this.check_Mode_EnableDisplay();
            this.clsBindingData.method_Check_ValueConvert(this.clsBindingData.strData_Temp);

        }


        /// <summary>
        /// 初期設定
        /// </summary>
        private void init_BasicAction()
        {
            // Points the XAML bindings under the grid at clsBindingData.
            this.grid_InputValueWindow.DataContext = this.clsBindingData;

            // 親ウィンドウのサイズを取得
            System.Windows.Window winParent = System.Windows.Window.GetWindow(this.ctrlOwner);

            //自身の最大サイズをセット
            this.MaxWidth = winParent.ActualWidth - SystemParameters.HorizontalScrollBarThumbWidth;
            // Both limits use the same margins that Window_PreviewMouseMove keeps from the
            // parent's right and bottom edges, so a window at maximum size can still be placed
            // inside.
            this.MaxHeight = winParent.ActualHeight - SystemParameters.MinimumWindowHeight;

            // ウィンドウのサイズをドラッグで変更を可能にする
            this.ResizeMode = ResizeMode.CanResizeWithGrip;
        }


        /// <summary>
        /// 入力表記と表示の形態を設定する。
        /// </summary>
        public void option_InputSetting(byte bytInputType, byte bytIndicate)
        {
            // Public so the input and display modes can be changed after initialization; the value
            // is re-formatted in the new mode.
            this.clsBindingData.bind_IIMode_InputType = bytInputType;
            this.clsBindingData.bind_IIMode_Indicate = bytIndicate;
            this.check_Mode_EnableDisplay();

            // The conversion on the next line also sets this flag, to true for the float path and
            // false for the integer path.
            if (this.clsBindingData.bind_IIMode_InputType == (byte)NUMBER_INPUTTYPE.表記_小数)
            {
                this.clsBindingData.propertyLastConvert_IIMode_InputType = true;
            }
            else
            {
                this.clsBindingData.propertyLastConvert_IIMode_InputType = false;
            }
            // Reparsing the current typed text lets an existing value carry over into the new
            // display form.
            this.clsBindingData.method_Check_ValueConvert(this.clsBindingData.strData_Temp);

        }

        /// <summary>
        /// 変数の伝達
        ///        内容により表示や使用者による入力を切り替える。
        ///        整数と小数の切り替え
        ///        10進と16進の切り替え
        /// </summary>
        private void check_Mode_EnableDisplay()
        {
            // Decimal display sets suffix "" and bind_Enable_Indicate false, while hex display
            // sets suffix "h" and true; blTemp records the hex case for the decimal-input branch.
            bool blTemp = false;

            if (this.clsBindingData.bind_IIMode_Indicate == (byte)SHOW_INDICATE.入力表示_10進)
            {
                this.clsBindingData.bind_Enable_Indicate = false;
                this.clsBindingData.bind_Suffix = "";
            }
            else
            {
                this.clsBindingData.bind_Enable_Indicate = true;
                this.clsBindingData.bind_Suffix = "h";
                blTemp = true;
            }

            // Only decimal input in hex display sets bind_Disable_InputPanel to false; decimal
            // input in decimal display replaces the suffix with "f".
            if (this.clsBindingData.bind_IIMode_InputType == (byte)NUMBER_INPUTTYPE.表記_小数)
            {
                this.clsBindingData.bind_Enable_InputType = true;
                if (blTemp == true)
                {
                    this.clsBindingData.bind_Disable_InputPanel = false;
                }
                else
                {
                    this.clsBindingData.bind_Disable_InputPanel = true;
                    this.clsBindingData.bind_Suffix = "f";
                }
            }
            else
            {
                this.clsBindingData.bind_Enable_InputType = false;
                this.clsBindingData.bind_Disable_InputPanel = true;
            }


            // The dot key is enabled only for decimal input in decimal display, the one
            // combination where both conditions are false.
            if (this.clsBindingData.bind_Enable_Indicate == true ||
                this.clsBindingData.bind_Enable_InputType == false)
            {
                this.clsBindingData.bind_Enable_Dot = false;
            }
            else
            {
                this.clsBindingData.bind_Enable_Dot = true;
            }
        }




    }
}
