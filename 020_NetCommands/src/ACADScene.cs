namespace NetCommands
{
    public class ACADScene : SolriNia.Interfaces.IScene3D
    {
        
        public double SelectDistance(string PromptText, out SolriNia.Interfaces.Scene3DErrorCode e)
        {
            // Focus moves to the drawing view first so the following prompt takes input there.
            Autodesk.AutoCAD.Internal.Utils.SetFocusToDwgView();
            

            if (PromptText == "") PromptText = "Pick two points:";

            var pr = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetDistance("\n" + PromptText);

            // Only Cancel is checked; any other status reports Success and returns pr.Value.
            if (pr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel)
            {
                e = SolriNia.Interfaces.Scene3DErrorCode.ActionCancelled_UserAction;
                // -1 is a sentinel; callers should check e rather than the distance.
                return -1;
            }

            e = SolriNia.Interfaces.Scene3DErrorCode.Success;
            return pr.Value;

        }


    }
}
