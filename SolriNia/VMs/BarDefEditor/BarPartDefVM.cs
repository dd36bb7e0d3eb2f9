/*
 * Wraps one IBarPartDef so a view can edit its Label and Order. Changes are written directly to
 * the model, and a change notification is raised.
 */
namespace SolriNia.VMs.BarDefEditor
{
    /// <summary>
    /// BarPartDef için  ViewModel
    /// </summary>
    public class BarPartDefVM : BRAVATEC.VMs.BaseVM
    {
        private NetBase.Model.Bar.IBarPartDef _Model;

        /// <summary>
        /// Model için View Model yapıcı Metot
        /// </summary>
        public BarPartDefVM(NetBase.Model.Bar.IBarPartDef Model)
        {
            // The model reference is kept, so edits made here change the model itself.
            _Model = Model;
        }


        public string Label
        {
            get { return _Model.Label; }
            set
            {
                // A notification is raised only when the value actually differs, so repeating the
                // same assignment triggers no refresh.
                if (_Model.Label != value)
                {
                    _Model.Label = value;
                    NotifyPropertyChanged("Label");
                }
            }
        }
        /// <summary>
        /// Order is a string on the model and is passed through unchanged.
        /// </summary>
        public string Order
        {
            get { return _Model.Order; }
            set
            {
                if (_Model.Order != value)
                {
                    _Model.Order = value;
                    NotifyPropertyChanged("Order");
                }
            }
        }
    }
}
