using System.Windows.Input;
using SolriNia.BRAVATEC.VMs;

namespace SolriNia.VMs.Ath_K3DForm
{
    /// <summary>
    /// Hilfskonstruktion der K3D-Form: Abstand, der in der Zeichnung abgegriffen wird. GetDistance
    /// greift ab (-1: abgebrochen); die Zeichnung kennt erst die abgeleitete Klasse der Anwendung
    /// (AuxiliaryConstrACADVM), hier gibt es nichts abzugreifen.
    /// </summary>
    public class AuxiliaryConstrVM : BaseVM
    {
        public const string NameOfDistance = "Distance";

        private double _Distance;
        private ICommand _CmdGetDistance;

        public double Distance
        {
            get { return _Distance; }
            set
            {
                if (_Distance != value)
                {
                    _Distance = value;
                    NotifyPropertyChanged(NameOfDistance);
                }
            }
        }

        //!< Abstand abgreifen (Parameter: Aufforderung); ein Abbruch laesst den Abstand stehen
        public ICommand CmdGetDistance
        {
            get { return _CmdGetDistance ?? (_CmdGetDistance = new RelayCommand(o => PickDistance(o as string ?? ""))); }
        }

        public void PickDistance(string PromptText)
        {
            double d = GetDistance(PromptText);
            if (d >= 0)
                Distance = d;
        }

        public virtual double GetDistance(string PromptText)
        {
            return -1;
        }
    }
}
