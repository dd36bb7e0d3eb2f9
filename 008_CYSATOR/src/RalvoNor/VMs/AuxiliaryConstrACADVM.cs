/*
 * Asks the user in the active AutoCAD drawing for a distance and returns it, using -1 when the
 * prompt is cancelled.
 */
using SolriNia.VMs.Cysator_K3DForm;

namespace RalvoNor.VMs
{
    public class AuxiliaryConstrACADVM : AuxiliaryConstrVM
    {
        public override double GetDistance(string PromptText)
        {
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // Moves focus to the drawing so the prompt receives input when called from a palette.
            Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
            if (PromptText == "")
            {
                PromptText = "Pick two points:";
            }
            Autodesk.AutoCAD.EditorInput.PromptDistanceOptions pDistOptions = new Autodesk.AutoCAD.EditorInput.PromptDistanceOptions("\n" + PromptText);
            pDistOptions.DefaultValue = 0;
            Autodesk.AutoCAD.EditorInput.PromptDoubleResult pDistRes = doc.Editor.GetDistance(pDistOptions);
            if (pDistRes.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
            {
                // Only Cancel maps to -1; other statuses return the result's Value.
                return -1;
            }
            return pDistRes.Value;
        }
    }
}
