/*
 * Asks the user to pick a distance in the active AutoCAD drawing and returns it for the scene
 * interface; on cancel it returns -1.0 and sets a cancel code in e.
 */
using Autodesk.AutoCAD.Geometry;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Internal;

using SolriNia.Interfaces;

namespace NetCommands
{
    public class ACADScene : IScene3D
    {
        public double SelectDistance(string PromptText, out Scene3DErrorCode e)
        {
            Utils.SetFocusToDwgView();
            // An empty prompt gets a default text, and a newline is prefixed before it is shown.
            if (PromptText == "")
            {
                PromptText = "Pick two points:";
            }
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            //prompt for user input
            PromptDoubleResult pres = doc.Editor.GetDistance("\n" + PromptText);
            // On cancel, callers should read e rather than relying on the -1.0 value.
            if (pres.Status == PromptStatus.Cancel)
            {
                e = Scene3DErrorCode.CancelError;
                return -1.0;
            }
            e = Scene3DErrorCode.OK;
            return pres.Value;
        }
    }
}
