/*
 * Tests of the project browser's view model and the models behind it, run against the host's
 * active drawing and its configuration. Most tests make a browser from the drawing, build
 * projects, groups and references through its menu commands, and then read a fresh browser back to
 * check what was stored in the drawing. The helpers pick tree entries through SelectedItems, with
 * the last pick as the active entry, and find what a command added by comparing children before
 * and after. Drawing prompts are answered with TypeAhead on the host. The last tests cover the
 * registry-backed paths view model, build-structure classes reached by reflection, and the ERP
 * factory with its simulation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AcadHost;
using Autodesk.AutoCAD.DatabaseServices;
using DalreLor;
using SolriNia.ERP;
using SolriNia.ERP.Interfaces;
using SolriNia.Interfaces;
using SolriNia.Models.AthProject;
using SolriNia.VMs;
using SolriNia.VMs.ProjectTree;
using Xunit;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Node = SolriNia.Models.AthProject.Node;

namespace NetCommands.Tests
{
    /// <summary>
    /// dir, used by the paths test, is a member of the SettingsTests base.
    /// </summary>
    [Collection("Settings")]
    public class ModelsTests : SettingsTests
    {
        // the host's command line, for the drawing prompts; its drawing is the one the browser reads
        readonly Host host = new Host { Output = new StringWriter() };

        // the project browser's view model as ProjectBrowserCmd makes it for the active drawing
        static AthProjectBrowserVM Browser()
        {
            // ReadProjects fills the observer from the drawing before the view model takes it, so
            // a later call to Browser gives a tree built only from what was stored; the tests use
            // that to check persistence.
            var projObs = new ProjectObserver(new ACADScene(AcadApp.DocumentManager.MdiActiveDocument));
            projObs.ReadProjects();
            return new AthProjectBrowserVM(projObs);
        }

        // the tree's entry for "model" (as the tree view shows it)
        static TreeItemVM Entry(AthProjectBrowserVM vm, TreeItem model)
        {
            // Breadth-first walk over a list that grows inside the loop: open.Count is read again
            // on each pass, so children appended by earlier entries are visited too.
            var open = new List<TreeItemVM>(vm.Tree);
            for (int i = 0; i < open.Count; i++)
                if (open[i] is NodeVM n)
                    open.AddRange(n.Children);
            // Single fails the test if no entry, or more than one, shows this model.
            return open.Single(e => e.Model == model);
        }

        // picks the entries in the tree (the last one is the active entry), then runs a menu's command
        static void Run(AthProjectBrowserVM vm, Func<AthProjectBrowserVM, ICommand> cmd, object param, params TreeItemVM[] picked)
        {
            // Cleared first so picks from an earlier Run do not stay selected.
            vm.SelectedItems.Clear();
            vm.SelectedItems.AddRange(picked);
            // Asserting CanExecute makes a command that is disabled for these picks fail here.
            Assert.True(cmd(vm).CanExecute(param));
            cmd(vm).Execute(param);
        }

        // runs the command on the picked entries and gives the entry it added under the active one
        static T Added<T>(AthProjectBrowserVM vm, Func<AthProjectBrowserVM, ICommand> cmd, params TreeItemVM[] picked) where T : TreeItem
        {
            // Snapshot of the active entry's children; Except then leaves only the new ones. For
            // example, children {A} before and {A, B} after give B, and Single demands exactly one
            // addition.
            var before = ((NodeVM)picked.Last()).Children.ToList();
            Run(vm, cmd, null, picked);
            return (T)((NodeVM)picked.Last()).Children.Except(before).Single().Model;
        }

        // a new project under the tree's root (the root menu's command)
        static Project NewProject(AthProjectBrowserVM vm)
        {
            // The root menu's command works on the tree's single root entry, so that entry is the
            // pick.
            return Added<Project>(vm, b => b.CmdCreateProject, vm.Tree.Single());
        }

        // a bar of the drawing as the engine leaves it: a program object with its generic data
        static Ename NewBar(string pos, out string handle)
        {
            // AddObject makes a program object of type BAR; its handle is handed out so tests can
            // type it at a selection prompt.
            ObjectId id = JobsTests.AddObject("BAR");
            handle = id.Handle.ToString();
            var e = new Ename();
            e.fromOldId(id.OldId);
            // The generic data is opened read-write on the new object to give it a position (CPOS)
            // and a length of 1200; closing through ref ends the write.
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kGeneric, DtaFilePointer.kReadWrite, e);
            fp.set("TYPE", "BAR");
            fp.set("CPOS", pos);
            fp.set("LEN", 1200.0);
            DtaFilePointer.close(ref fp);
            return e;
        }

        [Fact]
        public void ProjectTreeMenusWriteToTheDrawingAndANewBrowserReadsItBack()
        {
            var vm = Browser();
            Project p = NewProject(vm);
            Project sub = Added<Project>(vm, b => b.CmdCreateSubProject, Entry(vm, p));
            Group g = Added<Group>(vm, b => b.CmdCreateGroup, Entry(vm, sub));
            Assert.False(vm.CmdCreateProject.CanExecute(null));   // projects only directly under the tree's root

            // A second browser built from the drawing, so every check below runs on what was read
            // back rather than on the objects made above.
            var again = (Node)Browser().Tree.Single().Model;
            Project p2 = again.Items.OfType<Project>().Single(x => x.Id.Equals(p.Id));
            Assert.True(p2.IsRoot);
            // The project's name comes back as the label of the read project.
            Assert.Equal(p.Name, p2.Label);
            Project sub2 = Assert.IsType<Project>(Assert.Single(p2.Items));
            Assert.False(sub2.IsRoot);
            Group g2 = Assert.IsType<Group>(Assert.Single(sub2.Items));
            Assert.Equal(g.Name, g2.Name);
            // The root project is found from the group by walking up through the sub-project.
            Assert.Same(p2, Model.Requester.GetRootProject(g2));
        }

        [Fact]
        public void SelectedBarsBecomePositionsAndCountEditsGoThroughTheObserver()
        {
            var vm = Browser();
            Project p = NewProject(vm);
            Group g = Added<Group>(vm, b => b.CmdCreateGroup, Entry(vm, p));
            string h1, h2;
            Ename b1 = NewBar("P1", out h1), b2 = NewBar("P2", out h2);

            // Answers the selection prompt that CmdAddItems raises with the handles of both bars.
            host.TypeAhead(h1 + " " + h2);
            Run(vm, b => b.CmdAddItems, null, Entry(vm, g));
            Assert.All(g.Items, i => Assert.IsType<SolriNia.Models.AthProject.Bar>(i));
            Assert.Equal(new[] { "P1", "P2" }, g.Items.OfType<Item>().Select(i => i.PosNumber).OrderBy(s => s));
            // FindEntity, searched from the tree's root, returns the same model object that the
            // group holds for the bar.
            Assert.Same(g.Items.First(f => f.Id.Equals(b2)), vm.Tree.Single().Model.FindEntity(b2));

            // a second selection of the same bars adds nothing: they are in the tree already
            host.TypeAhead(h1 + " " + h2);
            Run(vm, b => b.CmdAddItems, null, Entry(vm, g));
            Assert.Equal(2, g.Items.Count);

            // Count is a uint, so 3u is compared; the edited count is stored, since a fresh
            // browser reads 3.
            Item bar = (Item)g.Items.First(i => i.Id.Equals(b1));
            bar.Count = 3;
            Assert.Equal(3u, bar.Count);
            Item read = (Item)Browser().Tree.Single().Model.FindItem(b1);
            Assert.Equal(3u, read.Count);
            Assert.Equal("P1 3", read.Label);   // position, count (bar's label bits)
            bar.Count = 0;                      // refused by EditCount
            Assert.Equal(3u, bar.Count);
        }

        [Fact]
        public void ReferencedPositionsStayUntilTheirReferencesGoAndFollowThemAfterReading()
        {
            var vm = Browser();
            Project p = NewProject(vm);
            Group g = Added<Group>(vm, b => b.CmdCreateGroup, Entry(vm, p));
            Project sub = Added<Project>(vm, b => b.CmdCreateSubProject, Entry(vm, p));
            // Two picks, group first and sub-project last: the reference is added under the active
            // sub-project and points back at the group.
            TreeItem r = Added<TreeItem>(vm, b => b.CmdCreateReferences, Entry(vm, g), Entry(vm, sub));
            Assert.True(r.IsReference);
            Assert.Same(g, r.ReferencedItem);
            Assert.Same(r, Assert.Single(g.References));

            // references need a position of the same root project, and the group may not go while referenced
            Project other = NewProject(vm);
            // g and other belong to different root projects, so no reference may be made between
            // them.
            vm.SelectedItems.Clear();
            vm.SelectedItems.AddRange(new[] { Entry(vm, g), Entry(vm, other) });
            Assert.False(vm.CmdCreateReferences.CanExecute(null));
            // g alone, still referenced by r, cannot be removed until r goes.
            vm.SelectedItems.Clear();
            vm.SelectedItems.Add(Entry(vm, g));
            Assert.False(vm.CmdRemove.CanExecute(null));
            Run(vm, b => b.CmdRemove, null, Entry(vm, r));
            Assert.Empty(g.References);
            Run(vm, b => b.CmdRemove, null, Entry(vm, g));
            Assert.Empty(p.Items.OfType<Group>());

            // A new group with a reference, read back by a fresh browser, checks that the
            // reference is resolved again after reading.
            Group g3 = Added<Group>(vm, b => b.CmdCreateGroup, Entry(vm, p));
            Run(vm, b => b.CmdCreateReferences, null, Entry(vm, g3), Entry(vm, sub));
            Node read = (Node)Browser().Tree.Single().Model;
            TreeItem rr = read.FindItem(p.Id).FindItem(sub.Id).Items.Single();
            Assert.True(rr.IsReference);
            Assert.NotNull(rr.ReferencedItem);
            // The read reference's target lists it as its only reference, so the link is rebuilt
            // in both directions.
            Assert.Same(rr, rr.ReferencedItem.References.Single());
            // The removed group g is absent from the read project.
            Assert.DoesNotContain(read.FindItem(p.Id).Items, i => i.Id.Equals(g.Id));
        }

        [Fact]
        public void EditAndExportHandTheSelectedNodeToTheProgramsCommands()
        {
            // Sets the application key read by the commands below.
            Assert.True(Main.cfgSet("*APPL*", "ATH"));
            var vm = Browser();
            // With only the tree's root picked, Edit is disabled.
            vm.SelectedItems.Add(vm.Tree.Single());
            Assert.False(vm.CmdEdit.CanExecute(null));
            Project p = NewProject(vm);
            Group g = Added<Group>(vm, b => b.CmdCreateGroup, Entry(vm, p));
            Ename obj = null;

            // Editing a group hands its id to the commands through the *BUILD*|OBJ setting.
            Run(vm, b => b.CmdEdit, null, Entry(vm, g));
            Assert.True(Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref obj));
            Assert.Equal(g.Id, obj);

            // The export type is the command parameter; exBAR stores the project's id and queues
            // ATH_BAR_LIST on the host's command line, which ReadLine takes back.
            Run(vm, b => b.CmdExport, ExportType.exBAR, Entry(vm, p));
            Assert.True(Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref obj));
            Assert.Equal(p.Id, obj);
            Assert.Equal("ATH_BAR_LIST", host.ReadLine());
            Run(vm, b => b.CmdEdit, null, Entry(vm, p));
            Assert.Equal("ATH_BUILD_ADMIN", host.ReadLine());
        }

        [Fact]
        public void SynchronizationDropsTheItemsTheDrawingReportsDeleted()
        {
            var vm = Browser();
            Project p = NewProject(vm);
            Group g = Added<Group>(vm, b => b.CmdCreateGroup, Entry(vm, p));

            // the engine reports the drawing's changes under *PIECES_MODIFIED* (handle: change type)
            string handle = new ObjectId(new IntPtr(g.Id.oldId())).Handle.ToString();
            Assert.True(Main.cfgSet(new object[] { "*PIECES_MODIFIED*", handle }, (int)DWGItemChangeType.ctDeleted));
            // Synchronizing reads the reported changes; a deleted entry takes the group out of its
            // project and out of the tree view.
            vm.SynchronizeProjectData();

            Assert.Empty(p.Items);
            Assert.Null(g.Parent);
            Assert.Empty(((NodeVM)Entry(vm, p)).Children);
            // The reported changes are consumed: the setting is gone after synchronizing.
            Assert.Null(Main.cfgGet("*PIECES_MODIFIED*"));
        }

        // a reported handle no longer in the drawing is skipped; the other changes still come through
        [Fact]
        public void SynchronizationSkipsAHandleNoLongerInTheDrawing()
        {
            var vm = Browser();
            Project p = NewProject(vm);
            Group g = Added<Group>(vm, b => b.CmdCreateGroup, Entry(vm, p));
            string handle = new ObjectId(new IntPtr(g.Id.oldId())).Handle.ToString();
            // FFFFFF is a handle the test takes as absent from the drawing; it comes before the
            // group's deletion to show that one bad entry does not stop the rest.
            Assert.True(Main.cfgSet(new object[] { "*PIECES_MODIFIED*", "FFFFFF" }, (int)DWGItemChangeType.ctChanged));
            Assert.True(Main.cfgSet(new object[] { "*PIECES_MODIFIED*", handle }, (int)DWGItemChangeType.ctDeleted));
            vm.SynchronizeProjectData();
            Assert.Empty(p.Items);
        }

        [Fact]
        public void BrowserMovesOnlyWithinOneRootProjectAndTheTreeViewFollows()
        {
            var vm = Browser();
            var root = (ProjectVM)vm.Tree.Single();
            // The tree's root has no parent and starts expanded.
            Assert.False(root.HasParent);
            Assert.True(root.IsExpanded);
            Project p = NewProject(vm);
            Group a = Added<Group>(vm, b => b.CmdCreateGroup, Entry(vm, p)), b = Added<Group>(vm, x => x.CmdCreateGroup, Entry(vm, p));
            Project q = NewProject(vm);
            var pvm = (NodeVM)Entry(vm, p);
            var qvm = Entry(vm, q);
            var avm = Entry(vm, a);
            var bvm = Entry(vm, b);
            var what = new HashSet<TreeItemVM> { avm };

            // q is another root project, so moving a there is refused by CanMoveTo and by MoveTo.
            Assert.False(vm.CanMoveTo(what, qvm));
            // An entry cannot take itself in: a is part of the moved set.
            Assert.False(vm.CanContain(avm, what));
            Assert.False(vm.MoveTo(what, qvm));
            // b shares a's root project, so the move goes through and the model, the tree view and
            // the stored data all follow.
            Assert.True(vm.MoveTo(what, bvm));

            Assert.Same(b, a.Parent);
            Assert.DoesNotContain(pvm.Children, c => c.Model == a);
            Assert.Contains(((NodeVM)pvm.Children.Single(c => c.Model == b)).Children, c => c.Model == a);
            Group read = (Group)Browser().Tree.Single().Model.FindItem(b.Id);
            Assert.Equal(a.Id, read.Items.Single().Id);
        }

        // (ath_opt_path_menu): the paths view's OK saves through AppFolders (the registry) and answers 1
        [Fact]
        public void PathsSaveWritesTheChangedFolderAndLeavesTheUnchangedOne()
        {
            // A fresh application name gives a registry key of its own; the CPL values are saved
            // first so they can be put back.
            string app = "T" + Guid.NewGuid().ToString("N"), profile = Path.Combine(dir, "profil");
            string[] keys = { "Applic", "DataGroup", "DataLocal" };
            string[] cpl = keys.Select(k => Main.regRead("CPL", k)).ToArray();
            Assert.True(Main.cfgSet("*APPL*", app));
            try
            {
                // All path keys of both the application and CPL start at dir, so any later change
                // is the save's doing.
                foreach (string k in keys.Concat(new[] { "P_Path", "U_Path" }))
                    Main.regWrite(app, k, dir);
                foreach (string k in keys)
                    Main.regWrite("CPL", k, dir);
                var vm = new AthPathsVM();
                int answer = -1;
                // The view reports its close code through CloseAction: 1 for OK, 0 for Cancel.
                vm.CloseAction = code => answer = code;
                vm.ProductProfile.Path = profile;
                Assert.True(vm.CmdSave.CanExecute(null));
                vm.CmdSave.Execute(null);

                Assert.Equal(1, answer);
                // The saved path gets a trailing directory separator, and the folder is created.
                Assert.Equal(profile + Path.DirectorySeparatorChar, Main.regRead(app, "P_Path"));
                Assert.True(Directory.Exists(profile));
                Assert.Equal(dir, Main.regRead(app, "U_Path"));   // unchanged: not written again
                vm.CmdCancel.Execute(null);
                Assert.Equal(0, answer);
            }
            finally
            {
                // Removes the test's application key, and puts back each CPL value, deleting those
                // that did not exist before.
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
            // Builds a class of the build-structure namespace by name; true lets Activator use a
            // non-public constructor.
            return (T)Activator.CreateInstance(typeof(SolriNia.BuildStructure.Interfaces.IProject).Assembly.GetType("SolriNia.BuildStructure.Impl." + cls), true);
        }

        [Fact]
        public void BuildStructureFindsItemsThroughSubProjectsAndNamesTheMainProject()
        {
            var main = Build<SolriNia.BuildStructure.Interfaces.IProject>("CProject");
            var sub = Build<SolriNia.BuildStructure.Interfaces.IProject>("CProject");
            var piece = Build<SolriNia.BuildStructure.Interfaces.IBuildItem>("CPiece");
            // The sub-project is added as a build item of the main project, and the piece under
            // it.
            main.Add((SolriNia.BuildStructure.Interfaces.IBuildItem)sub);
            sub.Add(piece);

            Assert.Same(sub, Assert.Single(main.SubProjects()));
            Assert.Same(main, sub.Parent());
            // MainProject walks from the piece through the sub-project up to the main project.
            Assert.Same(main, piece.MainProject());
            Assert.True(main.HasItem(piece));
            Assert.NotEqual(main.Name(), sub.Name());

            bool deleted = false;
            // RemoveFromParent raises BeforeDeleted, then detaches the piece from its parent.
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
            // Without an installation, Create gives null and says why through msg.
            Assert.Null(ERPFactory.Create(ref msg));
            Assert.Equal("Can't find ERPlus installation", msg);
            Assert.False(ERPFactory.IsERPAvailable);

            // The simulation class is not public, so it is found by name in the factory's
            // assembly.
            var sim = (IERPSystem)Activator.CreateInstance(typeof(ERPFactory).Assembly.GetType("SolriNia.ERP.Implementations.ERPlusSimulation"));
            Assert.True(sim.Init(out msg) && sim.Connect(out msg) && sim.IsConnected());
            Assert.Equal("1234567", sim.FindItem("a", "b").Number);
            // An empty number gives an empty item, while any other number is echoed back as the
            // item's number.
            IArticelItem item = sim.GetItem("");
            Assert.True(item.IsEmpty());
            Assert.Equal("", item.Number);
            Assert.Equal("42", sim.GetItem("42").Number);
            Assert.Equal(ResultStatus.Cancel, sim.SendOrder(null, null).Status);
            Assert.Empty(sim.GetProjectNames());
        }
    }
}
