/*
 * Holds a two-column row, a string in Column1 and any object in Column2, and raises
 * PropertyChanged with the column's name whenever a setter stores a different value, so bound
 * views can refresh.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain
{
    public class MultiColumnTextItem : INotifyPropertyChanged
    {
        private object value;
        /// <summary>
        /// Column1 starts as an empty string rather than null.
        /// </summary>
        private string key = string.Empty;

        public event PropertyChangedEventHandler? PropertyChanged;

        public string Column1
        {
            get { return key; }
            set
            {
                // Setting the same text again raises no event, since string != compares content.
                if (key != value)
                {
                    key = value;
                    OnPropertyChanged(nameof(Column1));
                }
            }
        }

        public object Column2
        {
            get { return value; }
            set
            {
                // For object values != compares references, so equal boxed numbers held in
                // separate objects still count as a change and raise the event.
                if (this.value != value)
                {
                    this.value = value;
                    OnPropertyChanged(nameof(Column2));
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
