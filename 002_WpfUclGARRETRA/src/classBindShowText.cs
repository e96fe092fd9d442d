/*
 * Holds one string for WPF data binding. Each time bind_Data_Value is set, even to the same text,
 * it raises PropertyChanged with that property's name.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace WpfUcl_GARRETRA
{
    public class classBindShowText : INotifyPropertyChanged
    {
        //string型、戻り値なしのイベントハンドラ
        public event PropertyChangedEventHandler PropertyChanged;
        // PropertyChangedイベントを発生させる
        private void NotifyPropertyChanged_Value(string info)
        {
            // With no handler attached, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        private string strShowData;
        public string bind_Data_Value
        {
            get
            {
                return strShowData;
            }
            set
            {
                strShowData = value;
                NotifyPropertyChanged_Value("bind_Data_Value");
            }
        }
        public void set_DefaultColor(Brush brushBack,Brush brushValue)
        {

        }
        public classBindShowText()
        {
            // Starts as an empty string rather than null, so a bound text shows nothing.
            strShowData = "";

        }
    }
}
