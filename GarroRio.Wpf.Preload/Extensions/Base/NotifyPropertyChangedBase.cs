/*
 * Base for change-notifying objects. SetProperty stores a new value and raises PropertyChanged
 * only when the type's default equality comparer finds it differs from the old value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace GarroRio.Wpf.Extensions.Base
{
    /// <summary>
    /// Raises PropertyChanged for a property whose value changes.
    /// </summary>
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When called from a setter, CallerMemberName fills propertyName with that property's
        /// name, so the event reports that property.
        /// </summary>
        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
