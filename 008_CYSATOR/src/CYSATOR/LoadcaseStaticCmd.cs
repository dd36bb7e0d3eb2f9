/*
 * Creates an object from a configuration item after a dialog confirms it. If the object's runtime
 * class name matches a given string, the object is exploded, its pieces are copied into a new
 * anonymous block, and the user places that block with a jig; the original object is then moved to
 * the picked point. Run sets the active flag for its duration, switches the UCS to identity while
 * working and restores it in a finally block. AddBlock opens a transaction nested inside Run's and
 * drives BlockMovingScalingRotating, whose Jig method runs Drag for stage numbers 1 to 3. Run
 * returns 1 when creation ran, 2 when the dialog was confirmed without creation, and -1 otherwise.
 */
using System;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

using DalreLor;
using SolriNia;
using SolriNia.Dialoge;

using NetCommands;
using BRAVATEC;

namespace CYSATOR
{
    class LoadcaseStaticCmd : IObjCommand
    {
        /// <summary>
        /// Set at the start of Run and cleared on every return path; Active() reports it.
        /// </summary>
        private bool _Active = false;

        public int Run()
        {
            _Active = true;
            StatikDlg dlg = new StatikDlg();
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            dlg.SetScene(new ACADScene(doc));

            // Set before the dialog opens and read again after it closes, together with m_ret, to
            // choose the return code.
            dlg.m_create = true;
            dlg.getLastStatik();
            dlg.ShowDialog();

                // Creation runs only when the dialog returned 1 and left m_create true.
                if (dlg.m_ret == 1 && dlg.m_create == true)
                {

                    DataItem singleData = DalreLor.Main.cfgGet ("*STIK*").get ("GEN") ;
                
                    Editor ed = doc.Editor;
                    Autodesk.AutoCAD.Geometry.Matrix3d mtx = ed.CurrentUserCoordinateSystem;
                    // Identity matrix, so the UCS equals the world system while the object is
                    // built and placed. This also makes the jig constructor's TransformBy a no-op
                    // and its UCS origin (0,0,0).
                    double[] mArray = 
                        { 
                            1.0, 0.0, 0.0, 0.0, 
                            0.0, 1.0, 0.0, 0.0, 
                            0.0, 0.0, 1.0, 0.0,
                            0.0, 0.0, 0.0, 1.0 
                        };

                    ed.CurrentUserCoordinateSystem = new Autodesk.AutoCAD.Geometry.Matrix3d(mArray);
                    // The finally block resets the UCS and _Active even when an exception leaves
                    // the transaction.
                    try
                    {


                    Ename object1 = DalreLor.Main.obj_make(singleData,new DalreLor.Matrix3d()) ;
                    // The value from oldId() is wrapped as an ObjectId so the object can be opened
                    // in a managed transaction.
                    ObjectId objId = new ObjectId((IntPtr)object1.oldId());
                    Database db = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;

                    using (Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        
                        // Opened for write because the object may be hidden, moved, shown again or
                        // erased below.
                        DBObject obj = trans.GetObject(objId, OpenMode.ForWrite);
                        try
                        {
                            // Only objects whose runtime class name equals this string are
                            // exploded. Any other object is committed unchanged.
                            if (obj.GetRXClass().Name.ToString() == "AthInsert")
                            {

                                // Explode fills entitySet with new entities that are not yet in
                                // the database. The original stays hidden while the copy is being
                                // placed.
                                DBObjectCollection entitySet = new DBObjectCollection();
                                ((Entity)obj).Explode(entitySet);
                                ((Entity)obj).Visible = false;

                                if (entitySet.Count > 0)
                                {

                                    //add a new block with those entities
                                    BlockTableRecord btrNewBlock = new BlockTableRecord();
                                    // The "*U" name makes the block table assign a unique
                                    // anonymous name on Add. That is why blockname is read only
                                    // after Add.
                                    btrNewBlock.Name = "*U";
                                    BlockTable bt = (BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForRead);
                                    bt.UpgradeOpen();
                                    bt.Add(btrNewBlock);
                                    string blockname = btrNewBlock.Name;
                                    trans.AddNewlyCreatedDBObject(btrNewBlock, true);

                                    for (int i = 0; i < entitySet.Count; i++)
                                    {
                                        // Each exploded entity is appended to the block and
                                        // registered with the transaction, so it is saved on
                                        // Commit.
                                        btrNewBlock.AppendEntity((Entity)entitySet[i]);
                                        trans.AddNewlyCreatedDBObject((Entity)entitySet[i], true);
                                    }

                                    //Create Block Reference of it 
                                    Point3d position1 = new Point3d();

                                    // On success the original object is shifted by the vector from
                                    // the origin to the picked point; for example, a pick at
                                    // (5,2,0) moves it by (5,2,0). On cancel the original object
                                    // is erased.
                                    if (AddBlock(blockname, ref position1))
                                    {
                                        ((Entity)obj).TransformBy(Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(new Vector3d(position1.X, position1.Y, position1.Z)));
                                        ((Entity)obj).Visible = true;
                                    }
                                    else
                                    {
                                        //if canceled
                                        obj.Erase();
                                    }

                                }
                            }
                            // Commit persists the new block, its entities and the changes made to
                            // obj.
                            trans.Commit();
                        }
                        catch (InvalidCastException)
                        {   //not a blockreference
                            // A failed Entity cast aborts the whole transaction, which discards
                            // the new block as well.
                            trans.Abort();
                        }
                    }
                    
                    }
                    finally
                    {
                    // Restores the user's UCS, also when an exception escapes the transaction
                    // block.
                    ed.CurrentUserCoordinateSystem = mtx;
                    _Active = false;
                    }

                    // Returns 1 even when the user cancelled placement.
                    return 1;
                }
                else
                {
                    _Active = false;
                    // Returns 2 when the dialog was confirmed but m_create was cleared, and -1 for
                    // any other dialog result.
                    if (dlg.m_ret == 1 && dlg.m_create == false)                    
                    {
                        return 2;
                    }
                    else
                    {
                        return -1;
                    }
                }




        }

