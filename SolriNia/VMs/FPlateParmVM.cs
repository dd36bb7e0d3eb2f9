/*
 * Holds three bindable values, two as text and one as a float. Each setter stores a new value and
 * raises PropertyChanged with that property's name so a bound view refreshes. Assigning a value
 * equal to the current one raises nothing.
 */
using System.ComponentModel;


namespace SolriNia.VMs
{
    public class FPlateParmVM : INotifyPropertyChanged
    {
        #region  Property Changed

        public event PropertyChangedEventHandler PropertyChanged;
        internal void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, so this check skips the call instead of
            // throwing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// The text values start as "0.00" while OverTopF starts at 1. No setter keeps the string
        /// and float values in step.
        /// </summary>
        private string _OverTop = "0.00";
        private string _OverBot = "0.00";
        private float _OverTopF = 1;
        public float OverTopF
        {
            get => _OverTopF;

            set
            {
                if (_OverTopF == value) return;
                _OverTopF = value;
                NotifyPropertyChanged("OverTopF");
            }
        }
        public string OverTop
        {
            get => _OverTop;

            set
            {
                if (_OverTop == value) return;
                _OverTop = value;
                NotifyPropertyChanged("OverTop");
            }
        }
        public string OverBot
        {
            get => _OverBot;

            set
            {
                if (_OverBot == value) return;
                _OverBot = value;
                NotifyPropertyChanged("OverBot");
            }
        }



    }
}
