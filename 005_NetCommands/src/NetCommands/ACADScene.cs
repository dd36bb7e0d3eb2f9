/*
 * Implements the scene interface by prompting the user in the active AutoCAD document's editor,
 * either for a distance or for a single block reference. Each method looks up MdiActiveDocument
 * when it is called, sets the out error code and returns a value, and no state is kept between
 * calls.
 */
using System;
using SolriNia.Interfaces;

using DalreLor;

using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;


namespace NetCommands
{
    public class ACADScene : IScene3D
    {
        public double SelectDistance(string PromptText, out SolriNia.Interfaces.Scene3DErrorCode e)
        {
            if (PromptText == "") PromptText = "Pick two points:";

            // Only a Cancel status gives E_FAIL and -1.0; every other status gives E_OK and the
            // result's Value.
            PromptDoubleResult p = Application.DocumentManager.MdiActiveDocument.Editor.GetDistance("\n" + PromptText);
            if (p.Status == PromptStatus.Cancel)
            {
                e = SolriNia.Interfaces.Scene3DErrorCode.E_FAIL;
                return -1.0;
            }
            e = SolriNia.Interfaces.Scene3DErrorCode.E_OK;
            return p.Value;
        }

        public double SelectDistance(string PromptText, double DefaultValue, 
                                     string HelpID, 
                                     out SolriNia.Interfaces.Scene3DErrorCode e)
        {
            // An empty prompt is replaced by the default text, and the leading newline starts the
            // prompt on a fresh command line.
            if (PromptText == "") PromptText = "Pick two points:";

            Document acad_doc = Application.DocumentManager.MdiActiveDocument;
            PromptDistanceOptions p = new PromptDistanceOptions("\n" + PromptText);
            p.DefaultValue = DefaultValue;
            // With UseDefaultValue set, pressing Enter accepts DefaultValue instead of requiring
            // two picks.
            p.UseDefaultValue = true;

            PromptDoubleResult pr = acad_doc.Editor.GetDistance(p);
            if (pr.Status == PromptStatus.Cancel)
            {
                e = SolriNia.Interfaces.Scene3DErrorCode.E_FAIL;
                return -1.0;
            }
            e = SolriNia.Interfaces.Scene3DErrorCode.E_OK;
            return pr.Value;
        }

        public Ename SelectEntity(string PromptText, 
                                  string HelpID, 
                                  out SolriNia.Interfaces.Scene3DErrorCode e)
        {
            Ename result = null;

            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;

            PromptSelectionOptions prselopt = new PromptSelectionOptions();
            prselopt.Keywords.Add("?");
            // SingleOnly ends the selection after the first pick, and the "?" keyword is offered
            // alongside it.
            prselopt.SingleOnly = true;

            // The keyword display string is appended only to a caller-supplied prompt.
            string kws = prselopt.Keywords.GetDisplayString(true);

            // Give some message here if it's just reset, 
            // otherwise tack the Keyword list on at the end:
            if (PromptText.Length == 0)
            {
                prselopt.MessageForAdding = "\nSelect Object:";
            }
            else
            {
                prselopt.MessageForAdding = PromptText + kws;
            }


            // The DxfCode.Start filter on "INSERT" admits only block references.
            SelectionFilter filter = new SelectionFilter(
                     new TypedValue[] { new TypedValue((int)DxfCode.Start, "INSERT") });

            PromptSelectionResult selRes = ed.GetSelection(prselopt, filter);
            if (selRes.Status == PromptStatus.OK)
            {
                ObjectId[] objIds = selRes.Value.GetObjectIds();
                // The result stays null unless exactly one object was selected, and e is still
                // E_OK, so callers must check for null.
                if (objIds.GetLength(0) == 1)
                {
                    result = new Ename();
                    // The Ename is built from the selected object's OldIdPtr, cast to long.
                    result.fromOldId((long)objIds[0].OldIdPtr);
                }
            }

            e = SolriNia.Interfaces.Scene3DErrorCode.E_OK;

            return result;
        }
    }
}
