/*
 * Supplies the AutoCAD-side bar editor view models. Part view models are created as the local
 * BarPartDefVM, the editor accepts a null model, and it adds a lazily drawn preview and an
 * entity-selection command.
 */
using System.Windows.Input;
using NetBase.Model.Bar;
using SolriNia;
using DalreLor;

namespace RalvoNor.VMs
{
    public class BarPartDefVM : SolriNia.VMs.BarDefEditor.BarPartDefVM
    {
        public BarPartDefVM(IBarPartDef Model) : base(Model)
        {
        }
    }

    public class BarDefEditorVM : SolriNia.VMs.BarDefEditor.BarDefEditorVM
    {
        private readonly Gdx _Gdx = new Gdx();

        /// <summary>
        /// A null model is replaced by a new empty BarDef, so the base class never receives null.
        /// </summary>
        public BarDefEditorVM(BarDef Model) : base(Model == null ? new BarDef() : Model)
        {
        }
        protected override SolriNia.BRAVATEC.VMs.BaseVM CreateVM(IBarPartDef Model)
        {
            return new BarPartDefVM(Model);
        }

        #region private zugreigner MIlcode
        private bool _PreviewIsValid;

        /// <summary>
        /// The preview is drawn on the first read, and the same Gdx is returned on later reads
        /// while _PreviewIsValid stays true.
        /// </summary>
        private Gdx CurrentPreview
        {
            get
            {
                if (!_PreviewIsValid)
                {
                    this.UpdatePreview();
                    _PreviewIsValid = true;
                }

                return _Gdx;
            }
        }
        private void UpdatePreview()
        {
            // Each rebuild clears the canvas before drawing the label text in the fixed colour.
            _Gdx.clear();

            Color col = new Color();
            col.setColor(16711680);
            _Gdx.imageTxt(null, 16, "SBGR-Vorschau", col, null, null);
        }

        #endregion
        #region Commands

        public System.Windows.Input.ICommand _SelectObjectCmd;

        /// <summary>
        /// Created on first access. Its action prompts the user to pick an entity in the drawing,
        /// and it can execute at any time.
        /// </summary>
        public ICommand SelectObjectCmd
        {
            get
            {
                if (_SelectObjectCmd == null) {
                    _SelectObjectCmd = new SolriNia.BRAVATEC.VMs.RelayCommand(o =>
                        {
                            var editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                            var opt = new Autodesk.AutoCAD.EditorInput.PromptEntityOptions("Please select entity:");
                            var promp = editor.GetEntity(opt);

                            return;
                      
                        }, o =>
                        {
                            return true;
                        });

                }
                return _SelectObjectCmd;
            }
        }
        #endregion
    }
}
