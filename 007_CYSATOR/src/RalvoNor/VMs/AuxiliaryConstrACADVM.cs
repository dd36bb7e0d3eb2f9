/*
 * Supplies distance input for auxiliary constructions by prompting in the active AutoCAD drawing.
 */
using SolriNia.Basics;
using SolriNia.VMs;
using SolriNia.VMs.Cysator_K3DForm;


using System.ComponentModel;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;


namespace RalvoNor.VMs
{
    public class AuxiliaryConstrACADVM : AuxiliaryConstrVM
    {
        /// <summary>
        /// Focuses the drawing view and prompts for a distance, using the default text when
        /// PromptText is empty. Cancel returns -1; any other status returns res.Value.
        /// </summary>
        public override double GetDistance(string PromptText)
        {
            Utils.SetFocusToDwgView();
            if (PromptText == "")
                PromptText = "Pick two points:";

            PromptDistanceOptions opts = new PromptDistanceOptions("\n" + PromptText);
            opts.DefaultValue = 0.0f;
            Document dwg = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            PromptDoubleResult res = dwg.Editor.GetDistance(opts);
            if (res.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
                return -1;
            return res.Value;
        }

    }

}
