/*
 * Base for bindable classes: SetProperty stores a value in a backing field and raises
 * PropertyChanged with the calling property's name, which CallerMemberName supplies when none is
 * passed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WpfUcl_GARRETRA
{
    public abstract class ClsAbs_BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // The field is set and the event raised on every call, even when the value is
            // unchanged.
            field = value;
            // Copying the handler to a local keeps a subscriber removed between the null check and
            // the call from causing a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
