/*
 * Runs the static-loadcase dialog and, when the dialog asks for creation, builds the configured
 * object through DalreLor. If that object is an AthInsert, it is exploded into a new anonymous
 * block, and the user drags that block to an insertion point. Run switches the editor UCS to world
 * for the whole creation step and restores it in a finally block. AddBlock opens its own
 * transaction on the block named by Run and drives BlockMovingScalingRotating, an EntityJig that
 * prompts only for a position. The picked point is then used to move the original insert, and
 * _Active reports whether Run is in progress.
 */
#region Imports

using System;
using System.Runtime;
using System.Windows.Forms;
using Microsoft.Win32;


using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.EditorInput;

using Cpl;
using DalreLor;
using BRAVATEC;
#endregion

namespace CYSATOR
{
    class LoadcaseStaticCmd : IObjCommand
    {
        /// <summary>
        /// Set at the start of Run and cleared on every return path, so Active is true only while
        /// the dialog or the creation step is running.
        /// </summary>
        private bool _Active = false;

        /// <summary>
        /// Returns 1 after any creation attempt, whether or not the user placed the block, 2 when
        /// the dialog was confirmed without creating, and -1 otherwise.
        /// </summary>
        public int Run()
        {
            _Active = true;
            SolriNia.Dialoge.StatikDlg view = new SolriNia.Dialoge.StatikDlg();
            var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            view.SetScene(new NetCommands.ACADScene(doc));
            // Set before showing so the dialog starts in create mode; after ShowDialog it is read
            // again to tell creation from a plain confirmation.
            view.m_create = true;
            view.getLastStatik();
            view.ShowDialog();
            // Example: m_ret 1 with m_create still true takes this branch, while m_ret 1 with
            // m_create false falls to the else branch and returns 2.
            if (view.m_ret == 1 && view.m_create)
            {
                // The creation data is the "GEN" item of the "*STIK*" configuration.
                DalreLor.DataItem obj = DalreLor.Main.cfgGet("*STIK*").get("GEN");
                var curDoc = doc;
                var ed = curDoc.Editor;
                // Saved so the finally block can put the user's UCS back.
                var curUcs = ed.CurrentUserCoordinateSystem;
                double[] normmatrix = {
                    1,0,0,0,
                    0,1,0,0,
                    0,0,1,0,
                    0,0,0,1,
                };
                // The identity matrix makes the UCS equal to world while the object is made and
                // jigged. The jig constructor transforms the preview by the current UCS, so here
                // that transform leaves it unchanged.
                ed.CurrentUserCoordinateSystem = new Autodesk.AutoCAD.Geometry.Matrix3d(normmatrix);
                try
                {
                DalreLor.Ename en = DalreLor.Main.obj_make(obj, new DalreLor.Matrix3d());
                // Bridges the DalreLor handle to an AutoCAD ObjectId through its raw pointer.
                var id = new ObjectId((IntPtr)en.oldId());
                var curDb = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;

                // Opened on the working database. AddBlock starts a second transaction while this
                // one is still open, and this one commits last.
                using (Transaction tr = curDb.TransactionManager.StartTransaction())
                {
                    var ent = tr.GetObject(id, OpenMode.ForWrite);
                    try
                    {
                        // Only entities whose runtime class name is "AthInsert" are reworked; an
                        // entity of any other class goes straight to Commit unchanged.
                        var type = ent.GetRXClass().Name.ToString();
                        if (type == "AthInsert")
                        {
                            // Explode fills ents with new entities that are not yet in the
                            // database. The insert itself is hidden rather than erased, so it can
                            // be moved and shown again if the user places the block.
                            var ents = new DBObjectCollection();

                            (ent as Entity).Explode(ents);
                            (ent as Entity).Visible = false;
                            // If the explode result is empty, the insert stays hidden and the
                            // transaction still commits.
                            if (ents.Count > 0)
                            {
                                var newBlockTable = new BlockTableRecord();
                                // A name starting with "*U" asks AutoCAD for an anonymous block,
                                // whose real name is assigned on Add; that is why Name is read
                                // back after Add and passed to AddBlock.
                                newBlockTable.Name = "*U";
                                var blockTableIds = tr.GetObject(curDb.BlockTableId, OpenMode.ForRead) as BlockTable;
                                // The table is opened for read and then upgraded, because Add
                                // needs write access.
                                blockTableIds.UpgradeOpen();
                                blockTableIds.Add(newBlockTable);
                                var newBlockTableName = newBlockTable.Name;
                                tr.AddNewlyCreatedDBObject(newBlockTable, true);

                                // Each exploded entity is appended to the new record and
                                // registered with the transaction, so all of them commit together
                                // with the record.
                                for (int i = 0; i < ents.Count; i++)
                                {
                                    newBlockTable.AppendEntity(ents[i] as Entity);
                                    tr.AddNewlyCreatedDBObject(ents[i] as Entity, true);
                                }
                                Point3d pt = new Point3d();
                                // pt starts at the origin and receives the jig's last position.
                                var ok = AddBlock(newBlockTableName, ref pt);
                                // On success the hidden insert is displaced by pt taken as a
                                // vector and shown again: pt (100,50,0) moves it 100 in X and 50
                                // in Y. On a cancelled jig the insert is erased.
                                if (ok)
                                {
                                    (ent as Entity).TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(new Vector3d(pt.X, pt.Y, pt.Z)));
                                    (ent as Entity).Visible = true;
                                }
                                else
                                    ent.Erase();
                            }

                        }
                        tr.Commit();
                    }
                    catch (System.InvalidCastException)
                    {
                        // An InvalidCastException undoes every change made in this transaction,
                        // but Run still returns 1.
                        tr.Abort();
                    }
                }
                }
                finally
                {
                // Also reached if something other than InvalidCastException is thrown, so the UCS
                // never stays set to world.
                ed.CurrentUserCoordinateSystem = curUcs;
                _Active = false;
                }
                return 1;
            }
            else
            {
                _Active = false;
                if (view.m_ret == 1 && !view.m_create)
                    return 2;
                else
                    return -1;
            }
        }