        /// <summary>
        /// Returns true only when every jig stage ended with OK. position receives the last sampled
        /// point.
        /// </summary>
        private static bool AddBlock(string blockname, ref Point3d position)
        {
            bool ret = false;
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            using (Transaction trans1 = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = trans1.GetObject(db.BlockTableId, OpenMode.ForRead) as
                BlockTable;
                BlockTableRecord btr = trans1.GetObject(bt[blockname], OpenMode.ForRead) as BlockTableRecord;
                if (btr != null)
                {
                    // The reference is created at the origin and never added to the database. It
                    // serves only as the jig preview and is disposed afterwards.
                    BlockReference blkref = new BlockReference(new Point3d(0.0, 0.0, 0.0), btr.ObjectId);

                    BlockMovingScalingRotating BlkJig = new BlockMovingScalingRotating(blkref, DalreLor.Main.msgGet("ATH_FS_STATIK_210","Einfügepunkt angeben")) ;

                    ret = BlkJig.Jig(blkref, ref position);
                    blkref.Dispose();

                    if (ret)
                    {
                        // This transaction adds nothing to the database, so Commit or Abort only
                        // ends it.
                        trans1.Commit();
                    }
                    else
                        trans1.Abort();
                }
            }

            return ret;
        }

        #region IObjCommand Members

        public bool Active()
        {
            return _Active;
        }
 
        #endregion

        #region LoadcaseStatikBlockMovingScalingRotating

        /// <summary>
        /// mCurJigFactorNumber selects the stage, and both Sampler and Update switch on it: 1 is
        /// position, 2 is rotation, 3 is scale.
        /// </summary>
        public class BlockMovingScalingRotating : Autodesk.AutoCAD.EditorInput.EntityJig
        {
            /// <summary>
            /// 0 until the first point has been sampled, then 1.
            /// </summary>
            private int istart;
            public Autodesk.AutoCAD.Geometry.Point3d mPosition;
            public Autodesk.AutoCAD.Geometry.Point3d mFirstPosition;
            /// <summary>
            /// Starts at 1 and is advanced by Jig. After a run without cancel it ends at 4.
            /// </summary>
            public int mCurJigFactorNumber = 1;
            private double mRotation = 0.0;
            private double mScaleFactor = 1.0;
            /// <summary>
            /// The reference's rotation at construction time; stage 2 adds mRotation to it.
            /// </summary>
            private double mAngleOffset = 0.0;

            private string mCommandText;

