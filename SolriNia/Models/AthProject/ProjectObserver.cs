/*
 * Keeps an in-memory tree of projects in step with the entities of a 3D scene drawing, and wraps
 * edits of that tree in scene transactions. ReadProjects builds the tree from the root projects
 * listed in the drawing and then links references to their targets. SynchronizeProjectData later
 * applies the scene's recorded changes by removing, reading, updating and relinking items. Most
 * editing overrides check permission through the shared requester, open a scene transaction, call
 * the base operation, resynchronize and close the transaction. Selection, preview and export go
 * through the same scene object, and exports pass object ids to scene commands through
 * configuration keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Drawing;
using System.IO;
using DalreLor;
using SolriNia;
using SolriNia.ERP.Implementations;
using SolriNia.Interfaces;
using SolriNia.Models.AthProject.Interfaces;

namespace SolriNia.Models.AthProject
{
    public class ProjectObserver : Operations, IOperations, IDBItemOperations
    {
        /// <summary>
        /// Scene that supplies change records, selection, transactions, previews and command
        /// execution; most public methods use it directly.
        /// </summary>
        private IScene3D _acad;
        /// <summary>
        /// Invisible root whose children are the root projects read from the drawing; every tree
        /// lookup in this class starts here.
        /// </summary>
        private Project _MAIN;

        /// <summary>
        /// Shared requester, used for the permission checks before edits and to find the root
        /// project of any tree item.
        /// </summary>
        static readonly IRequester _Requester = Model.Requester;

        /// <summary>
        /// Configuration key holding the application prefix that starts every command string built
        /// here.
        /// </summary>
        static readonly DataKey _KeyAppl = new DataKey("*APPL*");
        /// <summary>
        /// Configuration key through which Edit and ExportNodeAsync pass the id of the object that
        /// a scene command should act on.
        /// </summary>
        static readonly DataKey _KeyBuildObj = new DataKey(new object[] { "*BUILD*", "OBJ" });
        /// <summary>
        /// Configuration key through which GetAthERPDataAsync passes the temporary file path to the
        /// export.
        /// </summary>
        static readonly DataKey _KeyBuildTarget = new DataKey(new object[] { "*BUILD*", "TARGET" });

        static readonly string _ProjectTYPE = "PROJECT";
        static readonly string _XrefTYPE = "XREF";
        /// <summary>
        /// Entity data keys read by getBuildType; their first part is empty.
        /// </summary>
        static readonly DataKey _KeyTYPE = new DataKey("", "TYPE");
        static readonly DataKey _KeySUBTYPE = new DataKey("", "SUBTYPE");

        /// <summary>
        /// Entity data key that GetViewEnties reads both as a number and as a string, depending on
        /// the item type.
        /// </summary>
        static readonly DataKey _KeyVIEW = new DataKey("VIEW");

        //synchronizes DWG and App
        public void SynchronizeProjectData()
        {
            // A null result means there is nothing to apply; the change records are then left as
            // they are.
            IDictionary<Ename, DWGItemChangeType> changedObjects = _acad.GetSynchronizationData();
            if (changedObjects == null)
                return;

            // Entities to relink as references, then new project entities to read, items to
            // remove, and items to refresh.
            HashSet<Ename> xRefs = new HashSet<Ename>();
            HashSet<Ename> projects = new HashSet<Ename>();
            HashSet<TreeItem> temp = new HashSet<TreeItem>();
            HashSet<TreeItem> update = new HashSet<TreeItem>();

            foreach (KeyValuePair<Ename, DWGItemChangeType> i in changedObjects)
            {
                string build = getBuildType(i.Key);
                // An id can occur more than once in the tree; in that case every item in the same
                // root project that has this id is collected.
                TreeItem item = _MAIN.FindItem(i.Key);
                IList<TreeItem> items = new List<TreeItem>();
                if (item != null)
                {
                    if (item.IsIdUnique)
                        items.Add(item);
                    else
                    {
                        Project project = _Requester.GetRootProject(item);
                        project.FindItems(i.Key, ref items);
                    }
                }

                switch (i.Value)
                {
                    // A changed entity that is not in the tree is new and is queued by its build
                    // type; entities that are neither projects nor xrefs are ignored. A changed
                    // entity that is already known is queued for refresh.
                    case DWGItemChangeType.ctChanged:

                        if (items.Count == 0)
                        {
                            if (build == _ProjectTYPE)
                                projects.Add(i.Key);
                            else if (build == _XrefTYPE)
                                xRefs.Add(i.Key);
                        }
                        else
                            update.UnionWith(items);

                        break;

                    // Only known items can be removed; a deletion of an unknown entity has no
                    // effect.
                    case DWGItemChangeType.ctDeleted:

                        if (items.Count > 0)
                            temp.UnionWith(items);
                        break;

                    // A restored entity is treated like a new one, but if it is still in the tree
                    // nothing is done.
                    case DWGItemChangeType.ctRestored:

                        if (items.Count == 0)
                        {
                            if (build == _ProjectTYPE)
                                projects.Add(i.Key);
                            else if (build == _XrefTYPE)
                                xRefs.Add(i.Key);
                        }
                        break;
                }
            }

            {
                // Iterates a copy because the loop adds parents to update. A changed reference
                // also refreshes its parent, and its own id is queued for relinking.
                foreach (TreeItem i in new HashSet<TreeItem>(update))
                {
                    if (i.IsReference && i.Parent != null)
                    {
                        update.Add((TreeItem)i.Parent);
                        xRefs.Add(i.Id);
                    }
                }

                // Removals run before reading and refreshing, so no deleted item is refreshed.
                if (temp.Count > 0)
                {
                    base.Remove(temp, false);
                }

                // New projects are read before xrefs are resolved, so references inside them can
                // be found by the lookup below.
                foreach (Ename i in projects)
                {
                    ReadItem(i, _MAIN);
                }

                foreach (TreeItem item in update)
                    item.Update(false);

                // Only references that are in the tree but still lack a target are linked; the
                // target is looked up by RefObjectId within the reference's root project.
                foreach (Ename i in xRefs)
                {
                    TreeItem item = _MAIN.FindItem(i);
                    if (item != null && item.IsReference && item.ReferencedItem == null)
                    {
                        Project project = _Requester.GetRootProject(item);

                        if (project != null)
                        {
                            TreeItem reference = project.FindItem(item.RefObjectId);
                            if (reference != null)
                            {
                                RegisterReference(reference, item);
                            }
                        }
                    }
                }
                
                // Clearing the records keeps the same changes from being applied again on the next
                // call.
                _acad.ClearSynchronizationData();
            }
        }

        /// <summary>
        /// Only the direct children of the root are checked, so a LogiProject nested deeper is not
        /// updated here.
        /// </summary>
        public void SynchronizeLogiProject()
        {
            foreach (TreeItem i in _MAIN.Items)
                if (i is LogiProject logi)
                    logi.UpdateSourceAvailable();
        }

        //helper
        string getBuildType(Ename build)
        {
            DtaFilePointer fp = DtaFilePointer.open(DtaType.Ent, DtaFilePointer.kRead, build);

            DataItem item = fp.get(null);

            // The file pointer is closed as soon as the data item is read; only the returned item
            // is used after this point.
            DtaFilePointer.close(ref fp);

            if (item == null)
                return "";

            string value = "";

            if (item.get(_KeySUBTYPE, ref value) && value == _XrefTYPE)
                return value;

            string type = "";
            item.get(_KeyTYPE, ref type);
            return type;
        }

        public ProjectObserver(IScene3D acad)
        {
            //prevent ATHProject to find projects when xref are found in current DWG
            _MAIN = new Project(null, true);

            _acad = acad;
        }

        ~ProjectObserver()
        {
        }

        public Project GetProject()
        {
            return _MAIN;
        }

        /// <summary>
        /// Rebuilds the tree from scratch: the root is cleared first, so items read earlier are
        /// dropped.
        /// </summary>
        public Project ReadProjects()
        {
            // FastMode is on only while the root projects are read in bulk, and it is switched off
            // again before references are registered.
            _MAIN.FastMode = true;

            _MAIN.Clear();
            //we just read root projects - subprojects should be read recursive
            ICollection<Ename> rootProjects = _acad.ReadDictList("BUILD_PROJECT", new System.Collections.ObjectModel.Collection<Ename>());

            // Only root projects are read here; ReadItem is expected to read their subprojects.
            foreach (Ename i in rootProjects)
                ReadItem(i, _MAIN);

            _MAIN.FastMode = false;
            // References are linked only after the whole tree exists, because a target may lie in
            // a project read later.
            RegisterReferences();

            // Drops the change records produced before and during the read, so a later
            // synchronization does not treat read entities as new.
            _acad.ClearSynchronizationData();
            return _MAIN;
        }

        #region References
        /// <summary>
        /// Collects every reference in the tree, grouped by target id, then looks up each target
        /// once and links all of its references to it.
        /// </summary>
        private void RegisterReferences()
        {

            if (_MAIN == null)
                return;

            //we need all references to heighten performance
            IDictionary<Ename, ISet<TreeItem>> refDict = GetReferences(new Dictionary<Ename, ISet<TreeItem>>(), _MAIN);
            if (refDict == null)
                return;


            foreach (KeyValuePair<Ename, ISet<TreeItem>> i in refDict)
            {
                if (i.Value.Count > 0)
                {
                    // The target is searched in the root project of the first reference in the
                    // group. A reference whose target cannot be found stays unlinked.
                    Project project = _Requester.GetRootProject(i.Value.First());

                    TreeItem reference = project.FindItem(i.Key);
                    if (reference != null)
                    {
                        foreach (TreeItem refItem in i.Value)
                        {
                            RegisterReference(reference, refItem);
                        }
                    }
                }
            }
        }
        #endregion

        #region Select
        /// <summary>
        /// Errors go out through errCode: MissingScene when there is no scene, FailedSelection when
        /// the scene reports an error, and NotInDatabase when the picked entity is not in the tree.
        /// When nothing is picked the method returns null with errCode Ok.
        /// </summary>
        public TreeItem SelectEntity(Action HelpAction, out PBErrorStatus errCode)
        {
            errCode = PBErrorStatus.Ok;

            if (_acad == null)
            {
                errCode = PBErrorStatus.MissingScene;
                return null;
            }

            Scene3DErrorCode err;

            string prompt = Main.msgGet("PB_058", "Objekt auswählen");
            Ename id = _acad.SelectEntity(prompt, HelpAction, out err);

            if (err != Scene3DErrorCode.NoError)
            {
                errCode = PBErrorStatus.FailedSelection;
                return null;
            }
            if (id == null)
                return null;

            TreeItem item = _MAIN.FindEntity(id) as TreeItem;

            if (item == null)
            {
                errCode = PBErrorStatus.NotInDatabase;
                return null;
            }

            return item;
        }

        public bool LockedView => _acad.LockedView;

        /// <summary>
        /// Walks the subtree from node depth first and adds each reference to the set for its
        /// RefObjectId, creating the set on first use. It fills and returns the same dictionary it
        /// was given, and returns null when either argument is null.
        /// </summary>
        private IDictionary<Ename, ISet<TreeItem>> GetReferences(IDictionary<Ename, ISet<TreeItem>> referenceDict, TreeItem node)
        {
            if (referenceDict == null || node == null)
                return null;

            if (node.IsReference)
            {
                if (!referenceDict.ContainsKey(node.RefObjectId))
                    referenceDict.Add(node.RefObjectId, new HashSet<TreeItem>());

                ISet<TreeItem> refSet = new HashSet<TreeItem>();
                // TryGetValue replaces the new set with the set stored for this id, so the
                // reference is added to the shared set.
                referenceDict.TryGetValue(node.RefObjectId, out refSet);
                refSet.Add(node);
            }

            if (node.Items != null)
            {
                foreach (TreeItem entity in node.Items)
                {
                    GetReferences(referenceDict, entity);
                }
            }
            return referenceDict;
        }

        public bool IsBusy()
        {
            return _acad.IsBusy();
        }

        /// <summary>
        /// Navigates the scene to every entity of the item, gathered into a fresh set; a null item
        /// does nothing.
        /// </summary>
        public void NavigateTo(TreeItem Item)
        {
            if (Item != null)
            {
                ICollection<DalreLor.Ename> ids = new HashSet<DalreLor.Ename>();
                _acad.NavigateTo(Item.GetEntities(ref ids, true), true);
            }
        }

        /// <summary>
        /// Lets the user pick scene entities, creates items for them under target, and returns the
        /// created items. The set is empty when there is no scene, the transaction cannot start, or
        /// the selection fails.
        /// </summary>
        public ISet<Item> Select_and_AddItems(Node target, Action HelpAction, SelectionFilterType selectionFilter = SelectionFilterType.PBDefault)
        {
            Scene3DErrorCode err = Scene3DErrorCode.NoError;

            ISet<Item> items = new HashSet<Item>();

            if (_acad == null || !_acad.StartTransaction(true))
                return items;

            // Entities already in the tree are passed to the selection as the exclusion set, so
            // they cannot be picked again.
            ICollection<Ename> ExistIds = new HashSet<Ename>();

            _MAIN.GetEntities(ref ExistIds, true);

            // Pending scene changes are applied before selecting, so the exclusion set and the
            // tree match the drawing.
            SynchronizeProjectData();

            string prompt = Main.msgGet("PB_088", "Objekte wählen");
            List<Ename> ids = _acad.SelectEntities(prompt, HelpAction, out err, selectionFilter, ExistIds).ToList();
            // Records made during the selection are dropped, so they are not taken as drawing
            // changes later.
            _acad.ClearSynchronizationData();

            if (err == Scene3DErrorCode.NoError)
            {
                int total = ids.Count;

                // The ids are processed in at most five chunks so the progress bar moves in a few
                // steps. For 7 ids, splitStep is ceil(7/5) = 2 and the chunks are 2, 2, 2 and 1.
                // For fewer than 5 ids, all of them form a single chunk.
                int step = (total >= 5 ? 5 : 1);

                IProgressBar p = _acad.GetProgressBar();
                p.Start(Main.msgGet("PB_054", "Objekte werden hinzugefügt"), total);

                int splitStep = (int)Math.Ceiling(total / (double)step);

                for (int i = 0; i <= total - 1; i += splitStep)
                {
                    // Shrinks the last chunk to the ids that remain, so GetRange stays within the
                    // list.
                    if (i + splitStep > total - 1)
                        splitStep = total - i;

                    p.Progress((uint)splitStep);

                    List<Ename> splitIds = ids.GetRange(i, splitStep);

                    // A null result from CreateItems skips the chunk and its ids; the remaining
                    // chunks still run.
                    IList<Item> l = CreateItems(splitIds, target);

                    if (l != null)
                    {
                        foreach (Item item in l)
                        {
                            items.Add(item);
                        }
                    }
                }

                // All created items are added to the target in one call after every chunk is done,
                // and then the tree is synchronized with what the creation changed.
                target.Add(items);

                SynchronizeProjectData();

                p.Stop();

                int counter = items.Count;
                _acad.DisplayMessage(string.Format("\n{0} {1}\n", counter, Main.msgGet("PB_045", "hinzugefügt")));
            }

            // The transaction is closed whether or not the selection succeeded; it is skipped only
            // when it never started.
            _acad.EndLastTransaction();

            return items;
        }
        #endregion

        #region File Management
        /// <summary>
        /// Panels always use a scene snapshot. Other items first try their own preview with a view
        /// chosen by type, and fall back to a snapshot when that preview is null. Returns null for
        /// a null item or when no entities are found.
        /// </summary>
        public Bitmap GetPreview(Item item, Size size, System.Drawing.Color backgroundColor = default)
        {
            if (item == null)
                return null;

            DalreLor.Color backgroundCol = new DalreLor.Color();

            // Converts the GDI color into the scene's color type through its OLE value.
            int ole = System.Drawing.ColorTranslator.ToOle(backgroundColor);
            backgroundCol.setOleColor(ole);

            if (!(item is Panel))
            {
                var options = new PreviewOptions()
                {
                    BackgroundColor = backgroundCol,
                    Size = size
                };

                if (item is Bgr)
                    options.View = GdxView.SE;
                else if (item is Bar)
                    options.View = GdxView.BarViewNorm;
                else
                    options.View = GdxView.NormViewLeft;

                Bitmap bmp = item.GetPreview(options);
                if (bmp != null)
                    return bmp;
            }

            ViewType viewType = ViewType.vtStandard;

            // viewType is decided together with the entity set and is passed on to the snapshot.
            ICollection<Ename> ids = GetViewEnties(item, out viewType);

            if (ids.Count > 0)
                return _acad.GetSnapshot(ids, size, viewType, backgroundColor, false);

            return null;

        }

        /// <summary>
        /// Picks the entities to show and the view type to use. Bgr and Scord items show all their
        /// entities in the standard view. Other items show only their first entity whose VIEW
        /// number is 0, in the standard view. If no entity has that number, the first entity in the
        /// collection is shown and the view depends on the item type.
        /// </summary>
        ICollection<Ename> GetViewEnties(Item item, out ViewType viewType)
        {
            ICollection<Ename> viewList = new HashSet<Ename>();
            viewType = ViewType.vtStandard;

            if (item == null)
                return viewList;

            item.GetEntities(ref viewList);

            if (viewList.Count == 0)
                return viewList;
            if (item is Bgr || item is Scord)
                return viewList;

            HashSet<Ename> setList = new HashSet<Ename>();

            foreach (Ename i in viewList)
            {
                int view = -1;
                DtaFilePointer fp = DtaFilePointer.open(DtaType.Art, DtaFilePointer.kRead, i);
                fp.get(_KeyVIEW, ref view);
                DtaFilePointer.close(ref fp);

                if (view == 0)
                {
                    setList.Add(i);
                    viewType = ViewType.vtStandard;
                    break;
                }

            }

            // Fallback rules: a Bar gets a cross section, a Solid perspective and a Panel
            // standard. An ESheet gets perspective only when its VIEW string is "SOLID", and any
            // other item gets perspective only when its VIEW number is 3. Every other case keeps
            // the standard view.
            if (setList.Count == 0)
            {
                setList.Add(viewList.First());
                DtaFilePointer fp = DtaFilePointer.open(DtaType.Art, DtaFilePointer.kRead, viewList.First());

                if (item is Bar)
                    viewType = ViewType.vtCrossSection;
                else if (item is Solid)
                    viewType = ViewType.vtPerspective;
                else if (item is Panel)
                    viewType = ViewType.vtStandard;
                else if (item is ESheet)
                {
                    string viewStr = "";
                    fp.get(_KeyVIEW, ref viewStr);
                    if (viewStr == "SOLID")
                        viewType = ViewType.vtPerspective;
                }
                else
                {
                    int viewInt = -1;
                    if (fp.get(_KeyVIEW, ref viewInt))
                    {
                        if (viewInt == 3)
                            viewType = ViewType.vtPerspective;
                    }
                }

                DtaFilePointer.close(ref fp);
            }

            return setList;
        }
        #endregion

        #region CreateIEdit / interface operations
        /// <summary>
        /// Only the invisible root can receive a new project; for any other target the method
        /// returns null without opening a transaction.
        /// </summary>
        public override Project CreateProject(Project target)
        {
            if (!target.Equals(_MAIN))
                return null;

            if (_acad == null || !_acad.StartTransaction(true))
                return null;

            Project p = base.CreateProject(target);
            SynchronizeProjectData();

            _acad.EndLastTransaction();

            return p;
        }

        /// <summary>
        /// Like the other creation overrides, this returns null without a transaction when the
        /// scene is missing or the transaction cannot start. Otherwise the tree is synchronized
        /// inside the open transaction, before it is closed.
        /// </summary>
        public override Project CreateSubProject(Project target)
        {
            if (_acad == null || !_acad.StartTransaction(true))
                return null;

            Project p = base.CreateSubProject(target);
            SynchronizeProjectData();
            _acad.EndLastTransaction();
            return p;
        }

        public override Group CreateGroup(Node target)
        {
            if (_acad == null || !_acad.StartTransaction(true))
                return null;

            Group group = base.CreateGroup(target);
            SynchronizeProjectData();

            _acad.EndLastTransaction();
            return group;
        }

        public override Item CreateItem(Node target)
        {
            if (_acad == null || !_acad.StartTransaction(true))
                return null;

            Item item = base.CreateItem(target);
            SynchronizeProjectData();
            _acad.EndLastTransaction();
            return item;
        }

        /// <summary>
        /// A nonzero result from the requester's check blocks the operation before any transaction
        /// is opened, and null is returned. The same rule holds in CreateCopies, Detach, MoveTo and
        /// Remove.
        /// </summary>
        public override ISet<TreeItem> CreateReferences(ISet<TreeItem> positions, Node target)
        {
            if (_Requester.CanCreateReferences(positions, target) != 0)
                return null;

            if (_acad == null || !_acad.StartTransaction(true))
                return null;

            ISet<TreeItem> refs = base.CreateReferences(positions, target);
            SynchronizeProjectData();

            _acad.EndLastTransaction();

            return refs;
        }

        public override ISet<TreeItem> CreateCopies(ISet<TreeItem> what, Node target)
        {
            if (_Requester.CanCreateCopies(what, target) != 0)
                return null;

            if (_acad == null || !_acad.StartTransaction(true))
                return null;

            ISet<TreeItem> copies = base.CreateCopies(what, target);
            SynchronizeProjectData();

            _acad.EndLastTransaction();
            return copies;
        }

        public override bool AttachEntity(Item item)
        {
            if (_acad == null || !_acad.StartTransaction(true))
                return false;

            // Gives the scene focus before the base call.
            _acad.Focus();

            bool success = base.AttachEntity(item);
            // The scene shows a success or a failure message, and only a successful attach is
            // synchronized.
            if (success)
            {
                _acad.DisplayMessage(string.Format("{0}\n", Main.msgGet("PB_055", "Objekt hinzugefügt")));
                SynchronizeProjectData();
            }
            else
                _acad.DisplayMessage(string.Format("{0}\n", Main.msgGet("PB_056", "Objekt nicht geeignet")));

            _acad.EndLastTransaction();
            return success;
        }

        /// <summary>
        /// The tree is synchronized only on success, but the transaction is closed in both cases.
        /// </summary>
        public override bool Detach(ISet<Item> items)
        {
            if (_Requester.CanDetach(items) != 0)
                return false;

            if (_acad == null || !_acad.StartTransaction(true))
                return false;

            bool success = base.Detach(items);
            if (success)
                SynchronizeProjectData();
            _acad.EndLastTransaction();

            return success;
        }

        public override bool MoveTo(ISet<TreeItem> what, Node target)
        {
            if (_Requester.CanMoveTo(what, target) != 0)
                return false;

            if (_acad == null || !_acad.StartTransaction(true))
                return false;

            bool moved = base.MoveTo(what, target);
            if (moved)
                SynchronizeProjectData();

            _acad.EndLastTransaction();

            return moved;
        }

        public override bool Remove(ISet<TreeItem> items)
        {
            if (_Requester.CanRemove(items) != 0)
                return false;

            if (_acad == null || !_acad.StartTransaction(true))
                return false;

            bool success = base.Remove(items);
            if (success)
                SynchronizeProjectData();
            _acad.EndLastTransaction();

            return success;
        }

        /// <summary>
        /// Opens the project for editing by writing its id to the build-object key and running the
        /// "&lt;prefix&gt;_BUILD_ADMIN" command. No transaction is used, and it returns false when
        /// no application prefix is configured.
        /// </summary>
        private bool Edit(Project project)
        {
            if (project == null)
                return false;

            string appl = "";

            if (!Main.cfgGet(_KeyAppl, ref appl))
                return false;

            Main.cfgSet(_KeyBuildObj, project.Id);

            _acad.ExecuteString(appl + "_BUILD_ADMIN\n");

            return true;
        }

        /// <summary>
        /// Projects go through the command-based editor. Any other item needs a scene and an open
        /// transaction, and on success it is refreshed before the tree is synchronized.
        /// </summary>
        public override bool Edit(TreeItem item)
        {
            if (item is Project)
                return Edit(item as Project);
            else if (item == null || _acad == null || !_acad.StartTransaction(true))
                return false;


            bool success = base.Edit(item);
            if (success)
            {
                item.Update(false);
                SynchronizeProjectData();
            }

            _acad.EndLastTransaction();
            return success;
        }

        /// <summary>
        /// EditLen, EditWidth and EditCount follow one pattern: open a transaction, call the base
        /// edit, synchronize only on success, then close the transaction.
        /// </summary>
        public override bool EditLen(Ename e, double value)
        {
            if (_acad == null || !_acad.StartTransaction(true))
                return false;

            bool success = base.EditLen(e, value);
            if (success)
                SynchronizeProjectData();

            _acad.EndLastTransaction();
            return success;
        }

        public override bool EditWidth(Ename e, double value)
        {
            if (_acad == null || !_acad.StartTransaction(true))
                return false;

            bool success = base.EditWidth(e, value);
            if (success)
                SynchronizeProjectData();

            _acad.EndLastTransaction();
            return success;
        }

        public override bool EditCount(IPositionable pos, uint value)
        {
            if (_acad == null || !_acad.StartTransaction(true))
                return false;

            bool success = base.EditCount(pos, value);
            if (success)
                SynchronizeProjectData();

            _acad.EndLastTransaction();
            return success;
        }
        #endregion

        #region Export

        /// <summary>
        /// Builds a list command as "&lt;prefix&gt;_&lt;TYPE&gt;_LIST"; with prefix "X" and exBAR
        /// it gives "X_BAR_LIST". Returns null when no prefix is configured or the export type has
        /// no list command.
        /// </summary>
        private static string GetListExportCommand(ExportType exportType)
        {
            string appl = "";
            if (!Main.cfgGet(_KeyAppl, ref appl))
                return null;

            string str = "";
            switch (exportType)
            {
                case ExportType.exBAR:
                    str = "BAR";
                    break;

                case ExportType.exBGR:
                    str = "BGR";
                    break;

                case ExportType.exFSHEET:
                    str = "FSHEET";
                    break;

                case ExportType.exISF:
                    str = "ISF";
                    break;

                case ExportType.exITEM:
                    str = "ITEM";
                    break;

                case ExportType.exPANEL:
                    str = "PANEL";
                    break;

                case ExportType.exPIPE:
                    str = "PIPE";
                    break;

                case ExportType.exSHEET:
                    str = "SHEET";
                    break;

                default:
                    return null;
            }

            return string.Format("{0}_{1}_LIST", appl, str);
        }

        /// <summary>
        /// Returns at once for a null node, a missing scene or an empty node id. List exports run a
        /// scene command on the node, ATH, LOG, WPF and XHT exports run the file export on the
        /// scene's async executor, and any other type throws.
        /// </summary>
        public async Task ExportNodeAsync(Node node, ExportType exportType)
        {
            if (node == null || _acad == null || Ename.isNullOrEmpty(node.Id))
                return;

            switch (exportType)
            {
                case ExportType.exBAR:
                case ExportType.exBGR:
                case ExportType.exFSHEET:
                case ExportType.exPANEL:
                case ExportType.exPIPE:
                case ExportType.exISF:
                case ExportType.exITEM:
                case ExportType.exSHEET:
                    {
                        string cmd = GetListExportCommand(exportType);
                        if (cmd != null)
                        {
                            // The command has no argument, so the node id is handed over through
                            // the build-object configuration key, which is written before the
                            // command runs.
                            Main.cfgSet(_KeyBuildObj, node.Id);
                            _acad.Focus();
                            _acad.ExecuteString(cmd + "\n");
                        }
                    }
                    break;

                case ExportType.exATH:
                case ExportType.exLOG:
                case ExportType.exWPF:
                case ExportType.exXHT:
                    await _acad.ExecuteAsync(() => SolriNia.Ath.exportFile(node.Id, exportType));
                    break;

                default:
                    throw new NotImplementedException(string.Format("Export for Type {0} not implemented yet.", exportType.ToString()));
            }
        }
        #endregion

        #region read AthERP
        /// <summary>
        /// Writes the path of a fresh temporary file to the build-target key, runs the ATH export
        /// into it, and reads back the entry for this project. Returns null for a null project.
        /// </summary>
        public async Task<SolriNia.ERP.Implementations.AthERPData.project> GetAthERPDataAsync(Project project)
        {
            if (project == null)
                return null;

            string tempFile = Path.GetTempFileName();

            Main.cfgSet(_KeyBuildTarget, tempFile);

            await ExportNodeAsync(project, ExportType.exATH);

            // Read Ath_ERP_Export
            SolriNia.ERP.Implementations.AthERPData.projects projects = AthERPRequester.ReadAthERPFile(tempFile);
            SolriNia.ERP.Implementations.AthERPData.project pro = AthERPRequester.GetAthProject(projects, project);

            // Deletes the temporary file and the ath_export_erp.dtd file in the same folder;
            // failures during deletion are ignored so the data already read is still returned.
            try
            {
                File.Delete(tempFile);
                File.Delete(Path.Combine(Path.GetDirectoryName(tempFile), "ath_export_erp.dtd"));
            }
            catch
            {

            }

            return pro;
        }
        #endregion

        /// <summary>
        /// The order is added only while the document lock is held; if the lock cannot be taken,
        /// nothing happens.
        /// </summary>
        public void AddERPlusOrder(Project project, string orderId)
        {
            if (_acad.LockDocument())
            {
                project.AddERPlusOrder(orderId);
                _acad.UnlockDocument();
            }
        }

        public void DisplayMessage(string msg)
        {
            _acad.DisplayMessage(msg);
        }
    }
}