        /// <summary>
        /// Looks up blockname in the block table, jigs a temporary BlockReference to that record
        /// and copies the picked point into position. The reference is never appended to a space
        /// and is disposed after the jig, so only the point is kept. Returns true only when the
        /// record exists and the jig ends with PromptStatus.OK; this transaction commits on success
        /// and aborts otherwise.
        /// </summary>
        private static bool AddBlock(string blockname, ref Point3d position)
        {
            Boolean ok = false;
            var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            var ed = doc.Editor;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable; //zugriff auf den Blocktable
                var bRec = tr.GetObject(blockTable[blockname], OpenMode.ForRead) as BlockTableRecord;

                if (!(bRec == null))
                { 
                    var bRef = new BlockReference(new Point3d(0, 0, 0), bRec.ObjectId);

                    var pr = new BlockMovingScalingRotating(bRef, Main.msgGet("ATH_FS_STATIK_210", "Einfügepunkt angeben"));
                    ok = pr.Jig(bRef, ref position);
                    bRef.Dispose();
                    if (ok)
                        tr.Commit();
                    else
                        tr.Abort();
                }
            }
            return ok;

        }

        public bool Active()
        {
            return _Active;
        }

        /// <summary>
        /// EntityJig over a BlockReference with three stages chosen by mCurJigFactorNumber: 1
        /// position, 2 rotation, 3 scale. Only stage 1 prompts. Sampler returns OK for stages 2 and
        /// 3 without input, so Update then sets rotation to mAngleOffset plus mRotation (0) and
        /// scale to mScaleFactor (1).
        /// </summary>
        public class BlockMovingScalingRotating : EntityJig
        {
            private int istart = 0;
            public Point3d mPosition, mFirstPosition;
            private double mRotation = 0;
            private double mScaleFactor = 1;
            private double mAngleOffset;
            private string mCommandText;

            public int mCurJigFactorNumber = 1;

            //Konstruktoren
            public BlockMovingScalingRotating(Entity ent, string CommandText) : base(ent)
            {
                //die einzelnen Eingabeaufforderungen um Einfuegepunkt
                // und Drehwinkel mitzuteilen
                mCommandText = CommandText;
                istart = 0;
                mFirstPosition = new Point3d();
                // Starts at the current UCS origin and is overwritten by the first sampled point.
                mFirstPosition = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d.Origin;
                //ent holen und anpassen
                //den Einfuegepunkt ableiten
                ent.TransformBy(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem);
                // The rotation after the UCS transform becomes the base angle to which stage 2
                // adds mRotation.
                mAngleOffset = ((ent as BlockReference).Rotation);
                //Winkelversatz abfragen
            }



            //Modus zur Einholung des Einfuegepunktes des Blocks
            public void getPoint(ref Point3d posi)
            {
                posi = mPosition;
            }

            /// <summary>
            /// Stage numbers outside 1 to 3 report no update.
            /// </summary>
            protected override bool Update()
            {
                switch (mCurJigFactorNumber)
                {
                    case 1:
                       (Entity as BlockReference).Position = mPosition;
                        break;
                    case 2:
                        (Entity as BlockReference).Rotation = mAngleOffset + mRotation;
                        break;
                    case 3:
                        (Entity as BlockReference).ScaleFactors = new Scale3d(mScaleFactor, mScaleFactor, mScaleFactor);
                        break;
                    default:
                        return false;
                }

                return true;
            }

            protected override SamplerStatus Sampler(JigPrompts prompts)
            {
                int currentDimValue = 0;
                switch (mCurJigFactorNumber)
                {
                    case 1: // Point
                        {
                            var pprOpts = new JigPromptPointOptions("\n" + mCommandText);

                            // Accepts 3D points, follows ortho mode and lets Enter without a point
                            // through as a null response.
                            pprOpts.UserInputControls =
                  (UserInputControls.Accept3dCoordinates
                  | UserInputControls.GovernedByOrthoMode
                  | UserInputControls.NullResponseAccepted);

                            var pprRes = prompts.AcquirePoint(pprOpts);
                            if (pprRes.Status == PromptStatus.Cancel)
                                return SamplerStatus.Cancel;

                            if (istart == 0)
                            {
                                mFirstPosition = pprRes.Value;
                                istart = 1;
                            }
                            
                            // Check if it has changed or not (reduces flicker)
                            if (pprRes.Value.Equals(mPosition))
                            {
                                return SamplerStatus.NoChange;
                            }
                            else
                            {
                                mPosition = pprRes.Value;
                                mFirstPosition = pprRes.Value;
                                return SamplerStatus.OK;
                            }
                        }
                    case 2:
                        break;
                    case 3:
                        break;
                }//end of switch

                return SamplerStatus.OK;
            }//end of override function sampler

            /// <summary>
            /// Calls Editor.Drag once per stage, advancing mCurJigFactorNumber from 1 to 3, and
            /// copies mPosition into ret_point after each drag. Cancel or Error ends the loop
            /// early. The result is true only if the last drag's status was OK, and any exception
            /// gives false.
            /// </summary>
            public Boolean Jig(BlockReference ent, ref Point3d ret_point)
            {
                try
                {
                    var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                    var ed = doc.Editor;

                    PromptResult pr;
                    do
                    {
                        pr = ed.Drag(this as Jig);
                        ret_point = mPosition;
                        if ((pr.Status == PromptStatus.Cancel) || (pr.Status == PromptStatus.Error))
                            break;
                    } while (++mCurJigFactorNumber <= 3);
                    return (pr.Status == PromptStatus.OK);
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
