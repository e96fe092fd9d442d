/*
 * Base for bindable models: SetProperty stores the new value, then raises PropertyChanged with the
 * calling property's name.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RM645HC
{
    public abstract class ClsAbs_BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void SetProperty<T>(ref T field, T value,
                         [CallerMemberName] string propertyName = null)
        {
            field = value;
            // The event is raised on every call, whether or not the value changed.
            if (PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }
    }
}
