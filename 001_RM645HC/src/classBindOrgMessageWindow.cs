/*
 * Holds the text and brushes a message window binds to, raising PropertyChanged with each
 * property's literal name whenever a setter runs. Every setter raises unconditionally, even when
 * the same value is assigned again. As a result, the window's scheme helpers can overwrite all
 * brushes in one pass and the bindings still refresh.
 */
using System;
using System.ComponentModel;

namespace RM645HC
{
    #region バインディング用
    /// <summary>
    /// バインディング用
    /// </summary>
    public class classBindOrgMessageWindow : INotifyPropertyChanged
    {
        #region クラス定義
        /// <summary>
        /// Brush for the whole window; the constructor leaves it null until a scheme helper sets
        /// it.
        /// </summary>
        private System.Windows.Media.Brush brushBackground;
        #endregion

        #region 変更通知処理
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 画面更新要求イベント
        /// </summary>
        /// <param name="info">プロパティ名</param>
        private void NotifyPropertyChanged_Value(String info)
        {
            // Null when nothing is bound, so the event is skipped. The name strings passed in must
            // match the property names exactly, or bound controls will not refresh.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

        #region プロパティ定義
        /// <summary>
        /// 画面全体の色指定
        /// </summary>
        public System.Windows.Media.Brush bind_Color_WindowBackground
        {
            get { return brushBackground; }
            set
            {
                brushBackground = value;
                this.NotifyPropertyChanged_Value("bind_Color_WindowBackground");
            }
        }

        /// <summary>
        /// 表示データ
        /// </summary>
        public string bind_Data_Title
        {
            get { return strShowTitle; }
            set
            {
                strShowTitle = value;
                this.NotifyPropertyChanged_Value("bind_Data_Title");
            }
        }
        private string strShowTitle;

        /// <summary>
        /// 文字色
        /// </summary>
        public System.Windows.Media.Brush bind_Color_Title
        {
            get { return brushColorwTitle; }
            set
            {
                brushColorwTitle = value; this.NotifyPropertyChanged_Value("bind_Color_Title");
            }
        }
        private System.Windows.Media.Brush brushColorwTitle;

        /// <summary>
        /// TextBlockの背景色
        /// </summary>
        public System.Windows.Media.Brush bind_Background_Title
        {
            get { return brushBackgroundTitle; }
            set
            {
                brushBackgroundTitle = value;
                this.NotifyPropertyChanged_Value("bind_Background_Title");
            }
        }
        /// <summary>
        /// Null is a valid value here; the scheme helpers assign it to remove the title background.
        /// </summary>
        private System.Windows.Media.Brush brushBackgroundTitle;

        /// <summary>
        /// 表示データ
        /// </summary>
        public string bind_Data_Message
        {
            get { return strShowMessage; }
            set
            {
                strShowMessage = value;
                this.NotifyPropertyChanged_Value("bind_Data_Message");
            }
        }
        private string strShowMessage;

        /// <summary>
        /// 文字色
        /// </summary>
        public System.Windows.Media.Brush bind_Color_Message
        {
            get { return brushColorwMessage; }
            set
            {
                brushColorwMessage = value;
                this.NotifyPropertyChanged_Value("bind_Color_Message");
            }
        }
        private System.Windows.Media.Brush brushColorwMessage;

        /// <summary>
        /// TextBlockの背景色
        /// </summary>
        public System.Windows.Media.Brush bind_Background_Message
        {
            get { return brushBackgroundMessage; }
            set
            {
                brushBackgroundMessage = value;
                this.NotifyPropertyChanged_Value("bind_Background_Message");
            }
        }
        private System.Windows.Media.Brush brushBackgroundMessage;
        #endregion

        /// <summary>
        /// バインディングクラス
        /// </summary>
        public classBindOrgMessageWindow()
        {
            // Text starts empty and both text brushes start black. The three background brushes
            // stay null until a scheme helper assigns them.
            strShowTitle = "";
            strShowMessage = "";
            brushColorwTitle = System.Windows.Media.Brushes.Black;
            brushColorwMessage = System.Windows.Media.Brushes.Black;
        }
    }

    #endregion
}
