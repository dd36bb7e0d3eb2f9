using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DalreLor;
using SolriNia.ERP;
using SolriNia.ERP.Interfaces;
using SolriNia.Interfaces;
using SolriNia.Models.AthProject;
using SolriNia.VMs;
using SolriNia.VMs.ProjectTree;
using Xunit;
using Node = SolriNia.Models.AthProject.Node;

namespace NetCommands.Tests
{
    [Collection("Settings")]
    public class ModelsTests : SettingsTests
    {
        // the drawing as the project browser sees it: the engine's dictionary, changes reported by the test
        class TestScene : IScene3D
        {
            public Dictionary<Ename, DWGItemChangeType> Changes = new Dictionary<Ename, DWGItemChangeType>();
            public List<Ename> Selection = new List<Ename>();
            public List<string> Messages = new List<string>();
            public int OpenTransactions;

            public bool IsBusy() { return false; }
            public bool LockedView { get { return false; } }
            public void NavigateTo(ICollection<Ename> enames, bool WithSelection) { }
            public bool StartTransaction(bool withLock = false) { OpenTransactions++; return true; }
            public void EndLastTransaction() { OpenTransactions--; }
            public bool LockDocument() { return true; }
            public void UnlockDocument() { }
            public double SelectDistance(string PromptText, out Scene3DErrorCode e) { e = Scene3DErrorCode.eUserCancel; return 0; }
            public double SelectDistance(string PromptText, double DefaultValue, string HelpID, out Scene3DErrorCode e) { e = Scene3DErrorCode.eUserCancel; return 0; }
            public Ename SelectEntity(string PromptText, Action HelpAction, out Scene3DErrorCode errCode) { errCode = Scene3DErrorCode.NoError; return Selection.FirstOrDefault(); }
            public ICollection<Ename> SelectEntities(string PromptText, Action HelpAction, out Scene3DErrorCode e, SelectionFilterType f = SelectionFilterType.eFilterNone, ICollection<Ename> excluded = null)
            {
                e = Scene3DErrorCode.NoError;
                return Selection.Where(s => excluded == null || !excluded.Contains(s)).ToList();
            }
            public void SelectEntities(ICollection<Ename> enames) { }
            public ReadOnlyCollection<Ename> GetEntities() { return Selection.AsReadOnly(); }
            public void DisplayMessage(string message) { Messages.Add(message); }
            public IProgressBar GetProgressBar() { return new Bar(); }
            public System.Drawing.Bitmap GetSnapshot(ICollection<Ename> e, System.Drawing.Size size, ViewType vType, System.Drawing.Color backgroundColor, bool keepTransaction = false) { return null; }
            public ICollection<Ename> ReadDictList(string Path, ICollection<Ename> Res)
            {
                foreach (Ename e in Main.objDictDir(Path))
                    Res.Add(e);
                return Res;
            }
            public IDictionary<Ename, DWGItemChangeType> GetSynchronizationData() { return Changes.Count == 0 ? null : new Dictionary<Ename, DWGItemChangeType>(Changes); }
            public void ClearSynchronizationData() { Changes.Clear(); }
            public void Focus() { }
            public void ExecuteString(string StringToExecute) { Messages.Add(StringToExecute); }
            public Task ExecuteAsync(Action action) { action(); return Task.CompletedTask; }

            class Bar : IProgressBar
            {
                public void Start(string displayMessage, int steps) { }
                public void Stop() { }
                public void Progress(uint steps) { }
                public void Progress() { }
            }
        }

        readonly TestScene scene = new TestScene();
        readonly ProjectObserver obs;

        public ModelsTests()
        {
            obs = new ProjectObserver(scene);
            obs.ReadProjects();
            TreeItem.Init(obs);
        }

        // a bar of the drawing as the engine leaves it: its generic data
        static Ename NewBar(string pos)
        {
            DataItem gen = new DataItem();
            gen.set("TYPE", "BAR");
            Ename e = Main.obj_make(gen, null);
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kGeneric, DtaFilePointer.kReadWrite, e);
            fp.set("TYPE", "BAR");
            fp.set("CPOS", pos);
            fp.set("LEN", 1200.0);
            DtaFilePointer.close(ref fp);
            return e;
        }

        [Fact]
        public void ProjectTreeIsWrittenToTheDrawingAndReadBackByANewObserver()
        {
            Project main = obs.GetProject();
            Project p = obs.CreateProject(main);
            Project sub = obs.CreateSubProject(p);
            Group g = obs.CreateGroup(sub);
            Assert.Null(obs.CreateProject(p));   // projects only directly under the tree's root
            Assert.Equal(0, scene.OpenTransactions);

            var again = new ProjectObserver(scene).ReadProjects();
            Project p2 = again.Items.OfType<Project>().Single(x => x.Id.Equals(p.Id));
            Assert.True(p2.IsRoot);
            Assert.Equal(p.Name, p2.Label);
            Project sub2 = Assert.IsType<Project>(Assert.Single(p2.Items));
            Assert.False(sub2.IsRoot);
            Group g2 = Assert.IsType<Group>(Assert.Single(sub2.Items));
            Assert.Equal(g.Name, g2.Name);
            Assert.Same(p2, Model.Requester.GetRootProject(g2));
        }

