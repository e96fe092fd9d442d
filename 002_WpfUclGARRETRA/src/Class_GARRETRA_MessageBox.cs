/*
 * Wraps one MessageWindow per instance as a modal message box owned by a given WPF window. The
 * constructor creates the window, copies its version, title, product and description, and passes
 * the text form of the owner's background brush to method_Check_DefaultStyle. Each method_Show
 * overload runs set_BaseInfo for owner, centring and size, applies the background, fills the
 * message and, where given, the title, buttons, icon and preset result. It then shows the window
 * modally and returns its FResult.
 */
using System;
using System.Windows;
using MsgWind = WpfUcl_GARRETRA.MessageWindow;

namespace WpfUcl_GARRETRA
{
    public class Class_GARRETRA_MessageBox
    {
        #region MessageBox

        #region Action

        private Window winOwner;
        private MsgWind msgWindow;

        #endregion

        #region Property

        /// <summary>Version情報</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Version情報")]
        public string property_Version
        {
            get { return (strVersion); }
        }
        /// <summary>タイトル名</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("タイトル名")]
        public string property_Title
        {
            get { return (strTitle); }
        }
        /// <summary>プロダクト名</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("プロダクト名")]
        public string property_Product
        {
            get { return (strProduct); }
        }
        /// <summary>作成者</summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("作成者")]
        public string property_Description
        {
            get { return (strDescription); }
        }
        /// <summary>プロパティの保存場所：Version情報</summary>
        private string strVersion;
        /// <summary>プロパティの保存場所：タイトル名</summary>
        private string strTitle;
        /// <summary>プロパティの保存場所：プロダクト名</summary>
        private string strProduct;
        /// <summary>プロパティの保存場所：作成者</summary>
        private string strDescription;

        #endregion

        #region Constructor

        /// <summary>コンストラクタ</summary>
        /// <param name="tempOwner">オーナーウインドウ</param>
        public Class_GARRETRA_MessageBox(Window tempOwner)
        {
            winOwner = tempOwner;
            msgWindow = new MsgWind(winOwner);
            strVersion = msgWindow.property_Version;
            strTitle = msgWindow.property_Title;
            strProduct = msgWindow.property_Product;
            strDescription = msgWindow.property_Description;

            // Background.ToString gives the brush's text form, e.g. "#FF212121" for the dark brush
            // that Class_GARRETRA sets.
            msgWindow.method_Check_DefaultStyle(winOwner.Background.ToString());
        }

        #endregion

        #region 配色関連

        /// <summary>配色の選択(AppBrush_DataGridRsrc[配色]と連携される配色指定)</summary>
        /// <param name="style">表示する配色指定</param>
        public void method_select_ShowStyle(MsgWind.BACKGROUND_STYLE style)
        {
            // The chosen style is stored on the window; method_set_WindowBackground in each
            // method_Show applies it.
            msgWindow.method_select_BackgroundStyle(style);
        }
        #endregion

        #region method

        /// <summary>MessageBoxの表示</summary>
        /// <param name="strData">messageに表示する文字列</param>
        /// <returns></returns>
        public MessageBoxResult method_Show(string strData)
        {
            // set_BaseInfo runs first so owner, centring and the stored size are in place before
            // ShowDialog.
            set_BaseInfo();
            msgWindow.method_set_WindowBackground();
            // This overload sets only the message text; title, FButton, FImage and FResult keep
            // whatever the window already holds.
            msgWindow.textBlock_Message.Text = strData;
            msgWindow.ShowDialog();
            // Returns FResult as it stands after ShowDialog returns.
            return (msgWindow.FResult);
        }
        /// <summary>MessageBoxの表示</summary>
        /// <param name="strData">messageに表示する文字列</param>
        /// <param name="strCaption">titleに表示する文字列</param>
        /// <returns></returns>
        public MessageBoxResult method_Show(string strData, string strCaption)
        {
            set_BaseInfo();
            msgWindow.method_set_WindowBackground();
            msgWindow.textBlock_Message.Text = strData;
            msgWindow.textBlock_Title.Text = strCaption;
            msgWindow.ShowDialog();
            return (msgWindow.FResult);
        }
        /// <summary>MessageBoxの表示</summary>
        /// <param name="strData">messageに表示する文字列</param>
        /// <param name="strCaption">titleに表示する文字列</param>
        /// <param name="mButton">利用するボタン</param>
        /// <param name="mImage">表示するアイコンの設定</param>
        /// <param name="mResult">初期フォーカスを当てるボタン設定</param>
        /// <returns></returns>
        public MessageBoxResult method_Show(string strData, string strCaption, MessageBoxButton mButton, MessageBoxImage mImage, MessageBoxResult mResult)
        {
            set_BaseInfo();
            msgWindow.method_set_WindowBackground();
            msgWindow.textBlock_Message.Text = strData;
            msgWindow.textBlock_Title.Text = strCaption;
            msgWindow.FButton = mButton;
            msgWindow.FImage = mImage;
            // The preset result goes into FResult before showing, and the same property is read
            // back after the dialog closes.
            msgWindow.FResult = mResult;
            msgWindow.ShowDialog();
            return (msgWindow.FResult);
        }
        /// <summary>MessageBoxの表示</summary>
        /// <param name="strData">messageに表示する文字列</param>
        /// <param name="strCaption">titleに表示する文字列</param>
        /// <param name="mButton">利用するボタン</param>
        /// <param name="mImage">表示するアイコンの設定</param>
        /// <returns></returns>
        public MessageBoxResult method_Show(string strData, string strCaption, MessageBoxButton mButton, MessageBoxImage mImage)
        {
            set_BaseInfo();
            msgWindow.method_set_WindowBackground();
            msgWindow.textBlock_Message.Text = strData;
            msgWindow.textBlock_Title.Text = strCaption;
            msgWindow.FButton = mButton;
            msgWindow.FImage = mImage;
            // This overload passes MessageBoxResult.None in place of a preset result.
            msgWindow.FResult = MessageBoxResult.None;
            msgWindow.ShowDialog();
            return (msgWindow.FResult);
        }

        public void method_SetWindowWidth(double dbLength)
        {
            // Hands the width to the window's own property; set_BaseInfo copies dbWindowWidth and
            // dbWindowHeight into the window size on each show.
            msgWindow.property_WindowWidth = dbLength;
        }

        public void method_SetWindowHeight(double dbLength)
        {
            msgWindow.property_WindowHeight = dbLength;
        }
        #endregion

        /// <summary>初期設定</summary>
        public void set_BaseInfo()
        {
            // CenterOwner needs an owner to centre on, so Owner is set on every call before the
            // startup location.
            msgWindow.Owner = winOwner;
            msgWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            msgWindow.Width = msgWindow.dbWindowWidth;
            msgWindow.Height = msgWindow.dbWindowHeight;
        }
        #endregion
    }
}
