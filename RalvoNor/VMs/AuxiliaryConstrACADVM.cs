namespace RalvoNor.VMs
{
    public class AuxiliaryConstrACADVM : SolriNia.VMs.Ath_K3DForm .AuxiliaryConstrVM
    {
        #region Overriden BaseVM methods
        /// <summary>
        /// Asks user to specify distance by picking two points.
        /// </summary>
        /// <param name="PromptText">Text to be shown to the user. If it is empty, a default text is used.</param>
        public override double GetDistance(string PromptText)
        {
            // The drawing view must have focus for the prompt to take picked points while a dialog
            // or palette is active.
            Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
            if (PromptText == "") PromptText = "Pick two points:";

            Autodesk.AutoCAD.EditorInput.PromptDistanceOptions _PromptDistanceOptions
                = new Autodesk.AutoCAD.EditorInput.PromptDistanceOptions("\n" + PromptText);
            _PromptDistanceOptions.DefaultValue = 0;

            Autodesk.AutoCAD.EditorInput.PromptDoubleResult _PromptDoubleResult = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance(_PromptDistanceOptions);
            // Cancel maps to -1; any other non-OK status still returns Value, which the default of
            // 0 makes 0 when nothing was entered.
            if (_PromptDoubleResult.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel) return -1;
            return _PromptDoubleResult.Value;
        }
        #endregion
    }
}
