using NetBase.Model.Bar;

namespace SolriNia.VMs.BarDefEditor
{
    public partial class BarDefEditorVM
    {
        //!< View-Model eines Teils; die Anwendung setzt ihr eigenes ein
        protected virtual BRAVATEC.VMs.BaseVM CreateVM(IBarPartDef Model)
        {
            return new BarPartDefVM(Model);
        }
    }
}
