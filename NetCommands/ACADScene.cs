/*
 * Connects an AutoCAD document to the IScene3D interface: it prompts the user for distances,
 * single entities and filtered selections, zooms and selects entities, renders off-screen
 * snapshots, and reads or clears a synchronization list kept in configuration data. Entities cross
 * the interface as Ename values, which ToEname and ToObjectId convert to and from ObjectId. The
 * class holds at most one open transaction and one document lock in fields. StartTransaction and
 * LockDocument refuse a second one, and EndLastTransaction commits the transaction and releases
 * both. Methods that read entities through CurrentTransaction() start a transaction lazily and end
 * it only if they started it themselves. Selection prompts pair a DXF selection filter with a
 * SelectionAdded handler, and they move excluded entities onto a temporary locked layer while the
 * prompt runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Drawing;

using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.GraphicsSystem;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Geometry;


using SolriNia.Interfaces;
using RalvoNor.GUI;

using DalreLor;
using Point3d = Autodesk.AutoCAD.Geometry.Point3d;
using Vector3d = Autodesk.AutoCAD.Geometry.Vector3d;
using Matrix3d = Autodesk.AutoCAD.Geometry.Matrix3d;

using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace NetCommands
{
    public class ACADScene : IScene3D
    {
        /// <summary>
        /// Document that every prompt, transaction, lock and view operation acts on, set once by
        /// the constructor.
        /// </summary>
        private Document _MyDoc;
        /// <summary>
        /// The single open transaction shared by the methods that read entities; null when none is
        /// open, which IsBusy and the isLocalTransaction checks rely on.
        /// </summary>
        private Transaction _CurrentTransaction;
        /// <summary>
        /// Lock taken by LockDocument and released by UnlockDocument; non-null means this instance
        /// already holds a lock.
        /// </summary>
        private DocumentLock _CurrentLock;
        /// <summary>
        /// Created on the first GetProgressBar call and returned again on every later call.
        /// </summary>
        private ACADProgressBar _ProgressBar;

        /// <summary>
        /// Temporary locked layer used during SelectEntities; all three selection filters reject
        /// entities placed on it.
        /// </summary>
        private const string _LockedLayerName = "PB_LOCKED_LAYER";

        /// <summary>
        /// Configuration and xrecord keys read through DtaFilePointer and Main; TYPE and NAME drive
        /// the selection handlers, MAT decides whether EXTR items are kept.
        /// </summary>
        private static readonly DataKey _KeyType = new DataKey("TYPE");
        private static readonly DataKey _KeyName = new DataKey("NAME");
        private static readonly DataKey _KeyMat = new DataKey("MAT");
        private static readonly DataKey _KeyPiecesModified = new DataKey("*PIECES_MODIFIED*");

        /// <summary>
        /// Matches entity types starting with CPL or ATH, plus 3DSOLID and INSERT, but not
        /// CPL_ELEVATION or CPL_LEADER, and nothing on _LockedLayerName.
        /// </summary>
        private static readonly SelectionFilter _PBSelectionFilterDefault = 
            new SelectionFilter(
            new TypedValue[]{new TypedValue((int)DxfCode.Operator, "<AND"),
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
                                                                      new TypedValue((int)DxfCode.LayerName, _LockedLayerName),
                                                                      new TypedValue((int)DxfCode.Operator, "OR>"),
                                                                      new TypedValue((int)DxfCode.Operator, "NOT>"),
                                                                      new TypedValue((int)DxfCode.Operator, "AND>")});

        /// <summary>
        /// Accepts only ATH_BAR entities that are not on _LockedLayerName.
        /// </summary>
        private static readonly SelectionFilter _PBSelectionFilterBar =
            new SelectionFilter(
            new TypedValue[]{new TypedValue((int)DxfCode.Operator, "<AND"),
                                                                      new TypedValue((int)DxfCode.Start, "ATH_BAR"),
                                                                      new TypedValue((int)DxfCode.Operator, "<NOT"),
                                                                      new TypedValue((int)DxfCode.LayerName, _LockedLayerName),
                                                                      new TypedValue((int)DxfCode.Operator, "NOT>"),
                                                                      new TypedValue((int)DxfCode.Operator, "AND>")});

        /// <summary>
        /// Accepts CPL_PLATE and ATH_POLY entities that are not on _LockedLayerName; the panel
        /// handler then narrows the selection further by xrecord data.
        /// </summary>
        private static readonly SelectionFilter _PBSelectionFilterPanel =
            new SelectionFilter(
            new TypedValue[]{new TypedValue((int)DxfCode.Operator, "<AND"),
                                                                      new TypedValue((int)DxfCode.Operator, "<OR"),
                                                                      new TypedValue((int)DxfCode.Start, "CPL_PLATE"),
                                                                      new TypedValue((int)DxfCode.Start, "ATH_POLY"),
                                                                      new TypedValue((int)DxfCode.Operator, "OR>"),
                                                                      new TypedValue((int)DxfCode.Operator, "<NOT"),
                                                                      new TypedValue((int)DxfCode.LayerName, _LockedLayerName),
                                                                      new TypedValue((int)DxfCode.Operator, "NOT>"),
                                                                      new TypedValue((int)DxfCode.Operator, "AND>")});

        //IScene3D implementation methods
        
        private const string _StringCmdActive = "CMDACTIVE";
        /// <summary>
        /// Values of the TYPE key that the SelectionAdded handlers compare against; an EXTR item is
        /// judged by its MAT value instead of its NAME.
        /// </summary>
        private const string _StringPanel = "PANEL";
        private const string _StringBar = "BAR";
        
        private const string _StringExtr = "EXTR";
        private const string _StringSystem = "SYSTEM";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="doc">The AcadDocument.</param>
        public ACADScene(Document doc)
        {
            _MyDoc = doc;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~ACADScene()
        {
        }

        //IScene3D
        public bool IsBusy()
        {
            try
            {
                // CMDACTIVE is non-zero while a command, script or dialog is running, so only a
                // zero value allows the scene to be treated as idle.
                var acCmdActive = AcadApp.GetSystemVariable(_StringCmdActive);
                int val = -1;
                // A missing value, a value that can't be parsed, or any exception thrown while
                // reading it is treated as busy, so callers wait rather than act during an active
                // command.
                if (acCmdActive == null)
                    return true;
                if (!int.TryParse(acCmdActive.ToString(), out val))
                    return true;
                if (val != 0)
                    return true;
                // Even when no command is active, an open transaction from StartTransaction keeps
                // the scene busy until EndLastTransaction runs.
                return _CurrentTransaction != null;
            }
            catch
            {
                return true;
            }
        }

        //IScene3D
        public bool LockedView
        {
            get
            {
                // TileMode is false while a paper-space layout is active, so the view counts as
                // locked there; a document with no database counts as locked too, and ZoomWin then
                // does nothing.
                if (_MyDoc.Database == null)
                    return true;
                return !(_MyDoc.Database.TileMode);
            }
        }

        private Ename ToEname(ObjectId id)
        {
            // A null ObjectId maps to a null Ename, which lets callers such as
            // GetSynchronizationData skip a handle they could not resolve by testing for null.
            if (id.IsNull)
                return null;

            Ename e = new Ename();
            // The Ename is filled from the numeric value of the id's old-style object pointer.
            e.fromOldId((long)(IntPtr)id.OldIdPtr);

            return e;
        }

        private ObjectId  ToObjectId(Ename e)
        {
            // Reverses ToEname: a null or empty Ename gives ObjectId.Null, and otherwise the
            // pointer held in e0 becomes the ObjectId again.
            if (Ename.isNullOrEmpty(e))
                return ObjectId.Null;

            IntPtr ptrIdOld = new IntPtr(e.e0);
            return new ObjectId(ptrIdOld);
        }


        private void SetCurrentView(ViewTableRecord view)
        {
            Editor ed = _MyDoc.Editor;
            // Regen redraws the drawing after the view has been replaced, so the display matches
            // the restored view.
            ed.SetCurrentView(view);
            ed.Regen();
        }

        /// <summary>
        /// Zooms the current viewport to fit the given extents.
        /// </summary>       
        private void ZoomWin(Extents3d extents)
        {
            // Only model space (TileMode on) is zoomed; in a paper-space layout the call returns
            // without changing anything.
            if ( !LockedView )
            {
                Autodesk.AutoCAD.GraphicsSystem.View view = new Autodesk.AutoCAD.GraphicsSystem.View();
                // CVPORT identifies the active viewport, so the graphics view copied below and
                // written back at the end both refer to the viewport the user sees.
                Int16 vPortNum =(Int16) AcadApp.GetSystemVariable("CVPORT");

                _MyDoc.GraphicsManager.SetViewFromViewport(view, vPortNum);

                //1. get the view wdith and height
                ViewTableRecord curView = _MyDoc.Editor.GetCurrentView();
                // The aspect ratio of the current view, used below so the new view keeps the
                // viewport's proportions; for a 200 by 100 view the ratio is 2.
                double ratio = curView.Width / curView.Height;

                //2. caclulate a new proper view.
                Vector3d viewVec = (view.Target - view.Position).GetNormal();
                // The midpoint of the extents becomes the new view target.
                Point3d center = extents.MinPoint + (0.5 * (extents.MaxPoint - extents.MinPoint));
                // The camera position is placed one unit back from the center along the current
                // viewing direction, so the direction of view stays the same and only the target
                // moves.
                Point3d targetPoint = center - viewVec;

                //new view: we need to rotate the extents to use correct height and width
                CoordinateSystem3d cs = view.ViewingMatrix.CoordinateSystem3d;

                // The extents are measured in view coordinates so that width and height refer to
                // the screen axes rather than world X and Y. Extents3d is a struct, so this
                // transform changes only the local copy and not the caller's value.
                Matrix3d World2View = Matrix3d.AlignCoordinateSystem(Point3d.Origin, Vector3d.XAxis,
                                                                        Vector3d.YAxis, Vector3d.ZAxis,
                                                                        cs.Origin, cs.Xaxis, cs.Yaxis, cs.Zaxis);
                extents.TransformBy(World2View);

                double width = extents.MaxPoint.X - extents.MinPoint.X;
                double height = extents.MaxPoint.Y - extents.MinPoint.Y;

                // The smaller side is enlarged to match the viewport ratio. With ratio 2 and
                // extents 10 by 8, width/ratio is 5, which is not greater than 8, so the width
                // becomes 8*2 = 16 and the window becomes 16 by 8.
                if (ratio >= 1.0)
                {
                    if (width / ratio > height)
                        height = width / ratio;
                    else
                        width = height * ratio;
                }
                else
                {
                    // For a tall viewport, the same rule is applied the other way round. With
                    // ratio 0.5 and extents 10 by 8, height*ratio is 4, which is not greater than
                    // 10, so the height becomes 10/0.5 = 20.
                    if (height * ratio > width)
                        width = height * ratio;
                    else
                        height = width / ratio;
                }

                view.SetView(targetPoint, center, view.UpVector, width, height);
                // A 0.9 zoom factor leaves a margin around the fitted extents.
                view.Zoom(0.9);

                // Copies the computed view back into the active viewport, which makes the zoom
                // visible.
                _MyDoc.GraphicsManager.SetViewportFromView(vPortNum, view, true, false, false);
            }
        }


        /// <summary>
        /// Zooms to the given entities.
        /// </summary>
        public void NavigateTo(ICollection<Ename> enames, bool WithSelection)
        {
            // Null or empty input returns at once, without starting a transaction or moving focus.
            if (enames == null || enames.Count < 1)
                return;

            // The transaction is started with a document lock, and this fails if a transaction is
            // already open; the method then returns without zooming or selecting.
            if (!StartTransaction(true))
                return;

            Utils.SetFocusToDwgView(); 
            
            Extents3d extents = new Extents3d();
            bool hasExtents = false;

            foreach (Ename e in enames)
            {
                // An entity that can't be opened or has no geometric extents is skipped, so one
                // bad name doesn't stop the zoom to the others.
                try
                {
                    ObjectId id = ToObjectId(e);
                    if ( ! id.IsNull && ! id.IsErased)
                    {
                        Entity ent = CurrentTransaction().GetObject(id, OpenMode.ForRead) as Entity;
                        if (ent != null)
                        {
                            // The first readable entity sets the extents and each later one widens
                            // them, so the result is the union of their bounding boxes.
                            if (hasExtents)
                                extents.AddExtents(ent.GeometricExtents);
                            else
                            {
                                extents = ent.GeometricExtents;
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

            // The transaction and lock are released before selecting, because
            // SelectEntities(enames) doesn't need them.
            EndLastTransaction();
            
            if (WithSelection)
                SelectEntities(enames); 
        }

        /// <summary>
        /// Returns the current transaction, starting one if needed; null on failure.
        /// </summary>
        private Transaction CurrentTransaction(bool withLock = false)
        {
            // Reuses the open transaction if there is one; otherwise it starts one, without a
            // document lock unless withLock is set. Callers that compare _CurrentTransaction with
            // null beforehand can tell whether the transaction they get was started for them.
            if (_CurrentTransaction != null)
                return _CurrentTransaction;
            if (StartTransaction(withLock))
                return _CurrentTransaction;
            return null;
        }

        
        /// <summary>
        /// Returns true on success.
        /// </summary>
        public bool StartTransaction(bool withLock=false)
        {
            // Returns false instead of nesting: only one transaction is tracked, so a second start
            // would lose the first one.
            if (_CurrentTransaction != null)
                return false;
            // If the lock can't be taken, for example because this instance already holds one, no
            // transaction is started.
            if (withLock)
                if (!LockDocument())
                    return false;
            _CurrentTransaction = _MyDoc.Database.TransactionManager.StartTransaction();

            return _CurrentTransaction != null;
        }

        public void EndLastTransaction()
        {
            if (_CurrentTransaction != null)
            {
                // Commits before disposing, so changes made through CurrentTransaction() are kept;
                // disposing without committing would undo them.
                _CurrentTransaction.Commit();
                _CurrentTransaction.Dispose();
                _CurrentTransaction = null;
            }

            // Releases the lock even when no transaction was open, so this method also undoes a
            // LockDocument call made on its own.
            UnlockDocument();
        }

        /// <returns>True on success.</returns>
        public bool LockDocument()
        {
            // Only one lock is held at a time; a second call returns false and leaves the existing
            // lock in place.
            if (_CurrentLock != null)
                return false;
            _CurrentLock = _MyDoc.LockDocument();

            return _CurrentLock != null;
        }

        public void UnlockDocument()
        {
            if (_CurrentLock != null)
            {
                _CurrentLock.Dispose();
                _CurrentLock = null;
            }
        }

        /// <summary>
        /// Ask the user the select a distance in the current scene.
        /// </summary>
        /// <returns>The distance.</returns>
        public double SelectDistance(string PromptText, out Scene3DErrorCode e)
        {
            Utils.SetFocusToDwgView();
            
            // An empty prompt is replaced by a default text; the "\n" prefix starts the prompt on
            // a new command-line line.
            if (PromptText == "")
                PromptText = "Pick two points:";
            PromptDoubleResult prDouble = _MyDoc.Editor.GetDistance("\n" + PromptText);

            // Only Cancel is reported as an error, with -1 as the distance; any other status
            // returns eNoError together with the prompt's value.
            if (prDouble.Status == PromptStatus.Cancel)
            {
                e = Scene3DErrorCode.eUserCancel;
                //Seems to be required by the caller.
                return -1;
            }

            e = Scene3DErrorCode.eNoError;
            return prDouble.Value;
        }

        /// <summary>
        /// Ask the user the select a distance in the current scene.
        /// </summary>
        /// <returns>The distance.</returns>
        public double SelectDistance(string PromptText, double DefaultValue, string HelpID, out Scene3DErrorCode e)
        {
            Utils.SetFocusToDwgView();

            if (PromptText == "")
                PromptText = "Pick two points:";
            PromptDistanceOptions ptOptions = new PromptDistanceOptions("\n" + PromptText);
            // Pressing Enter at the prompt accepts DefaultValue.
            ptOptions.DefaultValue = DefaultValue;
            ptOptions.UseDefaultValue = true;
            PromptDoubleResult prDouble = _MyDoc.Editor.GetDistance(ptOptions);

            // As in the other overload, Cancel returns -1 with eUserCancel, and every other status
            // is reported as eNoError.
            if (prDouble.Status == PromptStatus.Cancel)
            {
                e = Scene3DErrorCode.eUserCancel;
                return -1;
            }

            e = Scene3DErrorCode.eNoError;
            return prDouble.Value;
        }
        
        private static SelectionFilter GetSelectionFilter(SelectionFilterType selectionFilterType)
        {
            // Each filter type maps to one of the static filters.
            switch (selectionFilterType)
            {
                case SelectionFilterType.eFilterBar:
                    return _PBSelectionFilterBar;
                case SelectionFilterType.eFilterPanel:
                    return _PBSelectionFilterPanel;
                case SelectionFilterType.eFilterDefault:
                    return _PBSelectionFilterDefault;
            }
            // eFilterNone and any other value give null, which lets GetSelection accept every
            // entity type.
            return null;
        }

        private void RegisterSelectionAddedHandler(SelectionFilterType selectionFilterType)
        {
            // The default and bar filters share the handler that removes invalid PANEL, BAR and
            // EXTR items; the panel filter uses the stricter handler; any other type attaches no
            // handler.
            switch (selectionFilterType)
            {
                case SelectionFilterType.eFilterDefault:
                case SelectionFilterType.eFilterBar:
                    _MyDoc.Editor.SelectionAdded += OnSelectionAddedInvalidObjectFilter;
                    break;
                case SelectionFilterType.eFilterPanel:
                    _MyDoc.Editor.SelectionAdded += OnSelectionAddedPanelOnlyFilter;
                    break;
            }
        }

        private void RemoveSelectionAddedHandler(SelectionFilterType selectionFilterType)
        {
            // Must be called with the same filter type that was registered so that the matching
            // handler is detached; otherwise it would keep filtering later selections in this
            // document.
            switch (selectionFilterType)
            {
                case SelectionFilterType.eFilterDefault:
                case SelectionFilterType.eFilterBar:
                    _MyDoc.Editor.SelectionAdded -= OnSelectionAddedInvalidObjectFilter;
                    break;
                case SelectionFilterType.eFilterPanel:
                    _MyDoc.Editor.SelectionAdded -= OnSelectionAddedPanelOnlyFilter;
                    break;
            }
        }

        private void OnSelectionAddedInvalidObjectFilter(object sender, SelectionAddedEventArgs e)
        {
            // The ids are taken from AddedObjects in order, so index i also identifies the same
            // object in e.Remove(i).
            ObjectId[] ids = e.AddedObjects.GetObjectIds();
            if (ids == null)
                return;

            // A PANEL or BAR item is kept only if a NAME entry can be read from its xrecord data.
            List<string> idsToTest = new List<string>(new string[] { _StringPanel, _StringBar });

            for (int i = 0; i < ids.Length; i++)
            {
                Ename item = ToEname(ids[i]);
                DtaFilePointer dtaItem = DtaFilePointer.open(DtaType.kDB_XREC, DtaFilePointer.kRead, item);
                string entityType = "";
                dtaItem.get(_KeyType, ref entityType);

                // Items whose TYPE matches neither group, including items with no TYPE entry, stay
                // in the selection.
                if (idsToTest.Contains(entityType) )
                {
                    Ename itemName = new Ename();
                    if (!dtaItem.get(_KeyName, ref itemName))
                        e.Remove(i);
                }
                else if (entityType == _StringExtr)
                {
                    // mat starts as SYSTEM, so an EXTR item is removed both when its MAT equals
                    // SYSTEM and when the read leaves the value unchanged.
                    string mat = _StringSystem;
                    dtaItem.get(_KeyMat, ref mat);
                    if (mat == _StringSystem)
                        e.Remove(i);
                }

                // Each data pointer is closed inside the loop, so one pointer is opened and closed
                // per added object.
                DtaFilePointer.close(ref dtaItem);
            }
        }

        private void OnSelectionAddedPanelOnlyFilter(object sender, SelectionAddedEventArgs e)
        {
            ObjectId[] ids = e.AddedObjects.GetObjectIds();
            if (ids == null)
                return;

            for (int i = 0; i < ids.Length; i++)
            {
                Ename item = ToEname(ids[i]);
                DtaFilePointer dtaItem = DtaFilePointer.open(DtaType.kDB_XREC, DtaFilePointer.kRead, item);
                string entityType = "";
                Ename itemName = new Ename();
                dtaItem.get(_KeyType, ref entityType);
                // Only items whose TYPE is PANEL and whose NAME can be read are kept; everything
                // else added to the selection is removed.
                if (entityType != _StringPanel || !dtaItem.get(_KeyName, ref itemName))
                    e.Remove(i);
                DtaFilePointer.close(ref dtaItem);
            }
        }

        /// <summary>
        /// Ask the user the select an entity in the current scene.
        /// </summary>
        /// <returns>The name of the entity.</returns>
        public Ename SelectEntity(string PromptText, System.Action HelpAction, out Scene3DErrorCode errCode)
        {
            Utils.SetFocusToDwgView();

            Ename item = null;

            Editor ed = _MyDoc.Editor;
            PromptEntityOptions entOptions;
            entOptions = new PromptEntityOptions(PromptText);

            // The "?" keyword is offered only when a help action exists, and choosing it runs that
            // action and prompts again.
            if (HelpAction != null)
                entOptions.Keywords.Add("?");

            errCode = Scene3DErrorCode.eNoError;
            PromptEntityResult enRes = null;
            
            do
            {
                enRes = ed.GetEntity(entOptions);
        
                // On success the picked entity is converted to an Ename, and the newline keeps
                // later output off the prompt line.
                if (enRes.Status == PromptStatus.OK)
                {
                    item = ToEname(enRes.ObjectId);
                    ed.WriteMessage("\n");
                }
                else if (enRes.Status == PromptStatus.Cancel)
                {
                    
                }
                else if (enRes.Status == PromptStatus.Keyword)
                {
                    if (enRes.StringResult == "?")
                    {
                        if (HelpAction != null)
                            HelpAction();
                    }
                }
                else
                {
                    //NB : PromptStatus.Error est utilisé comme retour du keyword "?"
                    errCode = Scene3DErrorCode.eInvalidName;
                }
            }
            while (enRes.Status == PromptStatus.Keyword);
            
            return item;
        }

        /// <summary>
        /// Ask the user to select entities in the current scene.
        /// Not returning any database-resident entity if the user clicks the cancel button in the selection dialog.
        /// </summary>
        /// <param name="PromptText">The prompt string.</param>
        /// <param name="HelpAction">The help to display in the console window.</param>
        /// <returns>The list of entity names.</returns>
        public ICollection<Ename> SelectEntities(string PromptText, System.Action HelpAction, out Scene3DErrorCode e, 
                                                    SelectionFilterType selectionFilterType = SelectionFilterType.eFilterNone, ICollection<Ename> excludedEntities = null)
        {
            // Help needs a prompt to carry the "[?]" keyword text, so a help action with an empty
            // prompt is refused with eUnknown.
            if (HelpAction != null && PromptText == "")
            {
                e = Scene3DErrorCode.eUnknown;
                return null;
            }

            Utils.SetFocusToDwgView();

            PromptSelectionOptions options = new PromptSelectionOptions();
            if (PromptText != "")
                options.MessageForAdding = PromptText;
            options.MessageForRemoval = null; //remove removal message

            if (HelpAction != null && PromptText != "")
            {
                options.Keywords.Add("?");
                options.KeywordInput += (sender, eventArgs) =>
                {
                    if (eventArgs.Input == "?")
                    {
                        HelpAction();
                    }
                };
                // The keyword display string is added to the prompt so the user can see that "?"
                // is available.
                options.MessageForAdding = options.MessageForAdding + " " + options.Keywords.GetDisplayString(true);
            }
            //prompts the message '[Keywords]' if we don't " " plus removal message

            //Handle the implied selection set
            PromptSelectionResult sr1 = _MyDoc.Editor.SelectImplied();
            SelectionSet impliedSelSet = null;
            bool useImpliedSelSet = false;
            // Objects that were already selected before the call (the implied selection) are saved
            // and then cleared, so GetSelection starts from an empty set; they are restored only
            // if the user cancels.
            if (sr1.Status == PromptStatus.OK)
            {
                impliedSelSet = sr1.Value;
                _MyDoc.Editor.SetImpliedSelection(new ObjectId[] { });
                useImpliedSelSet = true;
            }

            //Store the current view
            Autodesk.AutoCAD.DatabaseServices.ViewTableRecord view = _MyDoc.Editor.GetCurrentView();
     
            // An empty collection, not null, is returned on Cancel or error, so callers must check
            // e to tell an empty result from a failure.
            Collection<Ename> enames = new Collection<Ename>();
            
            // This transaction is never committed, so disposing it at the end of the using block
            // rolls back the temporary layer and every layer change made by LockEntities.
            using (Transaction tr = _MyDoc.Database.TransactionManager.StartTransaction())
            {
                //Create a layer to lock selected entities
                CreateLayer(_LockedLayerName, tr, true);
                //Lock entities to be excluded from the selection
                LockEntities(excludedEntities, _LockedLayerName, tr);

                // With eFilterNone the filter is null, so only the locked layer keeps excluded
                // entities out, not the filter.
                var fltr = GetSelectionFilter(selectionFilterType);

                // The SelectionAdded handler is attached only for the duration of GetSelection and
                // detached right after it.
                RegisterSelectionAddedHandler(selectionFilterType);
                PromptSelectionResult sr = _MyDoc.Editor.GetSelection(options, fltr);
                RemoveSelectionAddedHandler(selectionFilterType);

                switch (sr.Status)
                {
                    case PromptStatus.OK:
                        ObjectIdCollection namedObjIds = new ObjectIdCollection(sr.Value.GetObjectIds());

                        foreach (ObjectId id in namedObjIds)
                        {
                            // Ids that are null or erased, and entities that can't be opened as
                            // Entity, are skipped, so the result can be shorter than the
                            // selection.
                            if (!id.IsNull && !id.IsErased)
                            {
                                Entity item = tr.GetObject(id, OpenMode.ForRead) as Entity;
                                if (item != null && !item.IsErased)
                                {
                                    Ename name2 = ToEname(id);
                                    if ( ! Ename.isNullOrEmpty(name2))
                                    {
                                        enames.Add(name2);
                                    }
                                }
                            }
                        }
                        e = Scene3DErrorCode.eNoError;
                        break;

                    case PromptStatus.Cancel:
                        e = Scene3DErrorCode.eUserCancel;
                        if (useImpliedSelSet && impliedSelSet != null)
                        {
                            _MyDoc.Editor.SetImpliedSelection(impliedSelSet);
                        }
                        break;

                    default:
                        e = Scene3DErrorCode.eInvalidName;
                        break;
                }

                // The view is read again after the prompt, so any panning or zooming the user did
                // while selecting is what gets restored below.
                view = _MyDoc.Editor.GetCurrentView();

                //Delete the layer used to lock selected entities
                RemoveLayer(_LockedLayerName, tr);

            }

            // The view is applied after the rollback; SetCurrentView also regenerates the drawing
            // so the display matches the rolled-back layers.
            SetCurrentView(view);

            return enames;
        }

        public void SelectEntities(ICollection<Ename> enames)
        {
            Utils.SetFocusToDwgView();

            List<ObjectId> ids = new List<ObjectId>();
            // Names that are null, empty or refer to erased objects are skipped; if none remain,
            // the current selection is left as it is.
            foreach(Ename e in enames)
            {
                ObjectId id = ToObjectId(e);
                if ( ! id.IsNull && ! id.IsErased)
                    ids.Add(id);
            }
            
            if(ids.Count > 0)
                Utils.SelectObjects(ids.ToArray());    
        }
        
        public ReadOnlyCollection<Ename> GetEntities()
        {
            // A transaction that exists before the call belongs to the caller and is left open;
            // otherwise the one started by CurrentTransaction() below is ended before returning.
            bool isLocalTransaction = _CurrentTransaction == null;

            Utils.SetFocusToDwgView();

            //Filter pour appliquer
            SelectionFilter filter = new SelectionFilter(
                new TypedValue[] {new TypedValue((int)DxfCode.Operator, "<OR"),
                                                new TypedValue((int)DxfCode.Start, "CPL*"),
                                                new TypedValue((int)DxfCode.Start, "ATH*"),
                                                new TypedValue((int)DxfCode.Operator, "OR>")});

            // Scans the whole drawing for entity types starting with CPL or ATH, with no prompt
            // and no locked-layer exclusion.
            PromptSelectionResult sr = _MyDoc.Editor.SelectAll(filter);
            var list = new Collection<Ename>();

            // This early return happens before any transaction is started, so there is nothing to
            // end.
            if (sr.Status != PromptStatus.OK)
                return new ReadOnlyCollection<Ename>(list); ;

            ObjectIdCollection namedObjIds = new ObjectIdCollection(sr.Value.GetObjectIds());
            
            foreach (ObjectId id in namedObjIds)
            {
                // The first call starts a transaction without a document lock when none is open.
                Entity item = CurrentTransaction().GetObject(id, OpenMode.ForRead) as Entity;

                {
                    //NB : only works if dwgappname is saved in each object xdata
                    Ename name2 = ToEname(id);
                    if ( ! Ename.isNullOrEmpty(name2))
                    {
                        list.Add(name2);
                    }
                }
            }

            //Termine la transaction
            if (isLocalTransaction)
                EndLastTransaction();

            return new ReadOnlyCollection<Ename>(list);
        }


        private bool LayerExists(string layerName, Transaction transaction)
        {
            // Any failure while reading the layer table, including a missing table, reports the
            // layer as absent.
            try
            {
                Database db = _MyDoc.Database;
                var tbl = transaction.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                if (tbl != null)
                {
                    if (tbl.Has(layerName))
                        return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary> Create a layer. 
        /// </summary>
        private bool CreateLayer(string layerName, Transaction transaction, bool lockLayer)
        {
            // An empty name is refused. A layer that already exists counts as success and keeps
            // its current lock state, even when lockLayer differs.
            if (layerName == "")
                return false;
            if (LayerExists(layerName, transaction))
                return true;

            Database db = _MyDoc.Database;
            var tbl = transaction.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            if (tbl == null)
                return false;

            using (LayerTableRecord newLayer = new LayerTableRecord())
            {
                if (layerName != "")
                    newLayer.Name = layerName;
                //The layer is locked if requested
                newLayer.IsLocked = lockLayer;

                // The table is opened for read first and upgraded only when a layer is actually
                // added.
                tbl.UpgradeOpen();
                tbl.Add(newLayer);
                // Registering the new record with the transaction ties it to that transaction, so
                // if the transaction isn't committed the layer is removed again.
                transaction.AddNewlyCreatedDBObject(newLayer, true);
            }

            return true;
        }

        /// <summary> Remove the layer and objects on it.
        /// </summary>
        private bool RemoveLayer(string layerName, Transaction transaction)
        {
            // Returns false when the layer is missing, and does nothing.
            if (!LayerExists(layerName, transaction))
                return false;

            Database db = _MyDoc.Database;
            var tbl = transaction.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
            if (tbl == null)
                return false;

            ObjectIdCollection ids = new ObjectIdCollection();
            ids.Add(tbl[layerName]);

            // Purge removes from the collection any id that is still referenced, so a layer that
            // still holds entities ends with an empty collection, and the method returns false and
            // leaves the layer in place.
            db.Purge(ids);

            if (ids.Count > 0)
            {
                var tblRcrd = transaction.GetObject(ids[0], OpenMode.ForWrite) as LayerTableRecord;

                try
                {
                    // An erase failure is ignored, and the method still returns true because the
                    // layer was found purgeable.
                    tblRcrd.Erase(true);
                }
                catch
                {
                }

                return true;
            }
            return false;
        }

        /// <summary>Changes the layer of the entities to the given layer.
        ///     Used to lock entities on a specific layer durring a transaction.
        /// </summary>        
        private Dictionary<ObjectId, string> LockEntities(ICollection<Ename> enames, string lockedLayerName, Transaction transaction)
        {
            // Maps each moved entity to its original layer name, in the form UnlockEntities needs
            // to move it back.
            Dictionary<ObjectId, string> mapIdToLayer = new Dictionary<ObjectId, string>();

            // With no names, or when the target layer doesn't exist, no entity is moved and the
            // empty map is returned.
            if (enames == null || !LayerExists(lockedLayerName, transaction))
                return mapIdToLayer;

            foreach (Ename item in enames)
            {
                try
                {
                    ObjectId id = ToObjectId(item);
                    if (!id.IsNull && !id.IsErased)
                    {
                        Entity entity = transaction.GetObject(id, OpenMode.ForRead, false) as Entity;
                        if (entity != null)
                        {
                            if ( ! entity.LayerId.IsNull)
                            {
                                if ( ! entity.LayerId.IsErased)
                                {
                                    LayerTableRecord ltr = (LayerTableRecord)transaction.GetObject(entity.LayerId, OpenMode.ForRead);
                                    // Entities already on a locked layer are left in place,
                                    // because opening them for write would fail there.
                                    if ( ltr != null && !ltr.IsLocked )
                                    {
                                        // Upgrading to write happens before the map entry is
                                        // added; if the id is already in the map, Add throws and
                                        // the catch skips the entry, so the second occurrence of a
                                        // duplicate name is ignored.
                                        entity.UpgradeOpen();
                                        mapIdToLayer.Add(id, entity.Layer);
                                        entity.Layer = lockedLayerName;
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

        /// <summary> Restores the initial layer for the given entities. 
        /// </summary>
        private void UnlockEntities(Dictionary<ObjectId, string> mapIdToLayer, string lockedLayerName, Transaction transaction)
        {
            // Each entity is opened for write with forceOpenOnLockedLayer set, because the
            // entities now sit on the locked layer and couldn't be opened for write otherwise.
            foreach (var kvp in mapIdToLayer)
            {
                try
                {
                    Entity entity = transaction.GetObject(kvp.Key, OpenMode.ForWrite, false, true) as Entity;
                    if (entity != null)
                        entity.Layer = kvp.Value;
                }
                catch
                {
                }
            }
        }
        
        /// <summary>
        /// Display a message in the command prompt.
        /// The screen is scrolled, if needed, so that the last lines of messages are displayed at the bottom of the screen.
        /// Lines ending with a newline character remain visible, but the newline character itself is not displayed.
        /// </summary>
        /// <param name="message">The message to display.</param>
        public void DisplayMessage(string message)
        {
            // The text goes to the command line as given; no newline is added.
            _MyDoc.Editor.WriteMessage(message);
        }

        /// <summary>
        /// Gets the ProgressBar that drives this 3D scene.
        /// </summary>
        /// <returns>The progress bar object.</returns>
        public IProgressBar GetProgressBar()
        {
            if (_ProgressBar == null)
            {
                _ProgressBar = new ACADProgressBar();
            }
            return _ProgressBar;
        }

        public System.Drawing.Bitmap GetSnapshot(ICollection<Ename> e, System.Drawing.Size size, ViewType vType, System.Drawing.Color backgroundColor, bool keepTransaction = false)
        {
            Autodesk.AutoCAD.GraphicsSystem.Manager gsm = _MyDoc.GraphicsManager;
            System.Drawing.Bitmap bitmap = null;

            // A transaction that is open before the call belongs to the caller and is never ended
            // here.
            bool isLocalTransaction = _CurrentTransaction == null;

            //Create view for each device
            using (Autodesk.AutoCAD.GraphicsSystem.View view = new Autodesk.AutoCAD.GraphicsSystem.View())
            {
                // The offscreen view starts from the active viewport's settings and is then
                // replaced by SetView below.
                Int16 vPortNum = (Int16)AcadApp.GetSystemVariable("CVPORT");
                _MyDoc.GraphicsManager.SetViewFromViewport(view, vPortNum);

                view.VisualStyle = new VisualStyle(VisualStyleType.Wireframe2D);

                //Get AutoCAD Graphics Kernel
                KernelDescriptor descr = new KernelDescriptor();
                // Requests a graphics kernel that can draw 3D, which is then used for both the
                // offscreen device and the model.
                descr.addRequirement(Autodesk.AutoCAD.UniqueString.Intern("3D Drawing"));
                GraphicsKernel kernel = Autodesk.AutoCAD.GraphicsSystem.Manager.AcquireGraphicsKernel(descr);

                //Create the device
                Autodesk.AutoCAD.GraphicsSystem.Device dev = gsm.CreateAutoCADOffScreenDevice(kernel);
                using (dev)
                {
                    //we need to initialize the onscreen device passing the size of the device
                    dev.OnSize(size);

                    //we need to set the layout for the device
                    dev.DeviceRenderType = Autodesk.AutoCAD.GraphicsSystem.RendererType.Default;
                    dev.BackgroundColor = backgroundColor;

                    dev.Add(view);
                    dev.Update();

                    //we need to create in Database residence Model for this rendering
                    try
                    {
                        using (Autodesk.AutoCAD.GraphicsSystem.Model model = gsm.CreateAutoCADModel(kernel))
                        {
                            //temporarly create this model

                            // now go through the entities filling in the view and model
                            Point3d viewDirection = new Point3d(0, 0, 1);
                            Point3d viewTarget = Point3d.Origin;
                            Vector3d viewUp = Vector3d.YAxis;
                            if (vType == ViewType.eIso)
                            {
                                viewDirection = new Point3d(1.0, -1.0, 1.0);
                                viewUp = Vector3d.ZAxis;
                                
                                // The two 45-degree rotations turn Z (0,0,1) first into
                                // (0,-0.707,0.707) around X, and then into (0.5,-0.5,0.707) around
                                // Z, which is the up vector for the isometric view.
                                viewUp = viewUp.RotateBy(Math.PI / 4, Vector3d.XAxis);
                                
                                viewUp = viewUp.RotateBy(Math.PI / 4, Vector3d.ZAxis);
                                
                            }
                            else if (vType == ViewType.eSide)
                            {
                                // The side view looks from -X toward the origin, with Z up.
                                viewDirection = new Point3d(-1.0, 0.0, 0.0);
                                viewUp = Vector3d.ZAxis;
                            }


                            bool isFirstEntity = true;
                            Matrix3d ecs2icsTransfo = Matrix3d.Identity;
                            Extents3d extents = new Extents3d();
                            bool hasExtents = false;
                            foreach (Ename item in e)
                            {
                                try
                                {
                                    ObjectId id = ToObjectId(item);
                                    if (id.IsNull || id.IsErased)
                                        continue;
                                    // CurrentTransaction() starts a transaction without a lock if
                                    // none is open; an entity that fails to open is skipped.
                                    Entity entity = CurrentTransaction().GetObject(id, OpenMode.ForRead) as Entity;
                                    if (entity != null)
                                    {
                                        // Transformations are applied to a clone, so the entities
                                        // in the database don't move.
                                        Entity cloneEntity = entity.Clone() as Entity;

                                        //Apply the transformation that has to be done at the very first entity
                                        //to the other entities, if any, so that they keep their relative position
                                        if (isFirstEntity)
                                        {
                                            // The inverse of the first entity's ECS is applied to
                                            // every clone. This takes the first entity into its
                                            // own coordinate system and keeps the positions of the
                                            // others relative to it, so the snapshot doesn't
                                            // depend on where the group sits in world space.
                                            ecs2icsTransfo = cloneEntity.Ecs.Inverse();
                                            isFirstEntity = false;
                                        }
                                        cloneEntity.TransformBy(ecs2icsTransfo);

                                        Extents3d entityExtents = cloneEntity.GeometricExtents;
                                        if (hasExtents)
                                            extents.AddExtents(entityExtents);
                                        else
                                        {
                                            extents = entityExtents;
                                            hasExtents = true;
                                        }

                                        // The clones are added to the offscreen view through the
                                        // temporary model, not to the drawing.
                                        view.Add(cloneEntity, model);
                                    }
                                }
                                catch
                                {
                                }
                            }

                            // viewDirection is passed as the camera position and the origin as the
                            // target, so the camera looks from that point toward the origin;
                            // ZoomExtents then fits the accumulated extents into the device.
                            view.SetView(viewDirection, viewTarget, viewUp, 1.0, 1.0);
                            view.ZoomExtents(extents.MinPoint, extents.MaxPoint);
                            //The position of the top is very important to save the model depth.
                            //Otherwise, if the saved image is used as an AutoCAD background the top model will be hidden.
                            view.Zoom(0.9); 

                            //Retrieve the image
                            System.Drawing.Rectangle screenRectangle = new System.Drawing.Rectangle(0, 0, size.Width - 1, size.Height - 1);
                            // The rectangle ends at size minus one because its corners are
                            // inclusive pixel coordinates.
                            bitmap = view.GetSnapshot(screenRectangle);
                        }
                    }
                    finally
                    {
                        //Make sure we cleanup
                        //Otherwise NotImplementedException - but no crash:(
                        view.EraseAll();
                        // The view's contents are erased and the view is detached from the device
                        // inside finally, so this cleanup also runs when rendering throws, before
                        // the device and view are disposed.
                        dev.Erase(view);
                    }
                } //dev.Dispose
            }

            //Termine la transaction
            if (!keepTransaction && isLocalTransaction)
                EndLastTransaction();

            return bitmap;
        }

        public ICollection<Ename> ReadDictList(string Path, ICollection<Ename> Res)
        {
            // A null result list gives null, and the method reads nothing.
            if (Res == null)
                return null;

            //a dictionnary store lists that are built on the following pattern 
            //index"-"Fedition"("LongueurPanel;LargeurPanel;RayonConge")"ID"
            //-Fedition("L320;l500;r10_2)(indexPanel1.1.1.1);(indexPanel1.1.1.2);(indexPanel1.1.1.3);...
            //Fedition("L640;l320;r20_3)(indexPanel1.1.1.2.1);(indexPanel1.1.1.2.2.1);(indexPanel1.1.1.2.2.2)

            string[] entries = new string[2] { Path, "" };
            Ename name = new Ename();

            // Each name returned by dictDir for Path is joined with Path as a two-part entry, and
            // the Ename is added only when dictXRec reports a matching xrecord.
            foreach (string dictDir in Main.dictDir(Path))
            {
                entries[1] = dictDir;

                //if the current dictionnary name has a corresponding xrec add the xrec to the res list
                if (Main.dictXRec(ref name, entries, false))
                    Res.Add(name);
            }

            // Returns the caller's own collection with the new names appended, not a new list.
            return Res;
        }

        /// <summary>Gets the list of piece to synchronize and the modification flag.
        ///     As this list is maintained by external softwares and not automatically
        ///     commited to the DWG, the piecesmodifiedflag also serves to know if
        ///     non commited entities have to be updated in the Scene.
        /// </summary>
        /// <returns>A map linkind the entity to the modification flag.</returns>
        public IDictionary<Ename, DWGItemChangeType> GetSynchronizationData()
        {
            object[] ListKeys = new object[0];
            // Returns null when the configuration holds no list under the key, which
            // ClearSynchronizationData also produces by storing null.
            DataItem itemsModifiedList = Main.cfgGet(_KeyPiecesModified);
            if (itemsModifiedList == null)
                return null;

            itemsModifiedList.getKeyList(ref ListKeys);

            Dictionary<Ename, DWGItemChangeType> itemToModify = new Dictionary<Ename, DWGItemChangeType>();
            foreach (object handleData in ListKeys)
            {
                //See @acdb2Css and CplAppHandle.cpp
                long handle = Convert.ToInt64(handleData.ToString(), 16);

                Autodesk.AutoCAD.DatabaseServices.Handle handleAcad = new Autodesk.AutoCAD.DatabaseServices.Handle(handle);
                ObjectId id = ObjectId.Null;
                try
                {
                    // A handle that can't be resolved leaves the id null, so ToEname gives null
                    // and the entry is skipped below.
                    id = _MyDoc.Database.GetObjectId(false, handleAcad, 0);
                }
                catch
                {
                }

                Ename item = ToEname(id);
                    
                if (item != null)
                {
                    // -1 marks a missing value; only integers that are defined members of
                    // DWGItemChangeType are accepted, and other values are dropped without notice.
                    int changetype = -1;
                    itemsModifiedList.get(handleData, ref changetype);

                    if (changetype != -1 && Enum.IsDefined(typeof(DWGItemChangeType), changetype)) //check if the  enum exists
                    {
                        DWGItemChangeType itemChangeType = (DWGItemChangeType)changetype;
                        itemToModify.Add(item, itemChangeType);
                    }
                }
            }
            return itemToModify;
        }
        
        /// <summary>
        /// Clear the list of item to update and the modified flag.
        /// </summary>
        public void ClearSynchronizationData()
        {
            // Storing null under the key makes the next GetSynchronizationData call return null.
            Main.cfgSet(_KeyPiecesModified, null);
        }

        public void Focus()
        {
            //draws the focus around the current document viewport.
            //May be needed when automation is launched from a winform.
            Utils.SetFocusToDwgView(); 
        }

        public void ExecuteString(string StringToExecute)
        {
            // The string is queued with the document activated and without echo; it runs after the
            // current command finishes, not before this method returns.
            if (_MyDoc != null)
                _MyDoc.SendStringToExecute(StringToExecute, true, false, false);
        }

        public async Task ExecuteAsync(System.Action action)
        {
            // The action runs inside the command context provided by ExecuteInCommandContextAsync.
            Func<object, Task> executionTask = async (object o) =>
            {
                // The action runs only when the lock is taken. If it throws, the document is still
                // unlocked, and the exception is swallowed by the catch below.
                if (LockDocument())
                {
                    try
                    {
                        action();
                    }
                    finally
                    {
                        UnlockDocument();
                    }
                }
            };
            
            try
            {
                // Exceptions from the command context or the action are swallowed, so awaiting
                // this task never rethrows them.
                await AcadApp.DocumentManager.ExecuteInCommandContextAsync(executionTask, null);
            }
            catch
            {
            }
        }
    }
}
