/*
 * Holds one string for data binding. Each time bind_Data_Value is set, PropertyChanged is raised
 * with that property's name, so WPF targets bound to it refresh.
 */
using System.Windows;
using System.Windows.Controls;
using LiveCharts;
using LiveCharts.Wpf;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RM645HC
{
    //--------------------------------------------------------------------------------
    /// <summary>
    /// クラス概要   ：
    ///     DataBind用
    /// </summary>
    //--------------------------------------------------------------------------------
    public class classBindShowSelect : INotifyPropertyChanged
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
            // The event stays null until a binding or handler subscribes, so it is raised only
            // when someone listens.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public string bind_Data_Value
        {
            get { return strShowData; }
            set
            {
                // Notifies on every assignment, even an unchanged value. The name passed must
                // match the property name exactly, or bindings ignore the notice.
                strShowData = value;

                //紐付けされた対象に変更を通知
                NotifyPropertyChanged_Value("bind_Data_Value");
            }
        }

        //--------------------------------------------------------------------------------
        // コンストラクタ 処理部
        //--------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------
        ///<summary>
        ///データ取扱いの初期化
        ///</summary>
        //--------------------------------------------------------------------------------
        public classBindShowSelect()
        {
            //続行
            strShowData = "";
        }



    }

}
