/*
 * Implements the STIK object command. Run creates a new object through a dialog and lets the user
 * place it. Edit reopens an existing object's STIK data in the same dialog. initFavObj builds an
 * object from a base type index without any dialog. Placement goes through AddBlock, which drags a
 * preview of an anonymous block made from the exploded object using the nested jig class; the
 * picked point then moves the real object.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;

using DalreLor;
using Point3d = Autodesk.AutoCAD.Geometry.Point3d;
using Vector3d = Autodesk.AutoCAD.Geometry.Vector3d;

using CYSATOR;
using SolriNia.Dialoge;
using SolriNia.Models.Static;
using SolriNia.Interfaces;

namespace CYSATOR
{
    #region Statik
    // ######################  S T A T I K  ###################################
    internal class LoadcaseStaticCmd : BRAVATEC.IObjCommand
    {
        /// <summary>
        /// Set to true while Run or Edit is in progress and cleared before they return normally;
        /// Active reports it.
        /// </summary>
        private Boolean _Active;

        /// <summary>
        /// Returns 1 after a new object was made, 2 when the dialog was confirmed but left create
        /// mode, and -1 otherwise. Example: m_ret 1 with m_create still true takes the insertion
        /// path and returns 1.
        /// </summary>
        public int Run()
        {
            _Active = true;
            StatikDlg pFrm = new StatikDlg();

            Document dwg = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            pFrm.SetScene(new NetCommands.ACADScene(dwg));

            pFrm.m_create = true;
            pFrm.getLastStatik();
            pFrm.ShowDialog();

            if (pFrm.m_ret == 1 && pFrm.m_create)
            {
                // Tragwerk einfügen

                DalreLor.DataItem cfg = DalreLor.Main.cfgGet("*STIK*");
                // The new object's data is the "GEN" item of the "*STIK*" configuration.
                DalreLor.DataItem grf = cfg.get("GEN");


                // UCB --> World
                Editor ed = dwg.Editor;
                // The user's UCS is saved so that the finally block can restore it whatever
                // happens during insertion.
                Autodesk.AutoCAD.Geometry.Matrix3d ucsMat = ed.CurrentUserCoordinateSystem;

                double[] ucsCoords = { 1, 0, 0, 0,
                                  0, 1, 0, 0,
                                  0, 0, 1, 0,
                                  0, 0, 0, 1 };   //is an Identity matrix

                // With the UCS set to identity, obj_make and the jig work in world coordinates, so
                // the jig constructor's UCS transform leaves the preview unchanged.
                ed.CurrentUserCoordinateSystem = new Autodesk.AutoCAD.Geometry.Matrix3d(ucsCoords);
                try
                {

                Ename objId = DalreLor.Main.obj_make(grf, new DalreLor.Matrix3d());

                // The DalreLor handle is converted to an AutoCAD ObjectId through its oldId
                // pointer value.
                ObjectId entId = new ObjectId((IntPtr)objId.oldId());

                Database addToDatabase = Autodesk.AutoCAD.DatabaseServices.HostApplicationServices.WorkingDatabase;
                Transaction oTrns = addToDatabase.TransactionManager.StartTransaction();
                using (oTrns)
                {
                    // Brechen / Wenden
                    DBObject obj = oTrns.GetObject(entId, OpenMode.ForWrite);
                    // Only InvalidCastException is caught here: it aborts the transaction, so
                    // nothing is committed. Other exceptions leave through the using and finally
                    // blocks.
                    try
                    {
                        // Only a CysatorInsert is exploded and dragged into place; any other
                        // object is committed unchanged.
                        if (obj.GetRXClass().Name.ToString() == "CysatorInsert")
                        {

                            // The exploded pieces are new entities that are not yet in the
                            // database; the original stays hidden while the user picks a point.
                            DBObjectCollection explodedEnts = new DBObjectCollection();
                            ((Entity)obj).Explode(explodedEnts);

                            ((Entity)obj).Visible = false;

                            if (explodedEnts.Count > 0)
                            {
                                BlockTableRecord newBlockTableRecord = new BlockTableRecord();
                                // The "*U" name makes this an anonymous block. Its name is read
                                // back only after Add, and AddBlock looks the record up by that
                                // read-back name.
                                newBlockTableRecord.Name = "*U";
                                BlockTable bt = (BlockTable)oTrns.GetObject(addToDatabase.BlockTableId, OpenMode.ForRead);
                                bt.UpgradeOpen();
                                bt.Add(newBlockTableRecord);
                                string blockname = newBlockTableRecord.Name;
                                oTrns.AddNewlyCreatedDBObject(newBlockTableRecord, true);

                                for (int i = 0; i < explodedEnts.Count; i++)
                                {
                                    // Each piece is appended to the new record and registered with
                                    // the outer transaction, so AddBlock's nested transaction can
                                    // open the record.
                                    newBlockTableRecord.AppendEntity((Entity)(explodedEnts[i]));
                                    oTrns.AddNewlyCreatedDBObject((Entity)(explodedEnts[i]), true);
                                }
                                Point3d position = new Point3d();
                                // AddBlock starts its own transaction while oTrns is still open,
                                // so it runs nested inside oTrns.
                                if (AddBlock(blockname, ref position)) // Einfügepunkt
                                {
                                    // The picked point is used as a displacement from the origin.
                                    // Example: a pick at (5,2,0) moves the object 5 along X and 2
                                    // along Y.
                                    Vector3d vect = new Vector3d(position.X, position.Y, position.Z);
                                    Autodesk.AutoCAD.Geometry.Matrix3d mat =
                                        Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(vect);

                                    ((Entity)obj).TransformBy(mat);
                                    ((Entity)obj).Visible = true;
                                }
                                else
                                {
                                    // If the user cancels, the hidden object is erased rather than
                                    // left invisible.
                                    obj.Erase();
                                }
                            }
                        }

                        // This commit also covers objects that are not a CysatorInsert, which stay
                        // as obj_make created them.
                        oTrns.Commit();
                    }
                    catch (InvalidCastException)
                    {
                        oTrns.Abort();
                    }
                }
                }
                finally
                {
                // World --> UCB
                ed.CurrentUserCoordinateSystem = ucsMat;

                _Active = false;
                }
                return 1;
            }
            // Reached when the dialog was cancelled or was confirmed outside create mode.
            _Active = false;
            if (pFrm.m_ret == 1 && !pFrm.m_create)
            {
                return 2;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Loads the object's STIK data into an ATH_STD_Statik and shows the dialog in edit mode.
        /// If confirmed, it writes the configuration's "GEN" item into the object's STIK data and
        /// calls objUpd. Always returns 0.
        /// </summary>
        public int Edit(DalreLor.Ename ename)
        {
            _Active = true;
            DalreLor.DtaFilePointer fptr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.STIK, DalreLor.DtaFilePointer.kReadWrite, ename, null);
            DalreLor.DataItem itm = fptr.get(null);
            // The file pointer is closed right after reading; the write path reopens it.
            DalreLor.DtaFilePointer.close(ref fptr);
            //STATIK_DIALOG
            ATH_INT_Structool tmp_int = new ATH_INT_Structool();
            ATH_STD_Statik AktStat = new ATH_STD_Statik();
            tmp_int.makeObject(itm, ref AktStat);

            StatikDlg pFrm = new StatikDlg();

            pFrm.SetScene(new NetCommands.ACADScene(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument));

            // cnt gives the capacity of outpt (20 entries) and is passed to getGenOutputData by
            // reference.
            int cnt = 20;
            int[] outpt = new int[cnt];
            tmp_int.setStatik(AktStat);
            tmp_int.getGenOutputData(itm, ref outpt, ref cnt);
            pFrm.SetStatik(AktStat);
            pFrm.SetOutput(outpt);

            pFrm.m_create = false;

            pFrm.ShowDialog();

            if (pFrm.m_ret == 1)
            {
                DalreLor.DataItem cfg = DalreLor.Main.cfgGet("*STIK*");
                DalreLor.DataItem grf = cfg.get("GEN");
                DalreLor.DtaFilePointer fptr2 = new DalreLor.DtaFilePointer();
                DalreLor.DataItem upd = new DalreLor.DataItem();
                fptr2 = DalreLor.DtaFilePointer.open(DalreLor.DtaType.STIK, DalreLor.DtaFilePointer.kReadWrite, ename, null);
                fptr2.set(null, grf);
                DalreLor.DtaFilePointer.close(ref fptr2);
                DalreLor.Main.objUpd(ename);
            }
            _Active = false;
            return 0;
        }


        /// <summary>
        /// Builds a new object of base type TypeIndex without a dialog. Returns true only when
        /// createTyp succeeds and editObj yields an object to write into. "Typ" remains the text if
        /// GetStikTypeText leaves typeTxt unchanged.
        /// </summary>
        public bool initFavObj(int TypeIndex)
        {

            string typeTxt = "Typ";
            SolriNia.Models.Static.ATH_Statik_Basistypen.GetStikTypeText(TypeIndex, ref typeTxt);

            ATH_Statik_Basistypen lastfall = new ATH_Statik_Basistypen();
            ATH_STD_Statik pAktStat = new ATH_STD_Statik();
            if (lastfall.createTyp(TypeIndex, typeTxt, ref pAktStat))
            {
                // Element bearbeiten
                ATH_INT_Structool tmp_int = new ATH_INT_Structool();
                DalreLor.DataItem itm = new DalreLor.DataItem();
                int gen_head_nr = 0;
                // makeGenData turns the statik into a DataItem, of which only the "GEN" entry is
                // written below.
                tmp_int.makeGenData(pAktStat, ref itm, gen_head_nr);

                DalreLor.Ename eptr = new DalreLor.Ename();
                DalreLor.DtaFilePointer fptr = new DalreLor.DtaFilePointer();

                if (DalreLor.Main.editObj(ref eptr, "STIK"))
                {
                    DalreLor.DataKey key = new DalreLor.DataKey();
                    key.set("GEN");
                    DalreLor.DataItem val = new DalreLor.DataItem();
                    val = itm.get(key);
                    // The data is written through a BLOCK pointer: "TYPE" and "LABEL" under the
                    // empty key mark the object as STIK and label it, and "GEN" carries the
                    // generated data.
                    fptr = DalreLor.DtaFilePointer.open(DalreLor.DtaType.BLOCK, DalreLor.DtaFilePointer.kReadWrite, eptr, null);
                    fptr.set(new Object[] { "", "TYPE" }, "STIK");
                    fptr.set(new Object[] { "", "LABEL" }, pAktStat.m_lastfall_label);
                    fptr.set(new object[] { "GEN" }, val);
                    DalreLor.DtaFilePointer.close(ref fptr);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Drags a temporary reference to blockname so the user can pick an insertion point, which
        /// is returned through position. The reference is disposed and never added to the drawing.
        /// Returns true only if the jig ended with OK.
        /// </summary>
        private static bool AddBlock(string blockname, ref Point3d position)
        {
            // Get the document, which can be considered an equivalent
            // of a command session within the editor.
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            bool InsertBlock = false;
           
            // Start a transaction
            using (Transaction Tx = db.TransactionManager.StartTransaction())
            {
                // Open the Block table for read
                BlockTable BlkTbl;

                BlkTbl = Tx.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                // If the record is not a BlockTableRecord, InsertBlock stays false and the
                // transaction is disposed without a commit.
                BlockTableRecord tmp = Tx.GetObject(BlkTbl[blockname], OpenMode.ForRead) as BlockTableRecord;
                if (tmp != null)
                {
                    BlockReference acBlkRef = new BlockReference(new Point3d(0,0,0), tmp.ObjectId);
                    BlockMovingScalingRotating myJig = new BlockMovingScalingRotating(acBlkRef , DalreLor.Main.msgGet("CYSATOR_FS_STATIK_210", "Einfügepunkt angeben") );

                    InsertBlock = myJig.Jig(acBlkRef, ref position);
                    acBlkRef.Dispose();

                    if (InsertBlock == true)
                        Tx.Commit();
                    else
                        Tx.Abort();
                }
            }
            return InsertBlock;
        }

        public bool Active()
        {
            return _Active;
        }

        /// <summary>
        /// Jig that previews a block reference in three stages, position, rotation and scale, which
        /// Jig steps through. Only the position stage prompts; the other two apply mRotation and
        /// mScaleFactor as they stand.
        /// </summary>
        public class BlockMovingScalingRotating : EntityJig
        {
            /// <summary>
            /// 0 until the first point is sampled, then 1; it gates the one-time capture of
            /// mFirstPosition.
            /// </summary>
            private int istart = 0;
            public Point3d mPosition;
            public Point3d mFirstPosition;
            //Jig-Numbers : 1-position, 2-rotation, 3-scale
            public int mCurJigFactorNumber = 1;
            private double mRotation;
            private double mScaleFactor = 1.0;
            private double mAngleOffset;
            private string mCommandText;
            public BlockMovingScalingRotating(Entity ent, string CommandText ) : base(ent) 
            { 
                mCommandText = CommandText;
                istart = 0;
                mFirstPosition = new Point3d();
                // mFirstPosition starts at the UCS origin until the first sampled point replaces
                // it.
                mFirstPosition = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem.CoordinateSystem3d.Origin;
                // Moves the preview into the current UCS; mAngleOffset keeps the resulting
                // rotation as the base for the rotation stage.
                ent.TransformBy(Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem);
                mAngleOffset = ((BlockReference)ent).Rotation;
            }

            public void getPoint(ref Point3d posi)
            {
                posi = mPosition;
            }
            /// <summary>
            /// Applies the current stage's value to the preview; a stage number outside 1 to 3
            /// returns false. Example: in stage 2, with mRotation at 0, the rotation stays at
            /// mAngleOffset; in stage 3 the scale is 1.0 on every axis.
            /// </summary>
            protected override bool Update()
            {   
                switch (mCurJigFactorNumber)
                {
                    case 1://position
                        ((BlockReference)Entity).Position = mPosition;                        
                        break;
                    case 2://rotation                        
                        ((BlockReference)Entity).Rotation = mAngleOffset + mRotation;
                        break;
                    case 3://scale
                        ((BlockReference)Entity).ScaleFactors = new Scale3d(mScaleFactor, mScaleFactor, mScaleFactor);
                        break;
                    default:
                        return false;
                }
                return true;
            }
            /// <summary>
            /// Only stage 1 asks for input; stages 2 and 3 return OK at once, so their Drag calls
            /// finish without prompting.
            /// </summary>
            protected override SamplerStatus Sampler(JigPrompts prompts)
            {
                switch (mCurJigFactorNumber)
                {

                    case 1://position
                        JigPromptPointOptions jigOpts = new JigPromptPointOptions("\n" + mCommandText);

                        jigOpts.UserInputControls = UserInputControls.Accept3dCoordinates // z-Koordinate 
                                    | UserInputControls.GovernedByUCSDetect
                                    | UserInputControls.UseBasePointElevation;

                        PromptPointResult ppr = prompts.AcquirePoint(jigOpts);
                        if (ppr.Status == PromptStatus.Cancel)
                            return SamplerStatus.Cancel;

                        if (istart == 0)
                        {
                            mFirstPosition = ppr.Value;
                            istart = 1;
                        }
                        // An unchanged point returns NoChange, so the preview is not redrawn.
                        if (ppr.Value.Equals(mPosition))
                            return SamplerStatus.NoChange;
                        else
                        {
                            mPosition = ppr.Value;
                            mFirstPosition = ppr.Value;
                            return SamplerStatus.OK;
                        }
                    default:
                        return SamplerStatus.OK;
                }
            }
            /// <summary>
            /// Returns true only if the last Drag ended with OK. ret_point holds the last sampled
            /// position, and any exception makes the method return false.
            /// </summary>
            public bool Jig(BlockReference ent, ref Point3d ret_point)
            {
                try
                {

                    Editor acDocEditor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                    BlockMovingScalingRotating blockMovingScalingRotatingJig = this;

                    PromptResult jigPromptResult;

                    // Drag is called once per stage; the pre-increment runs the loop for stage
                    // numbers 1 to 3, and Cancel or Error stops it early.
                    do
                    {
                        jigPromptResult = acDocEditor.Drag(this);//把一个动态过程分解成多个小步骤进行处理，可以达到类似平滑过渡的效果。
                        ret_point = blockMovingScalingRotatingJig.mPosition;

                        if ((jigPromptResult.Status == PromptStatus.Cancel) || (jigPromptResult.Status == PromptStatus.Error))
                            break;
                    }
                    while (++mCurJigFactorNumber <= 3);
                    return (jigPromptResult.Status == PromptStatus.OK);
                }
                catch
                {
                    return false;
                }
            }
        }
    }
    #endregion
}
