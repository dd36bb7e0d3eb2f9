/*
 * Builds an editor view model over a BarDef. At construction it wraps each of the model's parts in
 * a view model, and it tracks the selected part by index. PartLabels lists the parts' labels in
 * the same order, so a selected label's position maps to the view model at that position.
 */
using NetBase.Model.Bar;
using System.Collections.Generic;

namespace SolriNia.VMs.BarDefEditor
{
    public partial class BarDefEditorVM :BRAVATEC.VMs.BaseVM
    {
        private BarDef _Model;

        /// <summary>
        /// A value of -1 means no part is selected, and CurrentPartVM then returns null.
        /// </summary>
        private int _CurrentPartIndex = -1;
        public int CurrentPartIndex
        {
            get { return _CurrentPartIndex; }
            set
            {
                if (_CurrentPartIndex != value)
                {
                    _CurrentPartIndex = value;
                    NotifyPropertyChanged("CurrentPartIndex");
                    // CurrentPartVM is derived from the index, so bindings to it must also be told
                    // to refresh.
                    NotifyPropertyChanged("CurrentPartVM");
                }
            }
        }

        public BRAVATEC.VMs.BaseVM CurrentPartVM
        {
            get
            {
                if (_CurrentPartIndex < 0)
                {
                    return null;
                }
                else
                {
                    // Positions follow the order of Model.Parts at construction; for example,
                    // index 2 gives the view model built for the third part.
                    return _PartVMs[_CurrentPartIndex];
                }
            }
        }

        private List<BRAVATEC.VMs.BaseVM> _PartVMs = new List<BRAVATEC.VMs.BaseVM>();

        protected BarDefEditorVM(BarDef Model)
        {
            _Model = Model;
            foreach (IBarPartDef item in Model.Parts)
            {
                _PartVMs.Add(CreateVM(item));
            }
        }

        /// <summary>
        /// Each read builds a new list from the model's current parts.
        /// </summary>
        public List<string> PartLabels
        {
            get
            {
                var partLabels = new List<string>();
                foreach (IBarPartDef item in this._Model.Parts)
                {
                    partLabels.Add(item.Label);
                }
                return partLabels;
            }
        }
    }
}
