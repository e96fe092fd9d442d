/*
 * Shows a WpfUcl_InputValueWindow as a modal dialog placed next to an owner control and returns
 * the text the user confirmed. The constructor copies the window's version, title, product and
 * description into its own properties. Each method_Show call builds a fresh window and positions
 * it through Class_GARRETRA_Assist_Set_Position, then initialises it with method_Init_Action,
 * shows it modally and closes it. Placement reads screen positions of the control and its window,
 * so the control must sit in a shown window when method_Show runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfUcl_GARRETRA
{
    public class Class_GARRETRA_Assist_InputValueWindow
    {
        #region WpfUcl_InputValueWindow

        #region Action

        private Control ctrlOwner;
        private WpfUcl_InputValueWindow iV_Window;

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
        /// <param name="tempOwner">オーナーコントロール</param>
        public Class_GARRETRA_Assist_InputValueWindow(Control tempOwner)
        {
            ctrlOwner = tempOwner;
            // A window is created only to read its version properties and is then closed. Each
            // Show creates a new one in Class_GARRETRA_Assist_Set_Position.
            iV_Window = new WpfUcl_InputValueWindow(ctrlOwner);
            strVersion = iV_Window.property_Version;
            strTitle = iV_Window.property_Title;
            strProduct = iV_Window.property_Product;
            strDescription = iV_Window.property_Description;
            iV_Window.Close();
        }

        #endregion

        #region method

        /// <summary> 文字指定条件で表示 </summary>
        /// <returns> 入力確定する值 : string型 </returns>
        public string method_Show()
        {
            // A fresh window is needed because a WPF window that has been closed cannot be shown
            // again.
            Class_GARRETRA_Assist_Set_Position();
            iV_Window.method_Init_Action();
            // ShowDialog returns true only when the dialog set DialogResult to true; cancelling or
            // closing it returns an empty string instead.
            if (iV_Window.ShowDialog() == true)
            {
                String ret = iV_Window.property_ValueData;
                iV_Window.Close();
                return ret;
            }
            iV_Window.Close();
            return "";
        }

        /// <summary> byte型の値の入力を求める条件(範囲・数値入力方法条件)で表示 </summary>
        /// <param name="bytInputType">起動時のデフォルト入力画面</param>
        /// <param name="bytIndicate">画面に表示する文に利用する情報</param>
        /// <returns> 入力確定する值 : string型 </returns>
        public string method_Show(byte bytInputType, byte bytIndicate)
        {
            Class_GARRETRA_Assist_Set_Position();
            // Both bytes are passed unchanged to the window's method_Init_Action.
            iV_Window.method_Init_Action(bytInputType, bytIndicate);
            if (iV_Window.ShowDialog() == true)
            {
                string ret = iV_Window.property_ValueData;
                iV_Window.Close();
                return ret;
            }
            iV_Window.Close();
            return "";
        }

        #endregion

        #region Inside Method

        private void Class_GARRETRA_Assist_Set_Position()
        {
            //再生成
            iV_Window = new WpfUcl_InputValueWindow(ctrlOwner);
            // Manual makes WPF use the Top and Left computed below instead of its own start
            // position.
            iV_Window.WindowStartupLocation = WindowStartupLocation.Manual;

            //基準用の物体情報を取得
            double objW = ctrlOwner.ActualWidth;
            // ActualWidth and ActualHeight are 0 until the control has been laid out.
            double objH = ctrlOwner.ActualHeight;
            // All positions are screen coordinates from PointToScreen converted to device-independent
            // units; PointToScreen throws if the control is not connected to a visible window.
            Point objLocation = PresentationSource.FromVisual(ctrlOwner).CompositionTarget.TransformFromDevice.Transform(ctrlOwner.PointToScreen(new Point(0, 0)));

            //対象情報を取得
            Window WinInfo = Window.GetWindow(ctrlOwner);
            // Window.GetWindow returns null when the control is not inside a window, which makes
            // the next lines throw.
            double Width = WinInfo.ActualWidth;
            double Height = WinInfo.ActualHeight;
            Point WinLocation = PresentationSource.FromVisual(WinInfo).CompositionTarget.TransformFromDevice.Transform(WinInfo.PointToScreen(new Point(0, 0)));

            //座標位置を配置
            //縦方向
            if (objLocation.Y - WinLocation.Y + objH + iV_Window.Height <= Height) //正規表示
            {
                // Below the control is preferred when the dialog's bottom stays inside the owner
                // window's height from its top; e.g. window at 100 and 600 high, control at 500
                // and 30 high, dialog 200 high give 400 + 30 + 200 = 630 > 600, so the next test
                // is tried.
                iV_Window.Top = objLocation.Y + objH; // 正規表示
            }
            else if (objLocation.Y - WinLocation.Y >= iV_Window.Height) //配置可能
            {
                // Above the control is used when the space between the window top and the control
                // holds the dialog; in the example 400 >= 200 gives Top = 500 - 200 = 300.
                iV_Window.Top = objLocation.Y - iV_Window.Height; //上方
            }
            else //画面に納まらない
            {
                // Neither side fits, so the dialog's top aligns with the window's top.
                iV_Window.Top = WinLocation.Y; //可能な限りウインドウ内 : 上側
            }
            //横方向
            if (objLocation.X - WinLocation.X + objW + iV_Window.Width <= Width) //正規表示
            {
                // Horizontally the dialog's left edge aligns with the control's left edge when
                // control width plus dialog width fits from the control's offset.
                iV_Window.Left = objLocation.X; //可能な限りウインドウ内
            }
            else if (objLocation.X - WinLocation.X >= iV_Window.Width) //配置可能
            {
                // Otherwise the dialog's right edge aligns with the control's right edge when the
                // space left of the control holds the dialog width.
                iV_Window.Left = objLocation.X + objW - iV_Window.Width; //可能な限りウインドウ内
            }
            else //画面に納まらない
            {
                // Neither side fits, so the dialog's left aligns with the window's left.
                iV_Window.Left = WinLocation.X; //可能な限りウインドウ内 : 左側
            }
        }
        #endregion

        #endregion
    }
}
