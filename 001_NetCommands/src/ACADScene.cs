/*
 * Asks the user for a distance in the active AutoCAD drawing: it moves focus to the drawing view,
 * prompts through the editor's GetDistance and returns the picked value, reporting a cancel
 * through the out error code.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using Autodesk.AutoCAD.Internal;

using SolriNia;
using SolriNia.Common;
using SolriNia.Interfaces;

namespace NetCommands
{
    public class ACADScene : IScene3D
    {
        public double SelectDistance(string PromptText, out Scene3DErrorCode e)
        {
            Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();

            // Only an empty string gets the default prompt; a null prompt is left as is and
            // concatenates as empty.
            if (PromptText == "")
            {
                PromptText = "Pick two points:";
            }

            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;

            PromptDoubleResult db = doc.Editor.GetDistance("\n" + PromptText);
            // Only Cancel is reported as an error; any other status returns the result's Value
            // with NoError.
            if (db.Status == PromptStatus.Cancel)
            {
                e = Scene3DErrorCode.CancelButtonPressed;
                // Callers should read e here, since -1 is returned only alongside the cancel code.
                return -1;
            }

            e = Scene3DErrorCode.NoError;
            return db.Value;
        }
    }
}