            public BlockMovingScalingRotating(Autodesk.AutoCAD.DatabaseServices.Entity ent, string CommandText)
                : base(ent)
            {
                mCommandText = CommandText ;
                istart = 0;
                mFirstPosition = new Point3d();
                // Starts as the UCS origin and is replaced by each sampled point.
                mFirstPosition = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d.Origin;

                ent.TransformBy(Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem);

                // The cast assumes the entity is a BlockReference; Jig is always passed one here.
                mAngleOffset = (ent as Autodesk.AutoCAD.DatabaseServices.BlockReference).Rotation;
            }
            public void getPoint(ref Autodesk.AutoCAD.Geometry.Point3d posi)
            {
                // Copies the last sampled position into posi.
                posi = mPosition;
            }

            /// <summary>
            /// Applies the value of the current stage to the preview. Nothing assigns mRotation or
            /// mScaleFactor, so stages 2 and 3 reapply the offset rotation and a scale of 1.
            /// </summary>
            protected override bool Update()
            {
                switch (mCurJigFactorNumber)
                {
                    case 1:
                        (Entity as Autodesk.AutoCAD.DatabaseServices.BlockReference).Position = mPosition;
                        break;
                    case 2:
                        (Entity as Autodesk.AutoCAD.DatabaseServices.BlockReference).Rotation = mAngleOffset + mRotation;
                        break;
                    case 3:
                        (Entity as Autodesk.AutoCAD.DatabaseServices.BlockReference).ScaleFactors = new Autodesk.AutoCAD.Geometry.Scale3d(mScaleFactor, mScaleFactor, mScaleFactor);
                        break;
                    default:
                        // An unknown stage reports that nothing was updated.
                        return false;
                 }
                return true;
            }

            protected override SamplerStatus Sampler(JigPrompts prompts)
            {
                // Only stage 1 asks the user for input; stages 2 and 3 return OK at once.
                switch (mCurJigFactorNumber)
                {
                    case 1:
                        Autodesk.AutoCAD.EditorInput.JigPromptPointOptions jigOpt = new Autodesk.AutoCAD.EditorInput.JigPromptPointOptions("\n" + mCommandText);

                        // Accepts 3D points, follows dynamic UCS detection and uses the base point
                        // elevation.
                        jigOpt.UserInputControls = (Autodesk.AutoCAD.EditorInput.UserInputControls.Accept3dCoordinates |
                          Autodesk.AutoCAD.EditorInput.UserInputControls.GovernedByUCSDetect |
                          Autodesk.AutoCAD.EditorInput.UserInputControls.UseBasePointElevation);

                        Autodesk.AutoCAD.EditorInput.PromptPointResult pr = prompts.AcquirePoint(jigOpt);

                        // Only Cancel is checked here; other statuses continue to the point
                        // comparison.
                        if (pr.Status == PromptStatus.Cancel)
                        {
                            return SamplerStatus.Cancel;
                        }

                        if (istart == 0)
                        {
                            mFirstPosition = pr.Value;
                            istart = 1;
                        }

                        // Returning NoChange for an unchanged point lets the editor skip the
                        // Update call and redraw.
                        if (pr.Value.Equals(mPosition))
                        {
                            return SamplerStatus.NoChange;
                        }
                        else
                        {
                            mPosition = pr.Value;
                            mFirstPosition = pr.Value;
                            return SamplerStatus.OK;
                        }
                    case 2:
                        return SamplerStatus.OK;
                    case 3:
                        return SamplerStatus.OK;
                    default:
                        return SamplerStatus.OK;
                }
            }

            /// <summary>
            /// Drives the stages through Editor.Drag. ret_point is refreshed after every drag.
            /// </summary>
            public bool Jig(Autodesk.AutoCAD.DatabaseServices.BlockReference ent, ref Autodesk.AutoCAD.Geometry.Point3d ret_point)
            {
                try
                {
                    Editor currentDocEditor = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;

                    Autodesk.AutoCAD.EditorInput.PromptResult pr;

                    // Runs Drag once per stage. The pre-increment makes the loop run for factor
                    // numbers 1 to 3, and a cancel or error ends it early.
                    do
                    {
                        pr = currentDocEditor.Drag(this);
                        ret_point = mPosition;

                        if ((pr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Cancel) || (pr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.Error))
                            break;

                    } while (++mCurJigFactorNumber <= 3);

                    // True only if the last drag returned OK. An exception is swallowed and gives
                    // false.
                    return (pr.Status == Autodesk.AutoCAD.EditorInput.PromptStatus.OK);
                }
                catch { }

                return false;
            }
        }

        #endregion
    }
}
