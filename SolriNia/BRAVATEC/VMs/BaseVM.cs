using System.ComponentModel;

namespace SolriNia.BRAVATEC.VMs
{
    /// <summary>
    /// Basis der View-Models: meldet geaenderte Eigenschaften (PropertyChanged).
    /// </summary>
    public abstract class BaseVM : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        //!< Eingaben gueltig (die abgeleiteten Modelle pruefen ihre Werte)
        public virtual bool IsValid()
        {
            return true;
        }
    }
}
