#region

using System;
using SolriNia.Interfaces;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using DalreLor;

#pragma warning disable 1591

#endregion

namespace NetCommands
{
    #pragma warning restore 1591

    #pragma warning restore 1591

    #pragma warning restore 1591

    #pragma warning restore 1591

    #pragma warning restore 1591

    #pragma warning restore 1591

    #pragma warning restore 1591

    #pragma warning restore 1591

    #pragma warning restore 1591

    #pragma warning restore 1591

    #pragma warning restore 1591

    #pragma warning restore 1591

    #pragma warning restore 1591
    /// <summary>
    /// Implements SolriNia IScene3D operations in terms of AutoCAD .NET functions.
    /// </summary>
    public class ACADScene : IScene3D
    {
        /// <summary>
        /// Ask the user to pick two points, and return their distance
        /// </summary>
        /// <param name="PromptText">Text to prompt the user.  If the string is empty, a default is used.</param>
        /// <param name="e">A reference to an error code, if the operation was successful this will be assigned the value Scene3DErrorCode.NoError.  If the user cancelled, e will be Scene3DErrorCode.Cancelled.</param>
        public double SelectDistance(string PromptText, out Scene3DErrorCode e)
        {
            // Only an empty string gets the default prompt; a null prompt is not replaced.
            if (PromptText == "")
            {
                PromptText = "Pick two points:";
            }

            var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // The leading newline starts the prompt on a fresh command-line row rather than after
            // earlier output.
            var prDouPointRes = doc.Editor.GetDistance("\n" + PromptText);
            if (prDouPointRes.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
            {
                e = Scene3DErrorCode.Cancelled;
                // -1 marks the cancelled case, as no picked distance is negative; any status other
                // than Cancel, such as an error, falls through and is reported as NoError.
                return -1;
            }

            e = Scene3DErrorCode.NoError;
            return prDouPointRes.Value;
        }

        /// <summary>
        /// Ask the user to pick two points, and return their distance
        /// </summary>
        /// <param name="DefaultValue">Default value to use when the user specifies no explicit value</param>
        /// <param name="PromptText">Text to prompt the user.  If the string is empty, a default is used.</param>
        /// <param name="HelpID">A unique string identifier of the help topic.</param>
        /// <param name="e">A reference to an error code, if the operation was successful this will be assigned the value Scene3DErrorCode.NoError.  If the user cancelled, e will be Scene3DErrorCode.Cancelled.</param>
        public double SelectDistance(string PromptText, double DefaultValue, string HelpID, out Scene3DErrorCode e)
        {
            if (PromptText == "")
            {
                PromptText = "Pick two points:";
            }

            var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            var po = new PromptDistanceOptions("\n" + PromptText);
            // Pressing Enter without picking accepts this default instead of forcing two points.
            po.DefaultValue = DefaultValue;
            po.UseDefaultValue = true;
            var prDouPointRes = doc.Editor.GetDistance(po);
            if (prDouPointRes.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
            {
                e = Scene3DErrorCode.Cancelled;
                return -1;
            }

            e = Scene3DErrorCode.NoError;
            return prDouPointRes.Value;
        }

        /// <summary>
        /// Select a single entity
        /// </summary>
        /// <param name="PromptText">Text to prompt the user.  If the string is empty, a default is used.</param>
        /// <param name="HelpID">A unique string identifier of the help topic.</param>
        /// <param name="e">A reference to an error code, if the operation was successful this will be assigned the value Scene3DErrorCode.NoError.</param>
        public Ename SelectEntity(string PromptText, string HelpID, out Scene3DErrorCode e)
        {
            Ename Ret = null;
            var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            var Ed = doc.Editor;

            var pso = new PromptSelectionOptions();
            // The "?" keyword is registered only so its display text can be appended to a custom
            // prompt; the default prompt leaves it out.
            pso.Keywords.Add("?");
            pso.SingleOnly = true;
            var helpKeywordList = pso.Keywords.GetDisplayString(true);
            if (PromptText.Length == 0)
            {
                pso.MessageForAdding = "\nSelect Object:"; // This is a default prompt
            }
            else
            {
                pso.MessageForAdding = PromptText + helpKeywordList;
            }

            // Only block references (entity type INSERT) can be picked; other entities are ignored
            // by the editor.
            TypedValue[] filter =
                {
                    new TypedValue(
                        (int) DxfCode.Start,
                        "INSERT")
                };
            var dsfilter = new SelectionFilter(filter);
            var selAll = Ed.GetSelection(pso, dsfilter);

            if (selAll.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK)
            {
                var selSet = selAll.Value;
                var aIds = selSet.GetObjectIds();
                // A window or crossing pick can catch several blocks even with SingleOnly, so only
                // an exact count of one yields an entity; any other count leaves the result null.
                if (aIds.GetLength(0) == 1)
                {
                    Ret = new Ename();
                    // Ename is rebuilt from the raw old-style id pointer, so the value is only
                    // meaningful within the current AutoCAD session.
                    Ret.fromOldId(aIds[0].OldIdPtr.ToInt64());
                }
            }

            // NoError is set even when the selection fails or is cancelled, so callers must test
            // the result for null rather than rely on e.
            e = Scene3DErrorCode.NoError;
            return Ret;
        }
    }
}
