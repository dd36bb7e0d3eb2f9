using System;
using System.IO;
using System.Linq;
using DalreLor;
using Xunit;

namespace NetCommands.Tests
{
    // The rules the dialogs rest on: the configuration store, data items and keys, vertex arrays
    // and geometry, the licence refusal. Test classes that point DALRELOR_SETTINGS elsewhere share
    // the collection "Settings", so xunit does not run them side by side.
    [Collection("Settings")]
    public class DalreLorTests : SettingsTests
    {
        /// <summary>
        /// Equality within 1e-6 for Assert.Equal on sequences of doubles. GetHashCode returns 0 for
        /// every value, so two values that count as equal always share a hash code, which a
        /// tolerance-based comparer needs. For example, 2.6666666 and 4.0 * 8.0 / 12.0 must not
        /// hash apart.
        /// </summary>
        class DoubleTol : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-6; }
            public int GetHashCode(double d) { return 0; }
        }

        /// <summary>
        /// Each supported type (string, int, double, bool, string array, Ename) must come back with
        /// its value after a reload. The writes and reads mix three key forms: an object array, a
        /// DataKey, and a section-and-key pair of strings.
        /// </summary>
        [Fact]
        public void ConfigurationValuesPersistAcrossAReloadWithTheirTypes()
        {
            Main.cfgSet(new object[] { "*HOLE*", "MODE" }, "DRILL");
            Main.cfgSet(new object[] { "*HOLE*", "COUNT" }, 3);
            Main.cfgSet("*HOLE*", "DIA", 12.5);
            Main.cfgSet(new object[] { "*HOLE*", "ON" }, true);
            Main.cfgSet(new object[] { "*HOLE*", "LST" }, new[] { "A", "B" });
            Main.cfgSet(new object[] { "*HOLE*", "ENT" }, new Ename { e0 = 7, e1 = 9 });

            // Reading happens only after CplNative.CfgReload, so the values checked below are
            // those the reload yields, not only what the writes left in place.
            CplNative.CfgReload();
            string mode = null; int count = 0; double dia = 0; bool on = false; string[] lst = null; Ename ent = null;
            Assert.True(Main.cfgGet(new object[] { "*HOLE*", "MODE" }, ref mode));
            Assert.True(Main.cfgGet(new DataKey("*HOLE*", "COUNT"), ref count));
            Assert.True(Main.cfgGet("*HOLE*", "DIA", ref dia));
            Assert.True(Main.cfgGet(new object[] { "*HOLE*", "ON" }, ref on));
            Assert.True(Main.cfgGet(new object[] { "*HOLE*", "LST" }, ref lst));
            Assert.True(Main.cfgGet(new object[] { "*HOLE*", "ENT" }, ref ent));
            Assert.Equal(("DRILL", 3, 12.5, true), (mode, count, dia, on));
            Assert.Equal(new[] { "A", "B" }, lst);
            Assert.Equal(new Ename { e0 = 7, e1 = 9 }, ent);

            // an int entry reads as double; the whole section reads as a DataItem
            double countD = 0;
            Assert.True(Main.cfgGet(new object[] { "*HOLE*", "COUNT" }, ref countD));
            Assert.Equal(3.0, countD);
            object[] keys = null;
            Assert.True(Main.cfgGet("*HOLE*").getKeyList(ref keys));
            // The key list is expected in the order the entries were first set, not sorted: MODE,
            // COUNT, DIA, ON, LST, ENT.
            Assert.Equal(new object[] { "MODE", "COUNT", "DIA", "ON", "LST", "ENT" }, keys);
        }

        /// <summary>
        /// Setting an entry to null removes it, so a later cfgGet returns false. A failed cfgGet
        /// leaves the ref argument as the caller had it ("keep", 5). A whole section that does not
        /// exist reads as null.
        /// </summary>
        [Fact]
        public void SettingNullDeletesAndMissingEntriesLeaveTheCallersValue()
        {
            Main.cfgSet(new object[] { "*POS*", "PREFIX" }, "P-");
            Main.cfgSet(new object[] { "*POS*", "PREFIX" }, null);
            CplNative.CfgReload();
            string prefix = "keep";
            Assert.False(Main.cfgGet(new object[] { "*POS*", "PREFIX" }, ref prefix));
            Assert.Equal("keep", prefix);
            int n = 5;
            Assert.False(Main.cfgGet(new object[] { "*NONE*", "N" }, ref n));
            Assert.Equal(5, n);
            Assert.Null(Main.cfgGet("*NONE*"));
        }

        /// <summary>
        /// The test expects set to store a copy of a DataItem: changing inner to 99.0 afterwards
        /// still reads 2.0 through outer. It also expects get("A") to hand out a copy: writing 3.0
        /// into it leaves 2.0 in outer. The key path A, B, W reaches into the nested item.
        /// </summary>
        [Fact]
        public void DataItemsHoldNestedCopiesAndPositionalEntries()
        {
            DataItem inner = new DataItem();
            inner.set("W", 2.0);
            DataItem outer = new DataItem();
            outer.set(new object[] { "A", "B" }, inner);
            // An int in the key path addresses a position in a list, here slot 0 of "L", read back
            // below with { "L", 0 }.
            outer.set("L", 0, "first");
            inner.set("W", 99.0);

            double w = 0;
            Assert.True(outer.get(new DataKey("A", "B", "W"), ref w));
            Assert.Equal(2.0, w);
            string first = null;
            Assert.True(outer.get(new object[] { "L", 0 }, ref first));
            Assert.Equal("first", first);

            DataItem copy = outer.get("A");
            copy.set(new object[] { "B", "W" }, 3.0);
            Assert.True(outer.get(new object[] { "A", "B", "W" }, ref w));
            Assert.Equal(2.0, w);

            // association lists compare by keys and values, in any order
            DataItem a = new DataItem(), b = new DataItem();
            a.set("X", 1); a.set("Y", "s");
            b.set("Y", "s"); b.set("X", 1);
            Assert.True(Main.lstAssocEqual(a, b));
            // Changing X from 1 to 2 makes the lists differ. A null list never equals a filled
            // one.
            b.set("X", 2);
            Assert.False(Main.lstAssocEqual(a, b));
            Assert.False(Main.lstAssocEqual(a, null));
        }

        [Fact]
        public void VertexArraysKeepTheirSegmentsAndOffsetParallel()
        {
            VertexArray sq = new VertexArray();
            Point3d[] p = { new Point3d(0, 0), new Point3d(10, 0), new Point3d(10, 10), new Point3d(0, 10) };
            // Each side runs from p[i] to p[(i + 1) % 4], so the fourth side ends back at (0, 0).
            // That makes the outline closed, with length 4 × 10 = 40.
            for (int i = 0; i < 4; i++)
                sq.append(new Vertex(p[i], p[(i + 1) % 4]));
            Assert.True(sq.isClosed());
            Assert.Equal(40.0, sq.geomLength(), 9);

            // An offset of -1 moves this counter-clockwise square inwards to side 8: length 4 × 8
            // = 32, and the first corner (0, 0) moves to (1, 1).
            VertexArray inner = new VertexArray(sq).offset(-1.0);
            Assert.Equal(32.0, inner.geomLength(), 9);
            Assert.Equal(1.0, inner.getVertex(0).p1.x, 9);
            Assert.Equal(1.0, inner.getVertex(0).p1.y, 9);

            // a half circle of radius 5: bulge 1
            VertexArray arc = new VertexArray();
            // Bulge 1 over the chord (0,0)–(10,0) is a half circle of radius 5: length π × 5 ≈
            // 15.708, centre at x = 5.
            arc.append(new Vertex(new Point3d(0, 0), new Point3d(10, 0), 1.0));
            Assert.Equal(5.0 * Math.PI, arc.geomLength(), 9);
            Assert.Equal(5.0, arc.getVertex(0).center().x, 9);

            // a line across the square meets two of its sides
            Point3dArray hits = sq.intersectWith(new VertexArray(new Vertex(new Point3d(-5, 5), new Point3d(15, 5))), VertexIntFlag.kOnBothOperands);
            Assert.Equal(2, hits.len());
            Assert.Equal(new[] { 0.0, 10.0 }, new[] { hits.getPt(0).x, hits.getPt(1).x }.OrderBy(x => x).Select(x => Math.Round(x, 9)));

            // a left turn rounded with radius 2: two lines shortened by 2 and a quarter circle
            VertexArray corner = new VertexArray(new Vertex(new Point3d(0, 0), new Point3d(10, 0))).append(new Point3d(10, 10));
            // The corner (0,0)–(10,0)–(10,10) rounded with radius 2 leaves two lines of 8 each. It
            // adds a quarter circle of 2π × 2 / 4 = π, giving three segments of total length 16 +
            // π.
            VertexArray round = Main.gVlFillet(corner, 2.0);
            Assert.Equal(3, round.len());
            Assert.Equal(16.0 + Math.PI, round.geomLength(), 9);
            Assert.True(round.isContinuous());

            // a line broken at two points gives three pieces
            Point3dArray at = new Point3dArray().append(new Point3d(7, 0)).append(new Point3d(4, 0));
            Vertex2Array parts = Main.gVlBreak(new VertexArray(new Vertex(new Point3d(0, 0), new Point3d(10, 0))), at);
            Assert.Equal(new[] { 4.0, 3.0, 3.0 }, Enumerable.Range(0, parts.len()).Select(i => Math.Round(parts.getVertexArray(i).geomLength(), 9)));

            // a quarter turn about the origin
            Point3d r = new Point3d(1, 0).transformBy(new Matrix3d().setToRotation(Math.PI / 2));
            Assert.Equal(0.0, r.x, 9);
            Assert.Equal(1.0, r.y, 9);
        }

        [Fact]
        public void GeometryHelpersFollowAutoLisp()
        {
            // polar from (1, 1) at angle π/2 over distance 2 gives (1, 3).
            Point3d q = Main.polar(new Point3d(1, 1), Math.PI / 2, 2);
            Assert.Equal(1.0, q.x, 9);
            Assert.Equal(3.0, q.y, 9);
            // The angle from the origin to (0, -1) is expected as 3π/2 rather than -π/2, so angles
            // run from 0 to 2π.
            Assert.Equal(1.5 * Math.PI, Main.angle(new Point3d(0, 0), new Point3d(0, -1)), 9);

            Point3d s = null;
            // The lines y = 0 and x = 5 meet at x = 5 when taken as infinite (false). With true,
            // the meeting point must lie on both segments, and (0,0)–(1,0) stops short of x = 5,
            // so the result is false. The parallel lines y = 0 and y = 1 never meet.
            Assert.True(Main.inters(new Point3d(0, 0), new Point3d(1, 0), new Point3d(5, -1), new Point3d(5, 1), false, ref s));
            Assert.Equal(5.0, s.x, 9);
            Assert.False(Main.inters(new Point3d(0, 0), new Point3d(1, 0), new Point3d(5, -1), new Point3d(5, 1), true, ref s));
            Assert.False(Main.inters(new Point3d(0, 0), new Point3d(1, 0), new Point3d(0, 1), new Point3d(1, 1), false, ref s));

            // a 4 x 2 rectangle: area, centroid, moments about the centroid
            Statics st = null;
            // A 4 × 2 rectangle gives area 8, centroid (2, 1) and moments b·h³/12 = 4 × 8 / 12 ≈
            // 2.667 and h·b³/12 = 2 × 64 / 12 ≈ 10.667. Symmetry makes the product moment ixy 0.
            Point3dArray rect = new Point3dArray().append(new Point3d(0, 0)).append(new Point3d(4, 0)).append(new Point3d(4, 2)).append(new Point3d(0, 2));
            Assert.True(Main.gPlStatics(rect, ref st));
            Assert.Equal(new[] { 8.0, 2.0, 1.0, 4.0 * 8.0 / 12.0, 2.0 * 64.0 / 12.0, 0.0 }, new[] { st.fl, st.ps.x, st.ps.y, st.ix, st.iy, st.ixy }, new DoubleTol());

            // the half circle below the chord runs counter-clockwise: bulge 1
            double bulg = 0;
            // The middle point (5, -5) lies half the chord (5) below the chord's centre, so the
            // arc is a half circle. Passing below from (0,0) to (10,0) turns counter-clockwise,
            // which gives a positive bulge of 1.
            Assert.True(Main.gArc3pBulg(new Point3d(0, 0), new Point3d(5, -5), new Point3d(10, 0), ref bulg));
            Assert.Equal(1.0, bulg, 9);
        }

        [Fact]
        public void UnitsConvertAndCountersCountUp()
        {
            double v = 2.0;
            // 2 inches × 25.4 = 50.8 mm. A conversion from parsecs is expected to fail with false.
            Assert.True(Main.acad_unit_cv(ref v, lUnit.kUnitsInches, lUnit.kUnitsMillimeters));
            Assert.Equal(50.8, v, 9);
            Assert.False(Main.acad_unit_cv(ref v, lUnit.kUnitsParsecs, lUnit.kUnitsMillimeters));

            // The digit run 09 counts up to 10 and keeps its width and its "POS-" prefix. A single
            // letter steps from A to B with the default step, and "-" holds nothing to count, so
            // it gives false.
            string pos = "POS-09";
            Assert.True(Main.strIncrement(ref pos, 1));
            Assert.Equal("POS-10", pos);
            string letter = "A";
            Assert.True(Main.strIncrement(ref letter));
            Assert.Equal("B", letter);
            string none = "-";
            Assert.False(Main.strIncrement(ref none, 1));
        }

        [Fact]
        public void MessagesComeFromTheCatalogueElseTheDefault()
        {
            // A catalogue line is KEY=text, or KEY@LANG=text for a language. With "DE" the German
            // entry is chosen, without a language the plain one. A key missing from the catalogue
            // returns the default passed in ("Riegel").
            File.WriteAllLines(Path.Combine(dir, "msg.txt"), new[] { "CPL001=Error", "CPL001@DE=Fehler" });
            Assert.Equal("Fehler", Main.msgGet("CPL001", "x", "DE"));
            Assert.Equal("Error", Main.msgGet("CPL001", "x"));
            Assert.Equal("Riegel", Main.msgGet("ATH_FRONT_003", "Riegel"));
        }

        [Fact]
        public void NoLicenceIsHeld()
        {
            // Every value of AthenaProducts must be refused, not only some.
            foreach (AthenaProducts p in Enum.GetValues(typeof(AthenaProducts)))
                Assert.False(Main.dlAuthorized(p));
        }
    }
}
