/*
 * Drags a block reference as an EntityJig so the user can pick an insertion point. Jig calls
 * Editor.Drag repeatedly while mCurJigFactorNumber steps from 1 to 3. Sampler reads a point only
 * for factor 1, and Update writes the position, rotation or uniform scale into the reference for
 * the current factor. The position is copied out through a ref parameter after every drag.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;

using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace NetCommands
{
    public partial class AthCommands
    {
        // This class is used for jigging blocks with different factors like, mouve, scale, rotate.
        // Use this class by call Jig()
        public class BlockMovingScalingRotating : EntityJig
        {
            /// <summary>
            /// Stays 0 until the first point sample records mFirstPosition, then becomes 1.
            /// </summary>
            int istart = 0;

            public Point3d mPosition; // Current position of jig ( moving base point )
            public Point3d mFirstPosition; // first position
            private double mRotation; // Current Rotation of "" second factor
            private double mScaleFactor = 1.0; // Current Scale of "" third factor
            /// <summary>
            /// Holds the rotation of the reference just after the constructor's UCS transform;
            /// factor 2 adds mRotation to it.
            /// </summary>
            private double mAngleOffset; // offset angle from originals
            private string mCommandText;

            // this number determines which factor is being jigged
            public int mCurJigFactorNumber = 1;

            /// <summary>
            /// The entity must be a BlockReference, since its rotation is read through a cast. It
            /// is first transformed by the current UCS matrix so it lies in the UCS, and
            /// mFirstPosition starts at the UCS origin.
            /// </summary>
            public BlockMovingScalingRotating(Entity ent, string CommandText)
                : base(ent)
            {
                mCommandText = CommandText;
                istart = 0;

                mFirstPosition = new Point3d();
                mFirstPosition = AcadApp.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d.Origin;
                ent.TransformBy(AcadApp.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem);
                mAngleOffset = ((BlockReference)ent).Rotation;
            }

            public void getPoint(ref Point3d posi)
            {
                posi = mPosition;
            }

            protected override bool Update()
            {
                // Factor 1 moves, 2 rotates and 3 scales equally on all three axes. Any other
                // number makes Update return false.
                switch (mCurJigFactorNumber)
                {
                    case 1:
                        ((BlockReference)this.Entity).Position = mPosition;
                        break;

                    case 2:
                        ((BlockReference)this.Entity).Rotation = mAngleOffset + mRotation;
                        break;

                    case 3:
                        ((BlockReference)this.Entity).ScaleFactors = new Scale3d(mScaleFactor, mScaleFactor, mScaleFactor);
                        break;
                    default:
                        return false;
                }
                return true;
            }

            protected override SamplerStatus Sampler(JigPrompts prompts)
            {
                JigPromptPointOptions jigOpts;
                PromptPointResult pntRes;
                SamplerStatus status;

                switch (mCurJigFactorNumber)
                {
                    case 1:
                        jigOpts = new JigPromptPointOptions("\n" + mCommandText);
                        jigOpts.UserInputControls = (UserInputControls.UseBasePointElevation | UserInputControls.GovernedByUCSDetect | UserInputControls.Accept3dCoordinates);
                        pntRes = prompts.AcquirePoint(jigOpts);

                        // Return abort flag if ESC is hit
                        if (pntRes.Status == PromptStatus.Cancel)
                            return SamplerStatus.Cancel;

                        // Only the first sample sets mFirstPosition here; each later changed
                        // sample overwrites it together with mPosition.
                        if (istart == 0)
                        {
                            this.mFirstPosition = pntRes.Value;
                            istart = 1;
                        }

                        // Only update if the Point has changed
                        if (this.mPosition.Equals(pntRes.Value))
                            return SamplerStatus.NoChange;
                        else
                        {
                            // A moved point is stored, and OK makes AutoCAD call Update. An
                            // unchanged point returns NoChange instead.
                            mPosition = pntRes.Value;
                            mFirstPosition = pntRes.Value;
                            return SamplerStatus.OK;
                        }

                    // Factors 2 and 3 take no input and return OK at once, so Update applies the
                    // current rotation and scale.
                    case 2:
                        status = SamplerStatus.OK;
                        break;

                    case 3:
                        status = SamplerStatus.OK;
                        break;
                    default:
                        status = SamplerStatus.OK;
                        break;
                }
                return status;
            }

            public bool Jig(BlockReference ent, ref Point3d ret_point)
            {
                try
                {
                    Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
                    PromptResult pr;
                    do
                    {
                        // Each Drag runs one factor. ret_point is set before the status check, so
                        // a cancelled drag still reports the last sampled position.
                        pr = ed.Drag(this);
                        ret_point = this.mPosition;

                        // Cancel or Error ends the jig with false. Any other status moves on to
                        // the next factor, and the loop stops after factor 3.
                        if (pr.Status == PromptStatus.Cancel || pr.Status == PromptStatus.Error)
                        {
                            return false;
                        }

                        // Set jigging factor condition for smooth running through the needed jig factors.
                        if (++mCurJigFactorNumber > 3)
                            break;
                    } while (true);

                    // Returns true only when the third drag's status was OK.
                    return (pr.Status == PromptStatus.OK);
                }
                catch
                {
                    // Any exception during dragging is reported as false.
                    return false;
                }
            }
        }
    }
}
