/*
 * Shows messages through one MessageWindow owned by the given window, in the manner of
 * MessageBox.Show. The constructor creates that window, copies its version, title, product and
 * description, and picks its style from the owner's background text. Each method_Show overload
 * calls set_BaseInfo and method_set_WindowBackground, fills in the text and options, shows the
 * window modally, and returns FResult once ShowDialog returns. Sizes set through
 * method_SetWindowWidth and method_SetWindowHeight go to that same window.
 */
using System.ComponentModel;
using System.Windows;

//---------------------------------------------------------------------
// MessageBox制御クラス
//---------------------------------------------------------------------

namespace RM645HC
{
    public class Class_GARRETRA_MessageBox
    {
        /// <summary>
        /// 親ウィンドウ情報
        /// </summary>
        Window winOwner;

        /// <summary>
        /// メッセージBOXウィンドウ
        /// </summary>
        MessageWindow msgWindow;

        #region 各モジュールの設定情報 

        /// <summary>
        /// Version情報（プロパティ）
        /// </summary>
        [Browsable(false), Description("Version情報")]
        public string property_Version
        {
            get { return strVersion; }
        }

        /// <summary>
        /// タイトル名（プロパティ）
        /// </summary>
        [Browsable(false), Description("タイトル名")]
        public string property_Title
        {
            get { return strTitle; }
        }

        /// <summary>
        /// プロダクト名（プロパティ）
        /// </summary>
        [Browsable(false), Description("プロダクト名")]
        public string property_Product
        {
            get { return strProduct; }
        }

        /// <summary>
        /// 作成者（プロパティ）
        /// </summary>
        [Browsable(false), Description("作成者")]
        public string property_Description
        {
            get { return strDescription; }
        }

        /// <summary>
        /// Version情報
        /// </summary>
        string strVersion;

        /// <summary>
        /// Title積
        /// </summary>
        string strTitle;

        /// <summary>
        /// Product情報
        /// </summary>
        string strProduct;

        /// <summary>
        /// Owner作成者
        /// </summary>
        string strDescription;

        #endregion

        /// <summary>
        /// 初期設定
        /// </summary>
        /// <param name="tempOwner"></param>
        public Class_GARRETRA_MessageBox(Window tempOwner)
        {
            //ウインドウ情報の取得
            winOwner = tempOwner;
            //MessageBoxを生成し、情報取得
            msgWindow = new MessageWindow(winOwner);
            // These report the message window's own values, not this wrapper's.
            strVersion = msgWindow.property_Version;
            strTitle = msgWindow.property_Title;
            strProduct = msgWindow.property_Product;
            // The next call passes the owner's Background as text. For a SolidColorBrush that is
            // #AARRGGBB, such as #FF212121 for the dark background set by Class_GARRETRA.
            strDescription = msgWindow.property_Description;
            //OwnerWindowの背景色の種類をチェックし、Styleの設定を自動化する
            msgWindow.method_Check_DefaultStyle(winOwner.Background.ToString());
        }

        /// <summary>
        /// 背景スタイル情報
        /// </summary>
        /// <param name="style">背景の色</param>
        public void method_select_ShowStyle(MessageWindow.BACKGROUND_STYLE style)
        {
            // Applies to the one message window this instance holds, so it affects every later
            // Show call.
            msgWindow.method_select_BackgroundStyle(style);
        }

        #region MessageBox表示

        /// <summary>
        /// Messageの表示
        /// </summary>
        /// <param name="strData">メッセージ内容</param>
        /// <returns></returns>
        public MessageBoxResult method_Show(string strData)
        {
            // This overload sets only the message, so title, buttons, image and result stay as the
            // window or an earlier call left them.
            set_BaseInfo();
            msgWindow.method_set_WindowBackground();
            msgWindow.textBlock_Message.Text = strData;
            msgWindow.ShowDialog();
            return msgWindow.FResult;
        }
        /// <summary>
        /// Messageの表示
        /// </summary>
        /// <param name="strData">メッセージ内容</param>
        /// <param name="strCaption">タイトル</param>
        /// <returns></returns>
        public MessageBoxResult method_Show(string strData, string strCaption)
        {
            set_BaseInfo();
            msgWindow.method_set_WindowBackground();
            msgWindow.textBlock_Message.Text = strData;
            msgWindow.textBlock_Title.Text = strCaption;
            msgWindow.ShowDialog();
            return msgWindow.FResult;
        }

        /// <summary>
        /// Messageの表示
        /// </summary>
        /// <param name="strData">メッセージ内容</param>
        /// <param name="strCaption">タイトル</param>
        /// <param name="mButton">ボタン情報</param>
        /// <param name="mImage">イメージ情報</param>
        /// <param name="mResult">ディフォルトの結果</param>
        /// <returns></returns>
        public MessageBoxResult method_Show(string strData, string strCaption, MessageBoxButton mButton, MessageBoxImage mImage, MessageBoxResult mResult)
        {
            set_BaseInfo();
            msgWindow.method_set_WindowBackground();
            //情報の取得
            msgWindow.textBlock_Message.Text = strData;
            msgWindow.textBlock_Title.Text = strCaption;
            // FResult is preset to the caller's default before the dialog opens and read after it
            // closes, so the returned value is whatever FResult holds then.
            msgWindow.FButton = mButton;
            msgWindow.FImage = mImage;
            msgWindow.FResult = mResult;

            //ウインドウの表示
            msgWindow.ShowDialog();
            return msgWindow.FResult;
        }

        /// <summary>
        /// Messageの表示
        /// </summary>
        /// <param name="strData">メッセージ内容</param>
        /// <param name="strCaption">タイトル</param>
        /// <param name="mButton">ボタン情報</param>
        /// <param name="mImage">イメージ情報</param>
        /// <returns></returns>
        public MessageBoxResult method_Show(string strData, string strCaption, MessageBoxButton mButton, MessageBoxImage mImage)
        {
            set_BaseInfo();
            msgWindow.method_set_WindowBackground();
            //情報の取得
            msgWindow.textBlock_Message.Text = strData;
            msgWindow.textBlock_Title.Text = strCaption;
            msgWindow.FButton = mButton;
            msgWindow.FImage = mImage;
            // This overload presets None instead of a caller-chosen default.
            msgWindow.FResult = MessageBoxResult.None;

            //ウインドウの表示
            msgWindow.ShowDialog();
            return msgWindow.FResult;
        }

        #endregion

        /// <summary>
        /// ウィンドウの基本サイズの変更
        /// </summary>
        /// <param name="dbLength">変更値</param>
        public void method_SetWindowWidth(double dbLength)
        {
            // Changes the one shared message window, so the new size applies to later Show calls
            // on this instance.
            msgWindow.property_WindowWidth = dbLength;
        }
        /// <summary>
        /// ウィンドウの基本サイズの変更
        /// </summary>
        /// <param name="dbLength">変更値</param>
        public void method_SetWindowHeight(double dbLength)
        {
            msgWindow.property_WindowHeight = dbLength;
        }





        /// <summary>
        /// 基本情報の保存と処理
        /// </summary>
        public void set_BaseInfo()
        {
            // Owner together with CenterOwner centres the dialog on the owner window. Width and
            // Height are reset from dbWindowWidth and dbWindowHeight at each show.
            msgWindow.Owner = winOwner;                         //親ウインドウのはっせ
            msgWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;   //親ウインドウの中央に表示する。
            msgWindow.Width = msgWindow.dbWindowWidth;
            msgWindow.Height = msgWindow.dbWindowHeight;
            return;
        }
    }
}
