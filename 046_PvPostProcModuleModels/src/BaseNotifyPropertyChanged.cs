/*
 * Base for the model classes that notify listeners when a property changes. SetField assigns a
 * backing field and raises PropertyChanged only when the new value differs under the type's
 * default equality, and returns whether it did.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PvPostProcModule.Models
{
    public class BaseNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Called from a property setter with no argument, the compiler fills propertyName with
        /// that property's name.
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
    }
}
