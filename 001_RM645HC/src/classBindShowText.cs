/*
 * Binding holder like classBindShowSelect: one string exposed as bind_Data_Value that raises
 * PropertyChanged on each set.
 */
using System.Windows.Media;
using System.ComponentModel;

namespace RM645HC
{
    //--------------------------------------------------------------------------------
    /// <summary>
    /// クラス概要   ：
    ///     DataBind用
    /// </summary>
    //--------------------------------------------------------------------------------
    public class classBindShowText : INotifyPropertyChanged
    {
        //--------------------------------------------------------------------------------
        // クラス変数 宣言部
        //--------------------------------------------------------------------------------
        private string strShowData;

        //--------------------------------------------------------------------------------
        // プロパティ 定義部
        //--------------------------------------------------------------------------------
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged_Value(string info)
        {
            // The null-conditional call reads the handler once, so an unsubscribe between the
            // check and the call cannot lead to a call on null.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }

        public string bind_Data_Value
        {
            get { return strShowData; }
            set
            {
                // Raised on every set, even an unchanged value; the name string must match the
                // property name.
                strShowData = value;

                //紐付けされた対象に変更を通知
                NotifyPropertyChanged_Value("bind_Data_Value");
            }
        }

        public void set_DefaultColor(Brush brushBack, Brush brushValue)
        {
        }

        //--------------------------------------------------------------------------------
        // コンストラクタ 処理部
        //--------------------------------------------------------------------------------
        public classBindShowText()
        {
            // Starts empty rather than null, so bound text shows nothing until the first value
            // arrives.
            strShowData = "";
        }
    }

}