        [Fact]
        public void SelectedBarsBecomePositionsAndCountEditsGoThroughTheObserver()
        {
            Project p = obs.CreateProject(obs.GetProject());
            Group g = obs.CreateGroup(p);
            Ename b1 = NewBar("P1"), b2 = NewBar("P2");
            scene.Selection.AddRange(new[] { b1, b2 });

            ISet<Item> items = obs.Select_and_AddItems(g, null);
            Assert.Equal(2, items.Count);
            Assert.All(items, i => Assert.IsType<SolriNia.Models.AthProject.Bar>(i));
            Assert.Same(g, items.First().Parent);
            Assert.Equal(new[] { "P1", "P2" }, g.Items.OfType<Item>().Select(i => i.PosNumber).OrderBy(s => s));
            Assert.Same(items.First(f => f.Id.Equals(b2)), obs.GetProject().FindEntity(b2));

            // a second selection of the same bars adds nothing: they are in the tree already
            Assert.Empty(obs.Select_and_AddItems(g, null));

            Item bar = items.First(i => i.Id.Equals(b1));
            bar.Count = 3;
            Assert.Equal(3u, bar.Count);
            Item read = (Item)new ProjectObserver(scene).ReadProjects().FindItem(b1);
            Assert.Equal(3u, read.Count);
            Assert.Equal("P1 3", read.Label);   // position, count (bar's label bits)
            bar.Count = 0;                      // refused by EditCount
            Assert.Equal(3u, bar.Count);
        }

        [Fact]
        public void ReferencedPositionsStayUntilTheirReferencesGoAndFollowThemAfterReading()
        {
            Project p = obs.CreateProject(obs.GetProject());
            Group g = obs.CreateGroup(p);
            Project sub = obs.CreateSubProject(p);
            ISet<TreeItem> refs = obs.CreateReferences(new HashSet<TreeItem> { g }, sub);
            TreeItem r = Assert.Single(refs);
            Assert.True(r.IsReference);
            Assert.Same(g, r.ReferencedItem);
            Assert.Same(r, Assert.Single(g.References));

            // references need a position of the same root project, and the group may not go while referenced
            Project other = obs.CreateProject(obs.GetProject());
            Assert.Null(obs.CreateReferences(new HashSet<TreeItem> { g }, other));
            Assert.False(obs.Remove(new HashSet<TreeItem> { g }));
            Assert.True(obs.Remove(new HashSet<TreeItem> { r }));
            Assert.Empty(g.References);
            Assert.True(obs.Remove(new HashSet<TreeItem> { g }));

            obs.CreateReferences(new HashSet<TreeItem> { obs.CreateGroup(p) }, sub);
            Project read = new ProjectObserver(scene).ReadProjects();
            TreeItem rr = read.FindItem(p.Id).FindItem(sub.Id).Items.Single();
            Assert.True(rr.IsReference);
            Assert.NotNull(rr.ReferencedItem);
            Assert.Same(rr, rr.ReferencedItem.References.Single());
            Assert.DoesNotContain(read.FindItem(p.Id).Items, i => i.Id.Equals(g.Id));
        }

        [Fact]
        public void SynchronizationDropsDeletedItemsAndReadsNewProjects()
        {
            Project p = obs.CreateProject(obs.GetProject());
            Group g = obs.CreateGroup(p);

            var other = new ProjectObserver(scene);
            other.ReadProjects();
            Project q = other.CreateProject(other.GetProject());

            scene.Changes[g.Id] = DWGItemChangeType.ctDeleted;
            scene.Changes[q.Id] = DWGItemChangeType.ctChanged;
            obs.SynchronizeProjectData();

            Assert.Empty(p.Items);
            Assert.Null(g.Parent);
            Assert.NotNull(obs.GetProject().FindItem(q.Id));
            Assert.Null(scene.GetSynchronizationData());
        }

