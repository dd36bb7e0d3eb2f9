/*
 * Builds box solids in the active drawing, each with LISP object data, stores export settings that
 * point at them, and runs the exporter or its LISP commands. The STEP text that results is split
 * into a map from entity label to entity body. Args and Ref then follow attributes by position, so
 * each test can walk from an element to its placement, shape, style, property set or spatial
 * container. Every setting an export reads is written with Main.cfgSet before it runs. The
 * Settings collection runs these tests one after another with the other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.DatabaseServices;
using DalreLor;
using Xunit;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using AcPoint = Autodesk.AutoCAD.Geometry.Point3d;

namespace NetCommands.Tests
{
    // The IFC export (ath_export_ifc): the drawing's objects of the orders chosen in the export
    // settings are written to an IFC file, with the Converter's storey and colour rules.
    [Collection("Settings")]
    public class IfcTests : SettingsTests
    {
        // A 100 x 50 x 20 box at x in the active drawing, with the object data the engine keeps for it.
        static Ename Solid(double x, string type, string name, int color)
        {
            // Corner i of the box takes bit 0 for +100 in x, bit 1 for 50 in y and bit 2 for 20 in
            // z, so corner 0 is (x, 0, 0) and corner 7 is (x + 100, 50, 20).
            AcPoint P(int i) => new AcPoint(x + (i & 1) * 100, (i >> 1 & 1) * 50, (i >> 2) * 20);
            var solid = new Solid3d();
            // Each array lists one quad face by corner index, six faces in all, which closes the
            // box; each face is added as a single loop.
            foreach (int[] f in new[] { new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 } })
                solid.Faces.Add(new List<List<AcPoint>> { f.Select(P).ToList() });
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            ObjectId id;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                // The solid goes into model space inside the transaction, which must register it
                // as newly created and commit before its id is used outside.
                id = ((BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite)).AppendEntity(solid);
                tr.AddNewlyCreatedDBObject(solid, true);
                tr.Commit();
            }
            // The object data is keyed by the entity's old id, so it can only be attached after
            // the commit; the tests below check how TYPE selects the IFC class and COLOR the
            // style.
            var e = new Ename();
            e.fromOldId(id.OldId);
            DtaFilePointer fp = DtaFilePointer.open(DtaType.LISP, DtaFilePointer.kReadWrite, e, null);
            fp.set("TYPE", type);
            fp.set("NAME", name);
            fp.set("COLOR", color);
            DtaFilePointer.close(ref fp);
            return e;
        }

        // Runs the export of the given objects as the chosen order; the file's entities by label.
        Dictionary<string, string> Export(params Ename[] solids)
        {
            // Only the order ORD1 is chosen, and its SOLIDS list is exactly the given objects; the
            // target is overwritten on each call.
            string file = Path.Combine(dir, "out.ifc");
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "TARGET" }, file);
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "ORDERS" }, new[] { "ORD1" });
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "ORDER", "ORD1", "SOLIDS" }, solids);
            // The exporter reads the target, orders and solids back from the settings stored just
            // above, so they must be in place before it runs.
            new NetBase.Ifc.Exporter().ExportIfc();
            string ifc = File.ReadAllText(file);
            Assert.Contains("FILE_SCHEMA(('IFC2X3'));", ifc);
            // Each line of the form #label=body; becomes one entry mapping the label to the body
            // without its final semicolon; lines of any other form, such as the header, are
            // skipped, and a repeated label would make ToDictionary throw.
            return Regex.Matches(ifc, @"^(#\d+)=(.*);$", RegexOptions.Multiline).Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        }

        /// <summary>
        /// Attribute positions are zero-based, so for rooted IFC entities 2 is the Name; a list
        /// attribute comes back with its brackets, e.g. "(#12)".
        /// </summary>
        static string Ref(string entity, int attribute) => Args(entity)[attribute];

        // Top-level attributes of an entity line (lists kept whole).
        static string[] Args(string entity)
        {
            var args = new List<string>();
            // Scanning starts after the first opening bracket, the one that follows the entity
            // name, so the name is never taken as an attribute.
            int depth = 0, start = entity.IndexOf('(') + 1;
            bool quoted = false;
            for (int i = start; i < entity.Length; i++)
            {
                char c = entity[i];
                // Apostrophes toggle quoting, so commas and brackets inside strings are ignored;
                // depth-- == 0 holds only for the bracket that closes the entity itself. Example:
                // IFCPROPERTYSINGLEVALUE('TXT_LABEL',$,IFCLABEL('BAR'),$) gives 'TXT_LABEL', $,
                // IFCLABEL('BAR') and $.
                if (c == '\'') quoted = !quoted;
                else if (!quoted && c == '(') depth++;
                else if (!quoted && c == ')' && depth-- == 0) { args.Add(entity.Substring(start, i - start)); break; }
                else if (!quoted && c == ',' && depth == 0) { args.Add(entity.Substring(start, i - start)); start = i + 1; }
            }
            return args.ToArray();
        }

        /// <summary>
        /// Throws unless exactly one entity starts with the prefix, so the call also asserts that
        /// this kind occurs once.
        /// </summary>
        static KeyValuePair<string, string> Single(Dictionary<string, string> ents, string prefix) =>
            ents.Single(kv => kv.Value.StartsWith(prefix));

        // The label of the spatial element that holds the plate named "name".
        static string ContainerOf(Dictionary<string, string> ents, string name)
        {
            // The plate is found by its quoted Name in attribute 2; the call throws unless exactly
            // one plate has that name.
            string element = ents.Single(kv => kv.Value.StartsWith("IFCPLATE(") && Ref(kv.Value, 2) == "'" + name + "'").Key;
            // Attribute 4 of the containment relation is its list of related elements and
            // attribute 5 its structure; Trim then Split turns "(#5,#9)" into #5 and #9.
            return Ref(ents.Values.Single(v => v.StartsWith("IFCRELCONTAINEDINSPATIALSTRUCTURE(")
                && Ref(v, 4).Trim('(', ')').Split(',').Contains(element)), 5);
        }

        [Fact]
        public void ExportWritesTheChosenObjectsWithPlacementGeometryAndProperties()
        {
            // For BAR objects the label text is both generated and listed in the text sequence,
            // which puts it into the property set checked at the end of this test.
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "TYPE", "BAR", "GEN", "TXTGEN" }, (int)TxtBit.TXT_LABEL);
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "TYPE", "BAR", "GEN", "TXTSEQU" }, new[] { (int)TxtBit.TXT_LABEL });
            // The BAR becomes an IFCMEMBER and the PANEL an IFCPLATE, each carrying its NAME as
            // the element's Name.
            var ents = Export(Solid(0, "BAR", "P1", 1), Solid(1000, "PANEL", "P2", 5));

            var member = Single(ents, "IFCMEMBER(");
            var plate = Single(ents, "IFCPLATE(");
            Assert.Equal("'P1'", Ref(member.Value, 2));
            Assert.Equal("'P2'", Ref(plate.Value, 2));
            foreach (var element in new[] { member, plate })
            {
                // Attribute 5 of an element is its placement and attribute 6 its product shape,
                // whose attribute 2 lists a single representation.
                Assert.StartsWith("IFCLOCALPLACEMENT(", ents[Ref(element.Value, 5)]);
                string shape = ents[Ref(ents[Ref(element.Value, 6)], 2).Trim('(', ')')];
                Assert.Equal("'Body'", Ref(shape, 1));
                // Attribute 3 of the representation lists its items, here one faceted brep;
                // attribute 0 of the brep is its closed shell, whose face list must hold the box's
                // six faces.
                string brep = ents[Ref(shape, 3).Trim('(', ')')];
                Assert.StartsWith("IFCFACETEDBREP(", brep);
                Assert.Equal(6, Ref(ents[Ref(brep, 0)], 0).Split(',').Length);
            }
            // Corner 7 of the box at x = 1000 is (1100, 50, 20), and the point is written with
            // these drawing coordinates.
            Assert.Contains(ents.Values, v => v == "IFCCARTESIANPOINT((1100.,50.,20.))");

            // the bar's label texts form its property set
            var rel = ents.Values.Single(v => v.StartsWith("IFCRELDEFINESBYPROPERTIES(") && Ref(v, 4) == "(" + member.Key + ")");
            // The relation ties only the member to the property set: attribute 4 is the one-item
            // list of the member, and attribute 5 is the set, named 'ATHENA', whose single
            // property is the label text.
            string pset = ents[Ref(rel, 5)];
            Assert.Equal("'ATHENA'", Ref(pset, 2));
            Assert.Equal("IFCPROPERTYSINGLEVALUE('TXT_LABEL',$,IFCLABEL('BAR'),$)", ents[Ref(pset, 4).Trim('(', ')')]);
        }

        // The export settings dialog (ath_ifc_export_dial): chosen orders that no longer exist are
        // dropped, none left means all orders, and their objects are counted; its file prompt
        // answered empty keeps the target, a name sets it; OK gives 1. Then (ath_export_ifc) writes
        // the objects of all orders there.
        [Fact]
        public void ExportDialogChoosesAllOrdersWhenNoneOfTheChosenIsLeftAndTheExportWritesThem()
        {
            // Three objects in two orders, while the chosen list names only GONE, for which no
            // order entry exists.
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "ORDER", "S2@1", "SOLIDS" }, new[] { Solid(0, "BAR", "P1", 1), Solid(200, "BAR", "P2", 1) });
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "ORDER", "S1", "SOLIDS" }, new[] { Solid(400, "PANEL", "P3", 1) });
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "ORDERS" }, new[] { "GONE" });
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "TARGET" }, Path.Combine(dir, "out.ifc"));
            string count = null, kept = null, file = Path.Combine(dir, "job");
            Assert.Equal("1", Job("(ath_ifc_export_dial)", dlg =>
            {
                count = dlg.Controls.Find("refsLbl", true)[0].Text;
                // The two queued answers serve the two clicks on the file button: the empty one
                // keeps the target and the path sets it; the export then writes that path with
                // .ifc added, as read below.
                AcadHost.Host.Current.TypeAhead("", file);
                CplFormTests.Click(dlg, "getfiledBtn");
                Main.cfgGet(new object[] { "*IFC_EXPORT*", "TARGET" }, ref kept);
                CplFormTests.Click(dlg, "getfiledBtn");
                CplFormTests.Click(dlg, "btn_OK");
            }));

            // Two objects of S2@1 plus one of S1 make the three counted.
            Assert.Equal("3 Objekt(e)", count);
            Assert.Equal(Path.Combine(dir, "out.ifc"), kept);
            string[] orders = null;
            Assert.True(Main.cfgGet(new object[] { "*IFC_EXPORT*", "ORDERS" }, ref orders));
            // The chosen orders come back as S1 and S2@1.
            Assert.Equal(new[] { "S1", "S2@1" }, orders);
            // The export command returns nil and writes the two bars as members and the panel as a
            // plate.
            Assert.Equal("nil", AcadHost.Host.Current.Execute("(ath_export_ifc)"));
            string ifc = File.ReadAllText(file + ".ifc");
            Assert.Equal(2, Regex.Matches(ifc, @"=IFCMEMBER\(").Count);
            Assert.Equal(1, Regex.Matches(ifc, @"=IFCPLATE\(").Count);
        }

        [Fact]
        public void SolidsOfOneColourShareOneStyleWithTheColoursRgb()
        {
            // A and B share colour 1 and C has 5, giving one styled item per solid but one style
            // assignment per colour.
            var ents = Export(Solid(0, "PANEL", "A", 1), Solid(200, "PANEL", "B", 1), Solid(400, "PANEL", "C", 5));

            Assert.Equal(3, ents.Values.Count(v => v.StartsWith("IFCSTYLEDITEM(")));
            var styles = ents.Where(kv => kv.Value.StartsWith("IFCPRESENTATIONSTYLEASSIGNMENT(")).ToList();
            Assert.Equal(2, styles.Count);
            // Follows the assignment's style list (attribute 0) to the surface style, that style's
            // list (attribute 2) to its one entry, and that entry's attribute 0 to the colour
            // entity; each list holds a single item here.
            string Rgb(string style) => ents[Ref(ents[Ref(ents[Ref(style, 0).Trim('(', ')')], 2).Trim('(', ')')], 0)];
            // Colour 1 comes out as pure red and colour 5 as pure blue, in the order the
            // assignments are written.
            Assert.Equal(new[] { "IFCCOLOURRGB($,1.,0.,0.)", "IFCCOLOURRGB($,0.,0.,1.)" }, styles.Select(s => Rgb(s.Value)));
        }

        [Fact]
        public void ObjectsGoToTheStoreyOfTheirPositionByNameOrPrefix()
        {
            // Entry A, named Haus, holds the storeys EG and OG, each with one position entry, P1
            // and P2 respectively.
            Main.cfgSet(new object[] { "*IFC_PROJECT*", "A", "TYPE" }, "PROJECT");
            Main.cfgSet(new object[] { "*IFC_PROJECT*", "A", "PROJECT" }, "Haus");
            Main.cfgSet(new object[] { "*IFC_PROJECT*", "A", "EG", "TYPE" }, "PROJECT");
            Main.cfgSet(new object[] { "*IFC_PROJECT*", "A", "EG", "PROJECT" }, "EG");
            Main.cfgSet(new object[] { "*IFC_PROJECT*", "A", "EG", "1", "CPOS" }, "P1");
            Main.cfgSet(new object[] { "*IFC_PROJECT*", "A", "OG", "TYPE" }, "PROJECT");
            Main.cfgSet(new object[] { "*IFC_PROJECT*", "A", "OG", "PROJECT" }, "OG");
            Main.cfgSet(new object[] { "*IFC_PROJECT*", "A", "OG", "1", "CPOS" }, "P2");
            // P2-7 has no entry of its own and reaches OG through its prefix P2; X matches no
            // position.
            var ents = Export(Solid(0, "PANEL", "P1", 1), Solid(200, "PANEL", "P2-7", 1), Solid(400, "PANEL", "X", 1));

            string NameOf(string label) => Ref(ents[label], 2);
            Assert.Equal("'EG'", NameOf(ContainerOf(ents, "P1")));
            Assert.Equal("'OG'", NameOf(ContainerOf(ents, "P2-7")));
            // An object that matches no position goes to the container named 'Haus ', the name
            // given for entry A.
            Assert.Equal("'Haus '", NameOf(ContainerOf(ents, "X")));
            // Length > 2 skips entities too short to have a Name, so only the one named 'EG' is
            // checked to be a storey.
            Assert.StartsWith("IFCBUILDINGSTOREY(", ents.Values.Single(v => Args(v).Length > 2 && Args(v)[2] == "'EG'"));
        }

        // A position listed before the first storey (the first project entry has no name, so it
        // makes none) stays in the building.
        [Fact]
        public void APositionBeforeTheFirstStoreyStaysInTheBuilding()
        {
            Main.cfgSet(new object[] { "*IFC_PROJECT*", "A", "TYPE" }, "PROJECT");
            // B lists position P1 ahead of C, the first entry with a PROJECT name and so the first
            // storey.
            Main.cfgSet(new object[] { "*IFC_PROJECT*", "B", "CPOS" }, "P1");
            Main.cfgSet(new object[] { "*IFC_PROJECT*", "C", "TYPE" }, "PROJECT");
            Main.cfgSet(new object[] { "*IFC_PROJECT*", "C", "PROJECT" }, "OG");
            Main.cfgSet(new object[] { "*IFC_PROJECT*", "C", "1", "CPOS" }, "P2");
            var ents = Export(Solid(0, "PANEL", "P1", 1), Solid(200, "PANEL", "P2", 1));

            Assert.StartsWith("IFCBUILDING(", ents[ContainerOf(ents, "P1")]);
            Assert.Equal("'OG'", Ref(ents[ContainerOf(ents, "P2")], 2));
        }

        // An export that cannot write its file says why on the command line.
        [Fact]
        public void AnExportThatCannotWriteItsFileSaysWhy()
        {
            // This test uses its own host with captured output so the error text can be read; the
            // plug-in is loaded into it before any command runs.
            var host = new AcadHost.Host { Output = new StringWriter() };
            host.Load(typeof(NetCommands.AthCommandsPlugin).Assembly.Location);
            // The subfolder is never created here, so writing the target fails.
            string target = Path.Combine(dir, "missing", "out.ifc");
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "TARGET" }, target);
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "ORDERS" }, new[] { "ORD1" });
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "ORDER", "ORD1", "SOLIDS" }, new[] { Solid(0, "PANEL", "P1", 1) });

            Assert.Equal("nil", host.Execute("(ath_export_ifc)"));
            // The expected text is the message thrown by the same write done here, and it must
            // start a line of the command output.
            Assert.Contains("\n" + Record.Exception(() => File.WriteAllText(target, "")).Message, host.Output.ToString());
        }
    }
}
