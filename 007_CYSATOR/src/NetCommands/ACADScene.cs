/*
 * Adapts one AutoCAD drawing to the IScene3D interface, so callers can measure distances, pick
 * entities, zoom to or select entities, render off-screen snapshots and read change records. All
 * of this works in terms of Ename handles, which ToEname and ToObjectId convert to and from
 * ObjectIds. Database reads share one optional transaction and one optional document lock held in
 * fields: StartTransaction or CurrentTransaction opens the transaction, EndLastTransaction commits
 * it and also releases the lock, and StartTransaction refuses to nest. Interactive selection uses
 * its own short transaction, parks excluded entities on a temporary locked layer, and narrows
 * picks with DXF type filters plus SelectionAdded handlers that check each entity's TYPE, NAME and
 * MAT data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;


using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.GraphicsInterface;

using DalreLor;
using SolriNia.Interfaces;

namespace NetCommands
{
    public class ACADScene : IScene3D
    {
        /// <summary>
        /// Temporary layer that SelectEntities creates locked; all three static selection filters
        /// reject anything on a layer with this name.
        /// </summary>
        private const string _LockedLayerName = "PB_LOCKED_LAYER";
        /// <summary>
        /// System variable read by IsBusy; a nonzero value means a command is running.
        /// </summary>
        private const string _StringCmdActive = "CMDACTIVE";
        private const string _StringPanel = "PANEL";
        private const string _StringBar = "BAR";
        private const string _StringExtr = "EXTR";
        private const string _StringSystem = "SYSTEM";
        /// <summary>
        /// The single document every call works on; set once by the constructor.
        /// </summary>
        private Document _MyDoc;
        /// <summary>
        /// Shared open transaction, or null when none; StartTransaction will not open a second one
        /// while this is set.
        /// </summary>
        private Transaction _CurrentTransaction;
        /// <summary>
        /// Lock held on the document, or null; LockDocument refuses to take a second one, and
        /// EndLastTransaction, UnlockDocument and ExecuteAsync release it.
        /// </summary>
        private DocumentLock _CurrentLock;
        /// <summary>
        /// Keys read from per-entity data by the selection handlers: TYPE is compared with the
        /// PANEL, BAR and EXTR strings, NAME must be readable for panels and bars, and MAT is
        /// checked for EXTR entries.
        /// </summary>
        private static readonly DataKey _KeyType = new DataKey("TYPE");
        private static readonly DataKey _KeyName = new DataKey("NAME");
        private static readonly DataKey _KeyMat = new DataKey("MAT");
        /// <summary>
        /// Configuration key whose item maps hexadecimal handle strings to change codes; read by
        /// GetSynchronizationData and cleared by ClearSynchronizationData.
        /// </summary>
        private static readonly DataKey _KeyPiecesModified = new DataKey("*PIECES_MODIFIED*");
        /// <summary>
        /// Created on the first call to GetProgressBar and reused after that.
        /// </summary>
        private RalvoNor.GUI.ACADProgressBar _ProgressBar;
        /// <summary>
        /// Accepts entities whose DXF type starts with CPL or ATH, or is exactly 3DSOLID or INSERT,
        /// then rejects CPL_ELEVATION, CPL_LEADER and anything on the temporary locked layer. For
        /// example, a CPL_LEADER matches CPL* but is removed by the NOT branch.
        /// </summary>
        private static readonly SelectionFilter _PBSelectionFilterDefault = new SelectionFilter(new TypedValue[]
            {
                new TypedValue((int)DxfCode.Operator, "<AND"),
                new TypedValue((int)DxfCode.Operator, "<OR"),
                new TypedValue((int)DxfCode.Start, "CPL*"),
                new TypedValue((int)DxfCode.Start, "ATH*"),
                new TypedValue((int)DxfCode.Start, "3DSOLID"),
                new TypedValue((int)DxfCode.Start, "INSERT"),
                new TypedValue((int)DxfCode.Operator, "OR>"),
                new TypedValue((int)DxfCode.Operator, "<NOT"),
                new TypedValue((int)DxfCode.Operator, "<OR"),
                new TypedValue((int)DxfCode.Start, "CPL_ELEVATION"),
                new TypedValue((int)DxfCode.Start, "CPL_LEADER"),
                new TypedValue((int)DxfCode.LayerName, "PB_LOCKED_LAYER"),
                new TypedValue((int)DxfCode.Operator, "OR>"),
                new TypedValue((int)DxfCode.Operator, "NOT>"),
                new TypedValue((int)DxfCode.Operator, "AND>")
            });
        /// <summary>
        /// Accepts only ATH_BAR entities that are not on the temporary locked layer.
        /// </summary>
        private static readonly SelectionFilter _PBSelectionFilterBar = new SelectionFilter(new TypedValue[]
            {
                new TypedValue((int)DxfCode.Operator, "<AND"),
                new TypedValue((int)DxfCode.Start, "ATH_BAR"),
                new TypedValue((int)DxfCode.Operator, "<NOT"),
                new TypedValue((int)DxfCode.LayerName, "PB_LOCKED_LAYER"),
                new TypedValue((int)DxfCode.Operator, "NOT>"),
                new TypedValue((int)DxfCode.Operator, "AND>")
            });
        /// <summary>
        /// Accepts CPL_PLATE or ATH_POLY entities that are not on the temporary locked layer.
        /// </summary>
        private static readonly SelectionFilter _PBSelectionFilterPanel = new SelectionFilter(new TypedValue[]
            {
                new TypedValue((int)DxfCode.Operator, "<AND"),
                new TypedValue((int)DxfCode.Operator, "<OR"),
                new TypedValue((int)DxfCode.Start, "CPL_PLATE"),
                new TypedValue((int)DxfCode.Start, "ATH_POLY"),
                new TypedValue((int)DxfCode.Operator, "OR>"),
                new TypedValue((int)DxfCode.Operator, "<NOT"),
                new TypedValue((int)DxfCode.LayerName, "PB_LOCKED_LAYER"),
                new TypedValue((int)DxfCode.Operator, "NOT>"),
                new TypedValue((int)DxfCode.Operator, "AND>")
            });

        public ACADScene(Document doc)
        {
            _MyDoc = doc;
        }
        ~ACADScene()
        {
        }

        /// <summary>
        /// Reports busy when CMDACTIVE can't be read, is null, isn't an integer or is nonzero; for
        /// example, a value of 1 returns true at once. Only when no command is active does the
        /// result depend on whether this scene still holds an open transaction.
        /// </summary>
        public bool IsBusy()
        {
            object busyObj;
            try
            {
                busyObj = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(_StringCmdActive);
            }
            catch
            {
                return true;
            }
            int busy = -1;
            if (busyObj == null)
                return true;
            if (!Int32.TryParse(busyObj.ToString(), out busy))
                return true;
            if (busy != 0)
                return true;
            return _CurrentTransaction != null;
        }
        public bool LockedView
        {
            get
            {
                // No database, or TileMode off (a layout tab rather than model space is current),
                // counts as locked; ZoomWin then does nothing.
                return _MyDoc.Database == null || !_MyDoc.Database.TileMode;
            }
        }

        /// <summary>
        /// A null id maps to null rather than to an empty Ename; otherwise the Ename is filled from
        /// the id's old-style pointer value.
        /// </summary>
        private Ename ToEname(ObjectId id)
        {
            if (id.IsNull)
                return null;
            Ename e = new Ename();
            e.fromOldId(id.OldIdPtr.ToInt64());
            return e;
        }
        /// <summary>
        /// Null or empty Enames give ObjectId.Null, which every caller here checks through IsNull
        /// before opening anything.
        /// </summary>
        private ObjectId ToObjectId(Ename e)
        {
            if (Ename.isNullOrEmpty(e))
                return ObjectId.Null;
            System.IntPtr idPtr = new IntPtr(e.e0);
            ObjectId id = new ObjectId(idPtr);
            return id;
        }
        /// <summary>
        /// Applies the view and regenerates the drawing so the change shows; SelectEntities calls
        /// it after its transaction has closed.
        /// </summary>
        private void SetCurrentView(ViewTableRecord view)
        {
            Editor edt = _MyDoc.Editor;
            edt.SetCurrentView(view);
            edt.Regen();
        }

        /// <summary>
        /// Frames the given extents in the current viewport while keeping the present viewing
        /// direction and up vector. The extents are moved into the view's coordinate system so
        /// their X and Y spans are measured on the screen plane, then one span is widened to match
        /// the window's aspect ratio.
        /// </summary>
        private void ZoomWin(Extents3d extents)
        {
            if (LockedView)
                return;
            Autodesk.AutoCAD.GraphicsSystem.View view = new Autodesk.AutoCAD.GraphicsSystem.View();
            // CVPORT gives the number of the active viewport; the same number is used to copy its
            // view in and to write the result back.
            short cv = (short)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("CVPORT");
            _MyDoc.GraphicsManager.SetViewFromViewport(view, cv);
            // Get the View Aspect
            ViewTableRecord vtr = _MyDoc.Editor.GetCurrentView();
            // The aspect ratio comes from the current view's width over height. The new camera
            // sits one unit back from the centre of the extents along the existing viewing
            // direction, so only the point looked at moves.
            double viewAspect = vtr.Width / vtr.Height;

            // Get the View Direction.
            Vector3d normInViewDir = (view.Target - view.Position).GetNormal();

            // Get the View Target
            Point3d vTarget = extents.MinPoint + 0.5 * (extents.MaxPoint - extents.MinPoint);

            // Get the new center position
            Point3d newCentPt = vTarget - normInViewDir;

            // Get the Target Coordinate System
            CoordinateSystem3d vCS = view.ViewingMatrix.CoordinateSystem3d;
            // Create a transform that takes the WCS to the "viewing direction"
            // coordinate system
            Matrix3d D2VMatrix =
                Matrix3d.AlignCoordinateSystem(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis, vCS.Origin, vCS.Xaxis, vCS.Yaxis, vCS.Zaxis);

            // transform the extents
            extents.TransformBy(D2VMatrix);

            // Get the new View Dimensions.
            double viewDiffX = extents.MaxPoint.X - extents.MinPoint.X;
            // Worked case: a 20 by 10 window gives aspect 2. For extents 10 wide and 8 high, 10 /
            // 2 = 5 is below 8, so X grows to 8 * 2 = 16 and the view is 16 by 8, fitting the
            // height. In portrait with aspect 0.5 and the same extents, 8 * 0.5 = 4 is below 10,
            // so Y grows to 10 / 0.5 = 20.
            double viewDiffY = extents.MaxPoint.Y - extents.MinPoint.Y;

            // Calculate the buffer
            if (viewAspect >= 1)
            {
                // Landscape

                if ((viewDiffX / viewAspect) > viewDiffY)
                    viewDiffY = viewDiffX / viewAspect;
                else
                    viewDiffX = viewDiffY * viewAspect;
            }
            else
            {
                // Portrait
                if ((viewDiffY * viewAspect) > viewDiffX)
                    viewDiffX = viewDiffY * viewAspect;
                else
                    viewDiffY = viewDiffX / viewAspect;
            }

            // Set the View
            view.SetView(newCentPt, vTarget, view.UpVector, viewDiffX, viewDiffY);
            // Zoom Out a little
            view.Zoom(0.9);
            // Writes the adjusted view back to the viewport it was copied from; nothing changes on
            // screen until this call.
            _MyDoc.GraphicsManager.SetViewportFromView((int)cv, view, true, false, false);
        }

        /// <summary>
        /// Zooms the current viewport to the combined extents of the given entities and, if asked,
        /// selects them afterwards. It returns without doing anything when the collection is null
        /// or empty, or when StartTransaction fails because a transaction or document lock is
        /// already held.
        /// </summary>
        public void NavigateTo(ICollection<Ename> enames, bool WithSelection)
        {
            if (enames == null)
                return;
            if (enames.Count < 1)
                return;
            if (!StartTransaction(true))
                return;
            Utils.SetFocusToDwgView();
            Extents3d extents = new Extents3d();
            bool hasExtents = false;
            // Entities that are null, erased, not Entities or that throw while opening are skipped
            // silently. The first valid one seeds the extents and each later one is merged in; for
            // example, boxes (0,0,0)-(1,1,1) and (2,0,0)-(3,1,1) combine to (0,0,0)-(3,1,1).
            foreach (Ename e in enames)
            {
                try
                {
                    ObjectId id = ToObjectId(e);
                    if (!id.IsNull && !id.IsErased)
                    {
                        Entity entToNav = CurrentTransaction(false).GetObject(id, OpenMode.ForRead) as Entity;
                        if (entToNav != null)
                        {
                            if (hasExtents)
                                extents.AddExtents(entToNav.GeometricExtents);
                            else
                            {
                                extents = entToNav.GeometricExtents;
                                hasExtents = true;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            ZoomWin(extents);
            // Commits, disposes and unlocks here, so the selection that follows runs with no
            // transaction or lock held by this scene.
            EndLastTransaction();
            if (WithSelection)
                SelectEntities(enames);
        }

        /// <summary>
        /// Returns the shared transaction, opening one on demand; withLock only matters when a new
        /// one is opened. GetEntities and GetSnapshot record beforehand whether the field was null,
        /// so they end only a transaction they caused.
        /// </summary>
        private Transaction CurrentTransaction(bool withLock = false)
        {
            if (_CurrentTransaction != null)
                return _CurrentTransaction;
            if (StartTransaction(withLock))
                return _CurrentTransaction;
            return null;
        }

        /// <summary>
        /// Fails when a transaction is already open, so calls do not nest. With withLock the
        /// document lock is taken first, and if this scene already holds it nothing is opened.
        /// </summary>
        public bool StartTransaction(bool withLock = false)
        {
            if (_CurrentTransaction != null)
                return false;
            if (withLock && !LockDocument())
                return false;
            _CurrentTransaction = _MyDoc.Database.TransactionManager.StartTransaction();

            return (_CurrentTransaction != null);
        }
        /// <summary>
        /// Commits rather than aborts, so changes made through the shared transaction are kept. The
        /// lock is released even when no transaction was open, so this also undoes a bare
        /// LockDocument.
        /// </summary>
        public void EndLastTransaction()
        {
            if (!Object.ReferenceEquals(_CurrentTransaction, null))
            {
                _CurrentTransaction.Commit();
                _CurrentTransaction.Dispose();
                _CurrentTransaction = null;
            }
            UnlockDocument();
        }
        /// <summary>
        /// Returns false when this scene already holds a lock, without taking another.
        /// </summary>
        public bool LockDocument()
        {
            if (_CurrentLock != null)
                return false;
            _CurrentLock = _MyDoc.LockDocument();
            return _CurrentLock != null;
        }
        /// <summary>
        /// Does nothing when no lock is held.
        /// </summary>
        public void UnlockDocument()
        {
            if (!Object.ReferenceEquals(_CurrentLock, null))
            {
                _CurrentLock.Dispose();
                _CurrentLock = null;
            }
        }
        /// <summary>
        /// An empty prompt is replaced by a default text, and a newline is put in front so the
        /// prompt starts on its own line. Only Cancel is reported, as -1; any other status returns
        /// the result's Value with NoError.
        /// </summary>
        public double SelectDistance(string PromptText, out Scene3DErrorCode e)
        {
            Utils.SetFocusToDwgView();
            if (PromptText == "")
                PromptText = "Pick two points:";
            PromptDoubleResult dbl = _MyDoc.Editor.GetDistance("\n" + PromptText);
            if (dbl.Status == PromptStatus.Cancel)
            {
                e = Scene3DErrorCode.Cancel;
                return -1;
            }

            e = Scene3DErrorCode.NoError;
            return dbl.Value;
        }
        /// <summary>
        /// Same as the shorter overload, except that UseDefaultValue makes the prompt offer
        /// DefaultValue.
        /// </summary>
        public double SelectDistance(string PromptText, double DefaultValue, string HelpID, out Scene3DErrorCode e)
        {
            Utils.SetFocusToDwgView();
            if (PromptText == "")
                PromptText = "Pick two points:";
            PromptDistanceOptions opt = new PromptDistanceOptions("\n" + PromptText);
            opt.DefaultValue = DefaultValue;
            opt.UseDefaultValue = true;

            PromptDoubleResult dbl = _MyDoc.Editor.GetDistance(opt);
            if (dbl.Status == PromptStatus.Cancel)
            {
                e = Scene3DErrorCode.Cancel;
                return -1;
            }

            e = Scene3DErrorCode.NoError;
            return dbl.Value;
        }

        /// <summary>
        /// Maps the filter kind to one of the three static filters; None and any other value give
        /// null.
        /// </summary>
        private static SelectionFilter GetSelectionFilter(SelectionFilterType selectionFilterType)
        {
            switch (selectionFilterType)
            {
                case SelectionFilterType.BarsOnly:
                    return _PBSelectionFilterBar;
                case SelectionFilterType.PanelsOnly:
                    return _PBSelectionFilterPanel;
                case SelectionFilterType.Default:
                    return _PBSelectionFilterDefault;
                default:
                    return null;
            }
        }
        /// <summary>
        /// Default and BarsOnly share the invalid-object handler, while PanelsOnly gets the
        /// stricter panel handler; None adds no handler. RemoveSelectionAddedHandler must be called
        /// with the same kind so the same delegate is detached.
        /// </summary>
        private void RegisterSelectionAddedHandler(SelectionFilterType selectionFilterType)
        {
            switch (selectionFilterType)
            {
                case SelectionFilterType.Default:
                case SelectionFilterType.BarsOnly:
                    _MyDoc.Editor.SelectionAdded += OnSelectionAddedInvalidObjectFilter;
                    break;
                case SelectionFilterType.PanelsOnly:
                    _MyDoc.Editor.SelectionAdded += OnSelectionAddedPanelOnlyFilter;
                    break;
            }
        }
        private void RemoveSelectionAddedHandler(SelectionFilterType selectionFilterType)
        {
            switch (selectionFilterType)
            {
                case SelectionFilterType.Default:
                case SelectionFilterType.BarsOnly:
                    _MyDoc.Editor.SelectionAdded -= OnSelectionAddedInvalidObjectFilter;
                    break;
                case SelectionFilterType.PanelsOnly:
                    _MyDoc.Editor.SelectionAdded -= OnSelectionAddedPanelOnlyFilter;
                    break;
            }
        }

        /// <summary>
        /// Runs for each batch the user adds during a Default or BarsOnly selection and drops
        /// entries by position. A PANEL or BAR whose data has no readable NAME is dropped, and an
        /// EXTR is dropped when its MAT reads as SYSTEM; mat is preset to SYSTEM before the read.
        /// </summary>
        private void OnSelectionAddedInvalidObjectFilter(object sender, SelectionAddedEventArgs e)
        {
            ObjectId[] added = e.AddedObjects.GetObjectIds();
            if (added == null)
                return;
            // Worked case: TYPE "BAR" with a NAME stays, TYPE "BAR" without one is removed, and an
            // entity whose TYPE reads as empty matches neither branch and stays.
            List<string> typesToCheck = new List<string> { _StringPanel, _StringBar };

            for (int i = 0; i < added.Length; ++i)
            {
                Ename en = ToEname(added[i]);
                // The data pointer is opened read-only for each added entity and closed at the end
                // of the same iteration.
                DtaFilePointer xrec = DtaFilePointer.open(DtaType.XREC, DtaFilePointer.kRead, en);
                string type = "";
                xrec.get(_KeyType, ref type);
                Ename n = new Ename();
                if (typesToCheck.Contains(type) && !xrec.get(_KeyName, ref n))
                    e.Remove(i);
                else if (type == _StringExtr)
                {
                    string mat = _StringSystem;
                    xrec.get(_KeyMat, ref mat);
                    if (mat == _StringSystem)
                        e.Remove(i);
                }
                DtaFilePointer.close(ref xrec);
            }
        }

        /// <summary>
        /// Stricter handler for PanelsOnly: it keeps an added entity only when its TYPE is PANEL
        /// and a NAME can be read. Unlike the other handler, it also removes an entity with no
        /// TYPE.
        /// </summary>
        private void OnSelectionAddedPanelOnlyFilter(object sender, SelectionAddedEventArgs e)
        {
            ObjectId[] added = e.AddedObjects.GetObjectIds();
            if (added == null)
                return;
            for (int i = 0; i < added.Length; ++i)
            {
                Ename en = ToEname(added[i]);
                DtaFilePointer xrec = DtaFilePointer.open(DtaType.XREC, DtaFilePointer.kRead, en);
                string type = "";
                Ename n = new Ename();
                xrec.get(_KeyType, ref type);
                if (type != _StringPanel || !xrec.get(_KeyName, ref n))
                    e.Remove(i);
                DtaFilePointer.close(ref xrec);
            }
        }

        /// <summary>
        /// Prompts for a single entity and returns its Ename, or null when nothing was picked. With
        /// a HelpAction, "?" is accepted as a keyword that runs the help and prompts again.
        /// </summary>
        public Ename SelectEntity(string PromptText, Action HelpAction, out Scene3DErrorCode errCode)
        {
            Utils.SetFocusToDwgView();
            Ename e = null;
            Editor ed = _MyDoc.Editor;
            Autodesk.AutoCAD.EditorInput.PromptEntityOptions opt = new Autodesk.AutoCAD.EditorInput.PromptEntityOptions(PromptText);
            if (HelpAction != null)
                opt.Keywords.Add("?");

            // Cancel leaves errCode at NoError and returns null; only statuses other than OK,
            // Cancel and Keyword set UnknownError.
            errCode = Scene3DErrorCode.NoError;
            PromptEntityResult res = null;
            do
            {
                res = ed.GetEntity(opt);
                if (res.Status == PromptStatus.OK)
                {
                    e = ToEname(res.ObjectId);
                    ed.WriteMessage("\n");
                }
                else if (res.Status == PromptStatus.Cancel)
                {

                }
                else if (res.Status == PromptStatus.Keyword)
                {
                    if (res.StringResult == "?" && HelpAction != null)
                        HelpAction();
                }
                else
                {
                    errCode = Scene3DErrorCode.UnknownError;
                }
            }
            while (res.Status == PromptStatus.Keyword);
            return e;
        }

        /// <summary>
        /// Interactive multi-entity pick that returns Enames of the picked, non-erased entities. It
        /// returns an empty collection on cancel or error, and null only for the invalid-argument
        /// case. excludedEntities are moved onto the locked temporary layer for the duration, so
        /// filters that exclude that layer reject them. selectionFilterType picks both the DXF
        /// filter and the SelectionAdded handler.
        /// </summary>
        public ICollection<Ename> SelectEntities(string PromptText, Action HelpAction, out Scene3DErrorCode e, SelectionFilterType selectionFilterType = SelectionFilterType.None, ICollection<Ename> excludedEntities = null)
        {
            // The help keyword is advertised by appending it to the prompt text, so a HelpAction
            // without a prompt is rejected with InvalidMethodSignature.
            if (HelpAction != null && PromptText == "")
            {
                e = Scene3DErrorCode.InvalidMethodSignature;
                return null;
            }

            Utils.SetFocusToDwgView();

            PromptSelectionOptions opt = new PromptSelectionOptions();
            if (PromptText != "")
                opt.MessageForAdding = PromptText;
            opt.MessageForRemoval = null;
            if (HelpAction != null && PromptText != "")
            {
                opt.Keywords.Add("?");
                // Typing "?" during selection calls HelpAction from this handler.
                opt.KeywordInput += delegate (object sender, SelectionTextInputEventArgs eventArgs)
                {
                    if (eventArgs.Input == "?")
                    {
                        HelpAction();
                    }
                };
                opt.MessageForAdding += " " + opt.Keywords.GetDisplayString(true);
            }
            // Any pickfirst set already selected is saved and cleared before prompting. It is put
            // back only when the user cancels, so a completed pick replaces it.
            PromptSelectionResult impliedSelection = _MyDoc.Editor.SelectImplied();
            SelectionSet impliedSelectionSet = null;
            bool IPSet = false;
            if (impliedSelection.Status == PromptStatus.OK)
            {
                impliedSelectionSet = impliedSelection.Value;
                _MyDoc.Editor.SetImpliedSelection(new ObjectId[0]);
                IPSet = true;
            }
            ViewTableRecord oldView = _MyDoc.Editor.GetCurrentView();
            ICollection<Ename> retVal = new Collection<Ename>();
            // This transaction is local and separate from the shared one, and it is never
            // committed. Disposing it at the end of the using block aborts it, which rolls back
            // the temporary layer and the layer changes made by LockEntities.
            using (Transaction tr = _MyDoc.Database.TransactionManager.StartTransaction())
            {
                // The layer is created locked, and LockEntities only acts when the layer exists,
                // so this call must come first.
                CreateLayer(_LockedLayerName, tr, true);
                LockEntities(excludedEntities, _LockedLayerName, tr);
                SelectionFilter filter = GetSelectionFilter(selectionFilterType);
                // The handler is attached only around this GetSelection call and detached right
                // after it returns.
                RegisterSelectionAddedHandler(selectionFilterType);
                PromptSelectionResult entHandles = _MyDoc.Editor.GetSelection(opt, filter);
                RemoveSelectionAddedHandler(selectionFilterType);
                switch (entHandles.Status)
                {
                    case PromptStatus.Cancel:
                        e = Scene3DErrorCode.Cancel;
                        if (IPSet && impliedSelectionSet != null)
                            _MyDoc.Editor.SetImpliedSelection(impliedSelectionSet);
                        break;
                    case PromptStatus.OK:
                        // Each returned id is opened for read and kept only if it is a non-erased
                        // Entity with a non-empty Ename.
                        ObjectIdCollection ids = new ObjectIdCollection(entHandles.Value.GetObjectIds());

                        foreach (ObjectId id in ids)
                        {
                            if (!id.IsNull && !id.IsErased)
                            {
                                Entity ent = tr.GetObject(id, OpenMode.ForRead) as Entity;
                                if (ent != null && !ent.IsErased)
                                {
                                    Ename n = ToEname(id);
                                    if (!Ename.isNullOrEmpty(n))
                                        retVal.Add(n);
                                }
                            }
                        }
                        e = Scene3DErrorCode.NoError;
                        break;
                    default:
                        e = Scene3DErrorCode.UnknownError;
                        break;
                }
                // The view current at the end of the prompt is captured here; after the
                // transaction closes, SetCurrentView applies it again and regenerates.
                oldView = _MyDoc.Editor.GetCurrentView();
                // RemoveLayer erases the temporary layer only when the purge check finds it
                // unreferenced, and returns false otherwise.
                RemoveLayer(_LockedLayerName, tr);
            }
            SetCurrentView(oldView);
            return retVal;
        }

        /// <summary>
        /// Sets the editor selection to the given entities, skipping null and erased ids;
        /// Utils.SelectObjects is not called when none remain.
        /// </summary>
        public void SelectEntities(ICollection<Ename> enames)
        {
            Utils.SetFocusToDwgView();
            List<ObjectId> ids = new List<ObjectId>();
            foreach (Ename e in enames)
            {
                ObjectId id = ToObjectId(e);
                if (!id.IsNull && !id.IsErased)
                    ids.Add(id);
            }
            if (ids.Count > 0)
                Utils.SelectObjects(ids.ToArray());
        }

        /// <summary>
        /// Collects every entity in the drawing whose DXF type starts with CPL or ATH, with no
        /// prompt, and returns an empty collection when SelectAll fails. A transaction is started
        /// lazily by the first CurrentTransaction call and ended here only if none was open on
        /// entry. On a failed SelectAll the method returns before any transaction is started.
        /// </summary>
        public ReadOnlyCollection<Ename> GetEntities()
        {
            bool startedTrans = (_CurrentTransaction == null);
            Utils.SetFocusToDwgView();

            TypedValue[] filter = {
                                            new TypedValue((int)DxfCode.Operator, "<OR"),
                                            new TypedValue((int)DxfCode.Start, "CPL*"),
                                            new TypedValue((int)DxfCode.Start, "ATH*"),
                                            new TypedValue((int)DxfCode.Operator, "OR>")
                                        };
            SelectionFilter sf = new SelectionFilter(filter);
            PromptSelectionResult entHandles = _MyDoc.Editor.SelectAll(sf);
            Collection<Ename> retVal = new Collection<Ename>();
            if (entHandles.Status != PromptStatus.OK)
                return new ReadOnlyCollection<Ename>(retVal);

            ObjectIdCollection ids = new ObjectIdCollection(entHandles.Value.GetObjectIds());

            foreach (ObjectId id in ids)
            {
                // Each id is opened for read in the shared transaction before its Ename is taken.
                CurrentTransaction().GetObject(id, OpenMode.ForRead);
                Ename n = ToEname(id);
                if (!Ename.isNullOrEmpty(n))
                    retVal.Add(n);
            }
            if (startedTrans)
                EndLastTransaction();
            return new ReadOnlyCollection<Ename>(retVal);
        }
        /// <summary>
        /// Any exception while reading the layer table is swallowed and reported as false.
        /// </summary>
        private bool LayerExists(string layerName, Transaction transaction)
        {
            try
            {
                Database db = _MyDoc.Database;
                LayerTable lt = transaction.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                if (lt != null)
                {
                    if (lt.Has(layerName))
                        return true;
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Returns true when the layer already exists, leaving its lock state as it is; a new layer
        /// gets the requested lock state. An empty name returns false.
        /// </summary>
        private bool CreateLayer(string layerName, Transaction transaction, bool lockLayer)
        {
            if (layerName == "")
                return false;
            if (LayerExists(layerName, transaction))
                return true;
            Database db = _MyDoc.Database;
            LayerTable lt = transaction.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            if (lt == null)
                return false;
            using (LayerTableRecord ltr = new LayerTableRecord())
            {
                if (layerName != "")
                    ltr.Name = layerName;

                ltr.IsLocked = lockLayer;

                // The table is opened for read first and upgraded to write only when a layer is
                // actually added.
                lt.UpgradeOpen();
                lt.Add(ltr);

                // Registers the new record with the transaction, so it is committed or aborted
                // together with it.
                transaction.AddNewlyCreatedDBObject(ltr, true);
            }
            return true;
        }
        /// <summary>
        /// Database.Purge removes from the collection every id that is still referenced, for
        /// example by entities on the layer. The layer is therefore erased only when nothing uses
        /// it, and the method then returns true even if Erase throws. A missing layer, or one the
        /// purge keeps, gives false.
        /// </summary>
        private bool RemoveLayer(string layerName, Transaction transaction)
        {
            if (!LayerExists(layerName, transaction))
                return false;
            Database db = _MyDoc.Database;
            LayerTable lt = transaction.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            if (lt == null)
                return false;
            ObjectIdCollection layersToPurge = new ObjectIdCollection();
            layersToPurge.Add(lt[layerName]);
            db.Purge(layersToPurge);
            if (layersToPurge.Count > 0)
            {
                LayerTableRecord ltr = transaction.GetObject(layersToPurge[0], OpenMode.ForWrite) as LayerTableRecord;
                try
                {
                    ltr.Erase(true);
                }
                catch
                {
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Moves each given entity onto the locked layer and returns a map from its id to its
        /// former layer name. Entities already on a locked layer, erased or failing to open are
        /// left where they are. Nothing happens when enames is null or the layer is missing.
        /// </summary>
        private Dictionary<ObjectId, string> LockEntities(ICollection<Ename> enames, string lockedLayerName, Transaction transaction)
        {
            Dictionary<ObjectId, string> mapIdToLayer = new Dictionary<ObjectId, string>();
            if (enames == null || !LayerExists(lockedLayerName, transaction))
                return mapIdToLayer;
            foreach (Ename e in enames)
            {
                try
                {
                    ObjectId id = ToObjectId(e);
                    if (!id.IsNull && !id.IsErased)
                    {
                        Entity ent = transaction.GetObject(id, OpenMode.ForRead, false, false) as Entity;
                        if (ent != null)
                        {
                            ObjectId layId = ent.LayerId;
                            if (!layId.IsNull)
                            {
                                if (!ent.LayerId.IsErased)
                                {
                                    LayerTableRecord ltr = transaction.GetObject(ent.LayerId, OpenMode.ForRead) as LayerTableRecord;
                                    if (ltr != null && !ltr.IsLocked)
                                    {
                                        ent.UpgradeOpen();
                                        // When the target layer is locked, as SelectEntities
                                        // creates it, a repeated Ename is not moved twice: after
                                        // the first move it sits on a locked layer and fails the
                                        // IsLocked test above.
                                        mapIdToLayer.Add(id, ent.Layer);
                                        ent.Layer = lockedLayerName;
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            return mapIdToLayer;
        }
        /// <summary>
        /// Puts each entity in the map back on its recorded layer; the last GetObject argument
        /// opens it even though it sits on a locked layer. A failure for one entity is skipped.
        /// </summary>
        private void UnlockEntities(Dictionary<ObjectId, string> mapIdToLayer, string lockedLayerName, Transaction transaction)
        {
            foreach (KeyValuePair<ObjectId, string> kvp in mapIdToLayer)
            {
                try
                {
                    Entity ent = transaction.GetObject(kvp.Key, OpenMode.ForWrite, false, true) as Entity;
                    if (ent != null)
                    {
                        ent.Layer = kvp.Value;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Text goes to the command line unchanged; no newline is added.
        /// </summary>
        public void DisplayMessage(string message)
        {
            _MyDoc.Editor.WriteMessage(message);
        }

        public IProgressBar GetProgressBar()
        {
            if (_ProgressBar == null)
                _ProgressBar = new RalvoNor.GUI.ACADProgressBar();
            return _ProgressBar;
        }

        /// <summary>
        /// Renders the given entities into a bitmap of the requested size on an off-screen device,
        /// using a 2D wireframe copy of the active viewport's view. The entities themselves are not
        /// changed: clones are transformed and drawn instead.
        /// </summary>
        public Bitmap GetSnapshot(ICollection<Ename> e, Size size, ViewType vType, Color backgroundColor, bool keepTransaction = false)
        {
            Autodesk.AutoCAD.GraphicsSystem.Manager man = _MyDoc.GraphicsManager;
            Bitmap retVal = null;
            bool startedTrans = (_CurrentTransaction == null);
            using (Autodesk.AutoCAD.GraphicsSystem.View view = new Autodesk.AutoCAD.GraphicsSystem.View())
            {
                short cv = (short)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("CVPORT");
                _MyDoc.GraphicsManager.SetViewFromViewport(view, cv);
                view.VisualStyle = new VisualStyle(VisualStyleType.Wireframe2D);
                Autodesk.AutoCAD.GraphicsSystem.KernelDescriptor kd = new Autodesk.AutoCAD.GraphicsSystem.KernelDescriptor();
                kd.addRequirement(Autodesk.AutoCAD.UniqueString.Intern("3D Drawing"));
                // The kernel is chosen by the "3D Drawing" requirement and used for both the
                // device and the model.
                Autodesk.AutoCAD.GraphicsSystem.GraphicsKernel kernel = Autodesk.AutoCAD.GraphicsSystem.Manager.AcquireGraphicsKernel(kd);
                using (Autodesk.AutoCAD.GraphicsSystem.Device d = man.CreateAutoCADOffScreenDevice(kernel))
                {
                    d.OnSize(size);
                    d.DeviceRenderType = Autodesk.AutoCAD.GraphicsSystem.RendererType.Default;
                    d.BackgroundColor = backgroundColor;
                    d.Add(view);
                    d.Update();
                    try
                    {
                        Autodesk.AutoCAD.GraphicsSystem.Model model = man.CreateAutoCADModel(kernel);
                        try
                        {
                            // The default camera looks down from +Z at the origin with Y up; only
                            // YNeg and Iso change it, and any other value keeps this top view.
                            // Positions act as directions, since ZoomExtents later frames the
                            // extents.
                            Point3d vPos = new Point3d(0.0, 0.0, 1.0);
                            Point3d vTarget = Point3d.Origin;
                            Vector3d vUp = Vector3d.YAxis;
                            switch (vType)
                            {
                                case ViewType.YNeg:
                                    vPos = new Point3d(-1, 0, 0);
                                    vUp = Vector3d.ZAxis;
                                    break;
                                case ViewType.Iso:
                                    vPos = new Point3d(1, -1, 1);
                                    vUp = Vector3d.ZAxis;
                                    // Worked values: Z rotated 45 degrees about X gives (0, -0.71,
                                    // 0.71), and that rotated 45 degrees about Z gives about (0.5,
                                    // -0.5, 0.71).
                                    vUp = vUp.RotateBy(Math.PI / 4.0, Vector3d.XAxis);
                                    vUp = vUp.RotateBy(Math.PI / 4.0, Vector3d.ZAxis);
                                    break;
                            }
                            bool firstEnt = true;
                            Matrix3d matInverted = Matrix3d.Identity;
                            Extents3d extAll = new Extents3d();
                            bool hasExtents = false;
                            foreach (Ename en in e)
                            {
                                try
                                {
                                    ObjectId id = ToObjectId(en);
                                    if (id.IsNull || id.IsErased)
                                        continue;
                                    Entity ent = CurrentTransaction().GetObject(id, OpenMode.ForRead) as Entity;
                                    if (ent != null)
                                    {
                                        Entity clone = ent.Clone() as Entity;
                                        if (firstEnt)
                                        {
                                            // Every clone is transformed by the inverse of the
                                            // first clone's ECS, so all of them are drawn in the
                                            // first entity's own coordinate system and keep their
                                            // positions relative to it.
                                            matInverted = clone.Ecs.Inverse();
                                            firstEnt = false;
                                        }
                                        clone.TransformBy(matInverted);
                                        Extents3d ext = clone.GeometricExtents;
                                        // Extents are merged the same way as in NavigateTo;
                                        // entities that throw are skipped.
                                        if (hasExtents)
                                            extAll.AddExtents(ext);
                                        else
                                        {
                                            extAll = ext;
                                            hasExtents = true;
                                        }
                                        view.Add(clone, model);
                                    }
                                }
                                catch
                                {
                                }
                            }
                            view.SetView(vPos, vTarget, vUp, 1, 1);
                            // ZoomExtents fits the merged extents, and Zoom(0.9) then leaves a
                            // margin around them.
                            view.ZoomExtents(extAll.MinPoint, extAll.MaxPoint);
                            view.Zoom(0.9);
                            // The capture rectangle runs from (0, 0) to one pixel short of the
                            // width and height.
                            retVal = view.GetSnapshot(new System.Drawing.Rectangle(0, 0, size.Width - 1, size.Height - 1));
                        }
                        finally
                        { model.Dispose(); }
                    }
                    finally
                    {
                        // The view is emptied of the clones and detached from the device before
                        // both are disposed by their using blocks.
                        if (view != null)
                        {
                            view.EraseAll();
                            d.Erase(view);
                        }
                    }
                }
            }
            // With keepTransaction set, a transaction opened here stays open for later calls;
            // otherwise one is ended only if none was open on entry.
            if (!keepTransaction)
            {
                if (startedTrans)
                    EndLastTransaction();
            }
            return retVal;
        }

        /// <summary>
        /// For each name that dictDir lists under Path, looks up the XREC at the pair Path, name
        /// and appends it to Res on success. Res itself is returned, and a null Res gives null.
        /// </summary>
        public ICollection<Ename> ReadDictList(string Path, ICollection<Ename> Res)
        {
            if (Res == null)
                return null;
            string[] accessArray = new string[] { Path, "" };
            Ename res = new Ename();
            foreach (string name in DalreLor.Main.dictDir(Path))
            {
                accessArray[1] = name;
                if (DalreLor.Main.dictXRec(ref res, accessArray, false))
                   Res.Add(res);
            }
            return Res;
        }

        /// <summary>
        /// Turns the modified-pieces configuration item into a map from Ename to change kind.
        /// Returns null when the item is absent and an empty map when it has no usable keys.
        /// </summary>
        public IDictionary<Ename, DWGItemChangeType> GetSynchronizationData()
        {
            object[] keys = new object[0];
            DataItem dtaPieces = DalreLor.Main.cfgGet(_KeyPiecesModified);
            if (dtaPieces == null)
                return null;
            dtaPieces.getKeyList(ref keys);
            Dictionary<Ename, DWGItemChangeType> retVal = new Dictionary<Ename, DWGItemChangeType>();
            foreach (object key in keys)
            {
                string strKey = key.ToString();
                // Keys are hexadecimal handle strings, so a key of "1A3" becomes handle 419 before
                // the ObjectId lookup.
                long l = Convert.ToInt64(strKey, 16);
                Handle h = new Handle(l);
                ObjectId id = ObjectId.Null;
                try
                {
                    // A handle the database can't resolve throws and leaves id null; ToEname then
                    // returns null and the key is skipped.
                    id = _MyDoc.Database.GetObjectId(false, h, 0);
                }
                catch
                {
                }
                Ename en = ToEname(id);
                if (en != null)
                {
                    int change = -1;
                    dtaPieces.get(key, ref change);
                    // Codes left at -1, or with no matching DWGItemChangeType member, are dropped.
                    if (change != -1 && Enum.IsDefined(typeof(DWGItemChangeType), change))
                    {
                        DWGItemChangeType c = (DWGItemChangeType)change;
                        retVal.Add(en, c);
                    }
                }
            }
            return retVal;
        }
        public void ClearSynchronizationData()
        {
            DalreLor.Main.cfgSet(_KeyPiecesModified, null);
        }
        public void Focus()
        {
            Utils.SetFocusToDwgView();
        }
        /// <summary>
        /// The string is queued rather than run at once, so it has not executed when this method
        /// returns. The document is activated and the command is not echoed.
        /// </summary>
        public void ExecuteString(string StringToExecute)
        {
            if (_MyDoc != null)
                _MyDoc.SendStringToExecute(StringToExecute, true, false, false);
        }

        /// <summary>
        /// Runs action inside DocumentCollection.ExecuteInCommandContextAsync, found by reflection,
        /// while holding the document lock. If the method isn't found, Invoke on the null
        /// MethodInfo throws and the catch ends the call, so the action never runs. An exception
        /// from the action is swallowed the same way.
        /// </summary>
        public async Task ExecuteAsync(Action action)
        {
            try
            {
                var executeAsyncTask = typeof(DocumentCollection).GetMethod("ExecuteInCommandContextAsync");

                Func<object, Task> actionAsync = async (o) => {
                    // If this scene already holds a lock, LockDocument returns false and the
                    // action is skipped without error.
                    if (LockDocument())
                    {
                        try
                        {
                            action();
                        }
                        finally
                        {
                            // The lock is released even when the action throws.
                            UnlockDocument();
                        }
                    }
                };


                // The delegate and a null data object are passed as the two arguments. The result
                // is awaited through dynamic, since its type is only known at run time.
                dynamic task = executeAsyncTask.Invoke(
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager,
                    new object[] { actionAsync, null });
                await task;
            }
            catch
            {
            }
        }
    }
}