        [Fact]
        public void BrowserMovesOnlyWithinOneRootProjectAndTheTreeViewFollows()
        {
            Project p = obs.CreateProject(obs.GetProject());
            Group a = obs.CreateGroup(p), b = obs.CreateGroup(p);
            Project q = obs.CreateProject(obs.GetProject());
            var vm = new AthProjectBrowserVM(obs);
            var root = (ProjectVM)vm.Tree.Single();
            Assert.False(root.HasParent);
            var pvm = (NodeVM)root.Children.Single(c => c.Model == p);
            var qvm = root.Children.Single(c => c.Model == q);
            var avm = pvm.Children.Single(c => c.Model == a);
            var bvm = pvm.Children.Single(c => c.Model == b);
            var what = new HashSet<TreeItemVM> { avm };

            Assert.False(vm.CanMoveTo(what, qvm));
            Assert.False(vm.CanContain(avm, what));
            Assert.False(vm.MoveTo(what, qvm));
            Assert.True(vm.MoveTo(what, bvm));

            Assert.Same(b, a.Parent);
            Assert.DoesNotContain(pvm.Children, c => c.Model == a);
            Assert.Contains(((NodeVM)pvm.Children.Single(c => c.Model == b)).Children, c => c.Model == a);
            Group read = (Group)new ProjectObserver(scene).ReadProjects().FindItem(b.Id);
            Assert.Equal(a.Id, read.Items.Single().Id);
        }

        // (ath_opt_path_menu): the paths view's OK saves through AppFolders (the registry) and answers 1
        [Fact]
        public void PathsSaveWritesTheChangedFolderAndLeavesTheUnchangedOne()
        {
            string app = "T" + Guid.NewGuid().ToString("N"), profile = Path.Combine(dir, "profil");
            string[] keys = { "Applic", "DataGroup", "DataLocal" };
            string[] cpl = keys.Select(k => Main.regRead("CPL", k)).ToArray();
            Assert.True(Main.cfgSet("*APPL*", app));
            try
            {
                foreach (string k in keys.Concat(new[] { "P_Path", "U_Path" }))
                    Main.regWrite(app, k, dir);
                foreach (string k in keys)
                    Main.regWrite("CPL", k, dir);
                var vm = new AthPathsVM();
                int answer = -1;
                vm.CloseAction = code => answer = code;
                vm.ProductProfile.Path = profile;
                Assert.True(vm.CmdSave.CanExecute(null));
                vm.CmdSave.Execute(null);

                Assert.Equal(1, answer);
                Assert.Equal(profile + Path.DirectorySeparatorChar, Main.regRead(app, "P_Path"));
                Assert.True(Directory.Exists(profile));
                Assert.Equal(dir, Main.regRead(app, "U_Path"));   // unchanged: not written again
                vm.CmdCancel.Execute(null);
                Assert.Equal(0, answer);
            }
            finally
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + app, false);
                using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\CPL"))
                    for (int i = 0; i < keys.Length; i++)
                        if (cpl[i] == null)
                            key.DeleteValue(keys[i], false);
                        else
                            key.SetValue(keys[i], cpl[i]);
            }
        }

        static T Build<T>(string cls)
        {
            return (T)Activator.CreateInstance(typeof(SolriNia.BuildStructure.Interfaces.IProject).Assembly.GetType("SolriNia.BuildStructure.Impl." + cls), true);
        }

        [Fact]
        public void BuildStructureFindsItemsThroughSubProjectsAndNamesTheMainProject()
        {
            var main = Build<SolriNia.BuildStructure.Interfaces.IProject>("CProject");
            var sub = Build<SolriNia.BuildStructure.Interfaces.IProject>("CProject");
            var piece = Build<SolriNia.BuildStructure.Interfaces.IBuildItem>("CPiece");
            main.Add((SolriNia.BuildStructure.Interfaces.IBuildItem)sub);
            sub.Add(piece);

            Assert.Same(sub, Assert.Single(main.SubProjects()));
            Assert.Same(main, sub.Parent());
            Assert.Same(main, piece.MainProject());
            Assert.True(main.HasItem(piece));
            Assert.NotEqual(main.Name(), sub.Name());

            bool deleted = false;
            piece.BeforeDeleted += (o, e) => deleted = true;
            piece.RemoveFromParent();
            Assert.True(deleted);
            Assert.False(main.HasItem(piece));
            Assert.Null(piece.Parent());
        }

        [Fact]
        public void ErpFactoryFindsNoERPlusInstallationAndTheSimulationAnswersItself()
        {
            string msg = null;
            Assert.Null(ERPFactory.Create(ref msg));
            Assert.Equal("Can't find ERPlus installation", msg);
            Assert.False(ERPFactory.IsERPAvailable);

            var sim = (IERPSystem)Activator.CreateInstance(typeof(ERPFactory).Assembly.GetType("SolriNia.ERP.Implementations.ERPlusSimulation"));
            Assert.True(sim.Init(out msg) && sim.Connect(out msg) && sim.IsConnected());
            Assert.Equal("1234567", sim.FindItem("a", "b").Number);
            IArticelItem item = sim.GetItem("");
            Assert.True(item.IsEmpty());
            Assert.Equal("", item.Number);
            Assert.Equal("42", sim.GetItem("42").Number);
            Assert.Equal(ResultStatus.Cancel, sim.SendOrder(null, null).Status);
            Assert.Empty(sim.GetProjectNames());
        }
    }
}
