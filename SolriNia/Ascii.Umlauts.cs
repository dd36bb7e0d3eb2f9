/*
 * Fills the static asciiMap with outline glyphs for seven integer character codes: 196, 228, 214,
 * 246, 220, 252 and 223. Each glyph is built from closed loops of segments in a cell whose first
 * coordinate spans 0.155932 to 0.844746 and whose second spans -0.0101695 to 1.01085. The single
 * method appends segments into shared working arrays, nests them into groups under a per-glyph
 * outer list, and adds that list under the glyph's code. It then resets the arrays for the next
 * glyph. The blocks run in fixed order because each one depends on the reset done by the block
 * before it.
 */
namespace SolriNia {
    using DalreLor;
    using System.Text;
    using static SolriNia.Ascii;
    
    public partial class Ascii {
        /// <summary>
        /// Maps an integer character code to its glyph. A glyph is a Vertex3Array of groups, each
        /// group is a Vertex2Array of contours, and each contour is a VertexArray of segments. The
        /// map is static and shared, so glyphs from every call land in the same instance.
        /// </summary>
        public static CplMap<int, Vertex3Array> asciiMap = new CplMap<int, Vertex3Array>();

        /// <summary>
        /// Builds each glyph in sequence with the same steps: append segments, nest them, add to
        /// asciiMap under value, reset. Each call adds all seven keys again.
        /// </summary>
        public static void gdx_init_ascii_list7() {
            // The working containers are reused for every glyph. Each block appends into them,
            // adds the result to asciiMap, then sets their logical length back to 0 (the outer
            // list is replaced by a new instance instead) so the next glyph starts empty.
            Vertex3Array list = new Vertex3Array();
            // Middle level used only by the first four glyphs. It pairs the main contour with an
            // inner contour so both sit in one group.
            Vertex2Array list2 = new Vertex2Array();
            // Main outline of the current glyph; in the last glyph it is the only contour.
            VertexArray lin_normal = new VertexArray();
            // Holds the inner contour in the first four glyphs, but a dot rectangle in the two
            // glyphs that have no inner contour.
            VertexArray lin_punto  = new VertexArray();
            VertexArray lin_dot  = new VertexArray();
            // Filled only by the first four glyphs. The later blocks never append to it, so it
            // stays at length 0 there.
            VertexArray lin_full = new VertexArray();
            // Key of the first glyph; each later block reassigns value before its asciiMap.Add.
            int value = 196;
            // Every segment starts where the previous one ended, and the last ends back at the
            // first start, so the loop is closed. Here the ten segments leave from (0.844746, 0)
            // and return to it through the apex at (0.487458, 1) and (0.51322, 1).
            lin_normal.append(new Vertex(new Point3d(0.844746, 0), new Point3d(0.822373, 0)));
            lin_normal.append(new Vertex(new Point3d(0.822373, 0), new Point3d(0.822373, 0.322712)));
            lin_normal.append(new Vertex(new Point3d(0.822373, 0.322712), new Point3d(0.178305, 0.322712)));
            lin_normal.append(new Vertex(new Point3d(0.178305, 0.322712), new Point3d(0.178305, 0)));
            lin_normal.append(new Vertex(new Point3d(0.178305, 0), new Point3d(0.155932, 0)));
            lin_normal.append(new Vertex(new Point3d(0.155932, 0), new Point3d(0.155932, 0.336271)));
            lin_normal.append(new Vertex(new Point3d(0.155932, 0.336271), new Point3d(0.487458, 1)));
            lin_normal.append(new Vertex(new Point3d(0.487458, 1), new Point3d(0.51322, 1)));
            lin_normal.append(new Vertex(new Point3d(0.51322, 1), new Point3d(0.844746, 0.336271)));
            lin_normal.append(new Vertex(new Point3d(0.844746, 0.336271), new Point3d(0.844746, 0)));
            // This triangle runs the other way round from the outline above. The outline turns
            // clockwise with the second coordinate pointing up, while this loop goes up-left to
            // the apex, down-left, then back right along 0.344407.
            lin_punto.append(new Vertex(new Point3d(0.815593, 0.344407), new Point3d(0.500339, 0.974915)));
            lin_punto.append(new Vertex(new Point3d(0.500339, 0.974915), new Point3d(0.185085, 0.344407)));
            lin_punto.append(new Vertex(new Point3d(0.185085, 0.344407), new Point3d(0.815593, 0.344407)));
            // Each dot is a closed four-segment rectangle 0.022373 wide (0.178305 - 0.155932) and
            // 0.16678 high (1 - 0.83322). The 0.022373 width is the same as the gap between the
            // outline and the inner contour.
            lin_dot.append(new Vertex(new Point3d(0.178305, 0.83322), new Point3d(0.155932, 0.83322)));
            lin_dot.append(new Vertex(new Point3d(0.155932, 0.83322), new Point3d(0.155932, 1)));
            lin_dot.append(new Vertex(new Point3d(0.155932, 1), new Point3d(0.178305, 1)));
            lin_dot.append(new Vertex(new Point3d(0.178305, 1), new Point3d(0.178305, 0.83322)));
            // The second dot sits flush with the right stem at 0.822373 to 0.844746, mirroring the
            // first dot at the left edge.
            lin_full.append(new Vertex(new Point3d(0.844746, 0.83322), new Point3d(0.822373, 0.83322)));
            lin_full.append(new Vertex(new Point3d(0.822373, 0.83322), new Point3d(0.822373, 1)));
            lin_full.append(new Vertex(new Point3d(0.822373, 1), new Point3d(0.844746, 1)));
            lin_full.append(new Vertex(new Point3d(0.844746, 1), new Point3d(0.844746, 0.83322)));
            // Order matters: the main contour goes in before the inner one, so within this group
            // index 0 is the outline and index 1 is the inner loop.
            list2.append(lin_normal);
            list2.append(lin_punto);
            // The paired group becomes entry 0 of the glyph, and each dot becomes its own
            // one-contour group after it, giving three groups in all.
            list.append(list2);
            list.append(new Vertex2Array(lin_dot));
            list.append(new Vertex2Array(lin_full));
            // Adding happens before the resets that follow, so the glyph goes into the map while
            // the working arrays still hold its segments.
            asciiMap.Add(value, list);
            // Clears the working arrays after the glyph has been stored. The next character
            // appends into these same instances, except for the outer list, which is new.
            lin_normal.setLogicalLength(0);
            lin_punto.setLogicalLength(0);
            lin_dot.setLogicalLength(0);
            lin_full.setLogicalLength(0);
            list2.setLogicalLength(0);
            // A fresh outer list is made instead of resetting this one, because the previous
            // instance is now the value stored in asciiMap.
            list = new Vertex3Array();
            // caracter 228
            value = 228;
            lin_normal.append(new Vertex(new Point3d(0.841356, 0.00881356), new Point3d(0.825085, -0.00745763)));
            lin_normal.append(new Vertex(new Point3d(0.825085, -0.00745763), new Point3d(0.666441, 0.151864)));
            lin_normal.append(new Vertex(new Point3d(0.666441, 0.151864), new Point3d(0.504407, -0.0101695)));
            lin_normal.append(new Vertex(new Point3d(0.504407, -0.0101695), new Point3d(0.329492, -0.0101695)));
            lin_normal.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
            lin_normal.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.504407)));
            lin_normal.append(new Vertex(new Point3d(0.155932, 0.504407), new Point3d(0.329492, 0.677966)));
            lin_normal.append(new Vertex(new Point3d(0.329492, 0.677966), new Point3d(0.504407, 0.677966)));
            lin_normal.append(new Vertex(new Point3d(0.504407, 0.677966), new Point3d(0.677966, 0.504407)));
            lin_normal.append(new Vertex(new Point3d(0.677966, 0.504407), new Point3d(0.677966, 0.170847)));
            lin_normal.append(new Vertex(new Point3d(0.677966, 0.170847), new Point3d(0.841356, 0.00881356)));
            // This is an eight-segment octagon inset from the outline. For example, the right side
            // is at 0.655593, which is 0.022373 inside the stem at 0.677966, and it is traced
            // counter-clockwise, opposite to the outline.
            lin_punto.append(new Vertex(new Point3d(0.655593, 0.170847), new Point3d(0.655593, 0.496271)));
            lin_punto.append(new Vertex(new Point3d(0.655593, 0.496271), new Point3d(0.496271, 0.655593)));
            lin_punto.append(new Vertex(new Point3d(0.496271, 0.655593), new Point3d(0.337627, 0.655593)));
            lin_punto.append(new Vertex(new Point3d(0.337627, 0.655593), new Point3d(0.178305, 0.496271)));
            lin_punto.append(new Vertex(new Point3d(0.178305, 0.496271), new Point3d(0.178305, 0.170847)));
            lin_punto.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
            lin_punto.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.496271, 0.0115254)));
            lin_punto.append(new Vertex(new Point3d(0.496271, 0.0115254), new Point3d(0.655593, 0.170847)));
            lin_dot.append(new Vertex(new Point3d(0.178305, 0.83322), new Point3d(0.155932, 0.83322)));
            lin_dot.append(new Vertex(new Point3d(0.155932, 0.83322), new Point3d(0.155932, 1)));
            lin_dot.append(new Vertex(new Point3d(0.155932, 1), new Point3d(0.178305, 1)));
            lin_dot.append(new Vertex(new Point3d(0.178305, 1), new Point3d(0.178305, 0.83322)));
            // Unlike the first glyph, the right dot is aligned with the right stem at 0.655593 to
            // 0.677966, not with the cell edge at 0.844746.
            lin_full.append(new Vertex(new Point3d(0.677966, 0.83322), new Point3d(0.655593, 0.83322)));
            lin_full.append(new Vertex(new Point3d(0.655593, 0.83322), new Point3d(0.655593, 1)));
            lin_full.append(new Vertex(new Point3d(0.655593, 1), new Point3d(0.677966, 1)));
            lin_full.append(new Vertex(new Point3d(0.677966, 1), new Point3d(0.677966, 0.83322)));
            list2.append(lin_normal);
            list2.append(lin_punto);
            list.append(list2);
            list.append(new Vertex2Array(lin_dot));
            list.append(new Vertex2Array(lin_full));
            asciiMap.Add(value, list);
            lin_normal.setLogicalLength(0);
            lin_punto.setLogicalLength(0);
            lin_dot.setLogicalLength(0);
            lin_full.setLogicalLength(0);
            list2.setLogicalLength(0);
            list = new Vertex3Array();

            // caracter 214
            value = 214;
            // The outline is a four-segment rectangle from (0.155932, -0.0101695) to (0.844746,
            // 0.677966). The inner rectangle is inset by 0.022373 on the sides and top, but by
            // 0.0216949 at the bottom (0.0115254 + 0.0101695).
            lin_normal.append(new Vertex(new Point3d(0.844746, -0.0101695), new Point3d(0.155932, -0.0101695)));
            lin_normal.append(new Vertex(new Point3d(0.155932, -0.0101695), new Point3d(0.155932, 0.677966)));
            lin_normal.append(new Vertex(new Point3d(0.155932, 0.677966), new Point3d(0.844746, 0.677966)));
            lin_normal.append(new Vertex(new Point3d(0.844746, 0.677966), new Point3d(0.844746, -0.0101695)));
            lin_punto.append(new Vertex(new Point3d(0.822373, 0.0115254), new Point3d(0.822373, 0.655593)));
            lin_punto.append(new Vertex(new Point3d(0.822373, 0.655593), new Point3d(0.178305, 0.655593)));
            lin_punto.append(new Vertex(new Point3d(0.178305, 0.655593), new Point3d(0.178305, 0.0115254)));
            lin_punto.append(new Vertex(new Point3d(0.178305, 0.0115254), new Point3d(0.822373, 0.0115254)));
            // Both dots move inward here: the left one spans 0.322712 to 0.344407, which is
            // 0.021695 wide rather than 0.022373. The right one spans 0.655593 to 0.677966.
            lin_dot.append(new Vertex(new Point3d(0.344407, 0.83322), new Point3d(0.322712, 0.83322)));
            lin_dot.append(new Vertex(new Point3d(0.322712, 0.83322), new Point3d(0.322712, 1)));
            lin_dot.append(new Vertex(new Point3d(0.322712, 1), new Point3d(0.344407, 1)));
            lin_dot.append(new Vertex(new Point3d(0.344407, 1), new Point3d(0.344407, 0.83322)));
            lin_full.append(new Vertex(new Point3d(0.677966, 0.83322), new Point3d(0.655593, 0.83322)));
            lin_full.append(new Vertex(new Point3d(0.655593, 0.83322), new Point3d(0.655593, 1)));
            lin_full.append(new Vertex(new Point3d(0.655593, 1), new Point3d(0.677966, 1)));
            lin_full.append(new Vertex(new Point3d(0.677966, 1), new Point3d(0.677966, 0.83322)));
            list2.append(lin_normal);
            list2.append(lin_punto);
            list.append(list2);
            list.append(new Vertex2Array(lin_dot));
            list.append(new Vertex2Array(lin_full));
            asciiMap.Add(value, list);
            lin_normal.setLogicalLength(0);
            lin_punto.setLogicalLength(0);
            lin_dot.setLogicalLength(0);
            lin_full.setLogicalLength(0);
            list2.setLogicalLength(0);
            list = new Vertex3Array();

            // caracter 246
            value = 246;
            // The outline is an eight-segment octagon with cut corners 0.17356 deep on the first
            // coordinate (0.329492 - 0.155932). It spans the full cell width from 0.155932 to
            // 0.844746.
            lin_normal.append(new Vertex(new Point3d(0.844746, 0.162712), new Point3d(0.671186, -0.0101695)));
            lin_normal.append(new Vertex(new Point3d(0.671186, -0.0101695), new Point3d(0.329492, -0.0101695)));
            lin_normal.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
            lin_normal.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.504407)));
            lin_normal.append(new Vertex(new Point3d(0.155932, 0.504407), new Point3d(0.329492, 0.677966)));
            lin_normal.append(new Vertex(new Point3d(0.329492, 0.677966), new Point3d(0.671186, 0.677966)));
            lin_normal.append(new Vertex(new Point3d(0.671186, 0.677966), new Point3d(0.844746, 0.504407)));
            lin_normal.append(new Vertex(new Point3d(0.844746, 0.504407), new Point3d(0.844746, 0.162712)));
            // The inner octagon follows the outline inset by 0.022373 on the sides. Its corner
            // points at 0.662373 and 0.337627 keep the cuts about 0.16 deep.
            lin_punto.append(new Vertex(new Point3d(0.822373, 0.170847), new Point3d(0.822373, 0.496271)));
            lin_punto.append(new Vertex(new Point3d(0.822373, 0.496271), new Point3d(0.662373, 0.655593)));
            lin_punto.append(new Vertex(new Point3d(0.662373, 0.655593), new Point3d(0.337627, 0.655593)));
            lin_punto.append(new Vertex(new Point3d(0.337627, 0.655593), new Point3d(0.178305, 0.496271)));
            lin_punto.append(new Vertex(new Point3d(0.178305, 0.496271), new Point3d(0.178305, 0.170847)));
            lin_punto.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
            lin_punto.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.662373, 0.0115254)));
            lin_punto.append(new Vertex(new Point3d(0.662373, 0.0115254), new Point3d(0.822373, 0.170847)));
            lin_dot.append(new Vertex(new Point3d(0.178305, 0.83322), new Point3d(0.155932, 0.83322)));
            lin_dot.append(new Vertex(new Point3d(0.155932, 0.83322), new Point3d(0.155932, 1)));
            lin_dot.append(new Vertex(new Point3d(0.155932, 1), new Point3d(0.178305, 1)));
            lin_dot.append(new Vertex(new Point3d(0.178305, 1), new Point3d(0.178305, 0.83322)));
            // Same dot placement as the first glyph: each dot is flush with one outer edge of the
            // cell.
            lin_full.append(new Vertex(new Point3d(0.844746, 0.83322), new Point3d(0.822373, 0.83322)));
            lin_full.append(new Vertex(new Point3d(0.822373, 0.83322), new Point3d(0.822373, 1)));
            lin_full.append(new Vertex(new Point3d(0.822373, 1), new Point3d(0.844746, 1)));
            lin_full.append(new Vertex(new Point3d(0.844746, 1), new Point3d(0.844746, 0.83322)));
            list2.append(lin_normal);
            list2.append(lin_punto);
            list.append(list2);
            list.append(new Vertex2Array(lin_dot));
            list.append(new Vertex2Array(lin_full));
            asciiMap.Add(value, list);
            lin_normal.setLogicalLength(0);
            lin_punto.setLogicalLength(0);
            lin_dot.setLogicalLength(0);
            lin_full.setLogicalLength(0);
            list2.setLogicalLength(0);
            list = new Vertex3Array();

            // caracter 220
            value = 220;
            // This glyph has no inner contour: the twelve segments trace a single U-shaped band,
            // up the left stem to 1, down its inside, along the bottom and up and down the right
            // stem.
            lin_normal.append(new Vertex(new Point3d(0.844746, 0.162712), new Point3d(0.671186, -0.0101695)));
            lin_normal.append(new Vertex(new Point3d(0.671186, -0.0101695), new Point3d(0.329492, -0.0101695)));
            lin_normal.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
            lin_normal.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 1)));
            lin_normal.append(new Vertex(new Point3d(0.155932, 1), new Point3d(0.178305, 1)));
            lin_normal.append(new Vertex(new Point3d(0.178305, 1), new Point3d(0.178305, 0.170847)));
            lin_normal.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
            lin_normal.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.662373, 0.0115254)));
            lin_normal.append(new Vertex(new Point3d(0.662373, 0.0115254), new Point3d(0.822373, 0.170847)));
            lin_normal.append(new Vertex(new Point3d(0.822373, 0.170847), new Point3d(0.822373, 1)));
            lin_normal.append(new Vertex(new Point3d(0.822373, 1), new Point3d(0.844746, 1)));
            lin_normal.append(new Vertex(new Point3d(0.844746, 1), new Point3d(0.844746, 0.162712)));
            // Here lin_punto holds the left dot rather than an inner contour, using the same
            // rectangle as the left dot of the third glyph.
            lin_punto.append(new Vertex(new Point3d(0.344407, 0.83322), new Point3d(0.322712, 0.83322)));
            lin_punto.append(new Vertex(new Point3d(0.322712, 0.83322), new Point3d(0.322712, 1)));
            lin_punto.append(new Vertex(new Point3d(0.322712, 1), new Point3d(0.344407, 1)));
            lin_punto.append(new Vertex(new Point3d(0.344407, 1), new Point3d(0.344407, 0.83322)));
            lin_dot.append(new Vertex(new Point3d(0.677966, 0.83322), new Point3d(0.655593, 0.83322)));
            lin_dot.append(new Vertex(new Point3d(0.655593, 0.83322), new Point3d(0.655593, 1)));
            lin_dot.append(new Vertex(new Point3d(0.655593, 1), new Point3d(0.677966, 1)));
            lin_dot.append(new Vertex(new Point3d(0.677966, 1), new Point3d(0.677966, 0.83322)));
            // With no inner contour, list2 is skipped and each of the three contours becomes its
            // own one-contour group. The glyph therefore still has three groups, but entry 0 holds
            // the outline alone.
            list.append(new Vertex2Array(lin_normal));
            list.append(new Vertex2Array(lin_punto));
            list.append(new Vertex2Array(lin_dot));
            asciiMap.Add(value, list);
            // Only the three arrays filled in this block are reset. lin_full and list2 are still
            // at length 0 from the earlier reset.
            lin_normal.setLogicalLength(0);
            lin_punto.setLogicalLength(0);
            lin_dot.setLogicalLength(0);
            list = new Vertex3Array();


            // caracter 252
            value = 252;
            // The fourteen-segment outline rises from (0.844746, 0) through a stem top at
            // 0.666441. Inside, the diagonal from (0.496271, 0.0115254) to (0.822373, 0.337627)
            // runs parallel to the outer one from (0.822373, 0.307119) to (0.504407, -0.0101695).
            lin_normal.append(new Vertex(new Point3d(0.844746, 0), new Point3d(0.822373, 0)));
            lin_normal.append(new Vertex(new Point3d(0.822373, 0), new Point3d(0.822373, 0.307119)));
            lin_normal.append(new Vertex(new Point3d(0.822373, 0.307119), new Point3d(0.504407, -0.0101695)));
            lin_normal.append(new Vertex(new Point3d(0.504407, -0.0101695), new Point3d(0.329492, -0.0101695)));
            lin_normal.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
            lin_normal.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.666441)));
            lin_normal.append(new Vertex(new Point3d(0.155932, 0.666441), new Point3d(0.178305, 0.666441)));
            lin_normal.append(new Vertex(new Point3d(0.178305, 0.666441), new Point3d(0.178305, 0.170847)));
            lin_normal.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
            lin_normal.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.496271, 0.0115254)));
            lin_normal.append(new Vertex(new Point3d(0.496271, 0.0115254), new Point3d(0.822373, 0.337627)));
            lin_normal.append(new Vertex(new Point3d(0.822373, 0.337627), new Point3d(0.822373, 0.666441)));
            lin_normal.append(new Vertex(new Point3d(0.822373, 0.666441), new Point3d(0.844746, 0.666441)));
            lin_normal.append(new Vertex(new Point3d(0.844746, 0.666441), new Point3d(0.844746, 0)));
            // Dot rectangles are identical to those of the previous glyph, in the same two arrays.
            lin_punto.append(new Vertex(new Point3d(0.344407, 0.83322), new Point3d(0.322712, 0.83322)));
            lin_punto.append(new Vertex(new Point3d(0.322712, 0.83322), new Point3d(0.322712, 1)));
            lin_punto.append(new Vertex(new Point3d(0.322712, 1), new Point3d(0.344407, 1)));
            lin_punto.append(new Vertex(new Point3d(0.344407, 1), new Point3d(0.344407, 0.83322)));
            lin_dot.append(new Vertex(new Point3d(0.677966, 0.83322), new Point3d(0.655593, 0.83322)));
            lin_dot.append(new Vertex(new Point3d(0.655593, 0.83322), new Point3d(0.655593, 1)));
            lin_dot.append(new Vertex(new Point3d(0.655593, 1), new Point3d(0.677966, 1)));
            lin_dot.append(new Vertex(new Point3d(0.677966, 1), new Point3d(0.677966, 0.83322)));
            // Same three one-contour groups as the previous glyph, in the order outline, left dot,
            // right dot.
            list.append(new Vertex2Array(lin_normal));
            list.append(new Vertex2Array(lin_punto));
            list.append(new Vertex2Array(lin_dot));
            asciiMap.Add(value, list);
            lin_normal.setLogicalLength(0);
            lin_punto.setLogicalLength(0);
            lin_dot.setLogicalLength(0);
            list = new Vertex3Array();


            // special case sz
            value = 223;
            // This glyph is a single closed loop of 24 segments. It reaches past the usual cell
            // top to 1.01085 and below the baseline to -0.00745763, and it has no dots or inner
            // contour.
            lin_normal.append(new Vertex(new Point3d(0.844746, 0.162712), new Point3d(0.671186, -0.0101695)));
            lin_normal.append(new Vertex(new Point3d(0.671186, -0.0101695), new Point3d(0.500339, -0.0101695)));
            // Moves from -0.0101695 up to 0.0115254 at the first coordinate 0.500339. This short
            // step joins the outer bottom edge to the inner one, so the band is traced as one
            // contour instead of two.
            lin_normal.append(new Vertex(new Point3d(0.500339, -0.0101695), new Point3d(0.500339, 0.0115254)));
            lin_normal.append(new Vertex(new Point3d(0.500339, 0.0115254), new Point3d(0.662373, 0.0115254)));
            lin_normal.append(new Vertex(new Point3d(0.662373, 0.0115254), new Point3d(0.822373, 0.170847)));
            lin_normal.append(new Vertex(new Point3d(0.822373, 0.170847), new Point3d(0.822373, 0.329492)));
            lin_normal.append(new Vertex(new Point3d(0.822373, 0.329492), new Point3d(0.651525, 0.500339)));
            // Meets the upper bowl at (0.651525, 0.500339). The outer band's matching point is
            // (0.682034, 0.500339), traced later on the way back, so the two bowls share this
            // waist.
            lin_normal.append(new Vertex(new Point3d(0.651525, 0.500339), new Point3d(0.822373, 0.671186)));
            lin_normal.append(new Vertex(new Point3d(0.822373, 0.671186), new Point3d(0.822373, 0.829153)));
            lin_normal.append(new Vertex(new Point3d(0.822373, 0.829153), new Point3d(0.662373, 0.989153)));
            lin_normal.append(new Vertex(new Point3d(0.662373, 0.989153), new Point3d(0.504407, 0.989153)));
            lin_normal.append(new Vertex(new Point3d(0.504407, 0.989153), new Point3d(0.344407, 0.829153)));
            lin_normal.append(new Vertex(new Point3d(0.344407, 0.829153), new Point3d(0.344407, 0.162712)));
            // Leaves the stem diagonally down to (0.174915, -0.00745763). The return path from
            // (0.158644, 0.00881356) closes a narrow tail at the lower left.
            lin_normal.append(new Vertex(new Point3d(0.344407, 0.162712), new Point3d(0.174915, -0.00745763)));
            lin_normal.append(new Vertex(new Point3d(0.174915, -0.00745763), new Point3d(0.158644, 0.00881356)));
            lin_normal.append(new Vertex(new Point3d(0.158644, 0.00881356), new Point3d(0.322712, 0.170847)));
            lin_normal.append(new Vertex(new Point3d(0.322712, 0.170847), new Point3d(0.322712, 0.837288)));
            lin_normal.append(new Vertex(new Point3d(0.322712, 0.837288), new Point3d(0.496271, 1.01085)));
            lin_normal.append(new Vertex(new Point3d(0.496271, 1.01085), new Point3d(0.671186, 1.01085)));
            lin_normal.append(new Vertex(new Point3d(0.671186, 1.01085), new Point3d(0.844746, 0.837288)));
            lin_normal.append(new Vertex(new Point3d(0.844746, 0.837288), new Point3d(0.844746, 0.662373)));
            lin_normal.append(new Vertex(new Point3d(0.844746, 0.662373), new Point3d(0.682034, 0.500339)));
            lin_normal.append(new Vertex(new Point3d(0.682034, 0.500339), new Point3d(0.844746, 0.337627)));
            lin_normal.append(new Vertex(new Point3d(0.844746, 0.337627), new Point3d(0.844746, 0.162712)));
            // Wraps the single contour straight into a one-group glyph with the nested
            // constructors, bypassing list and list2. None of the working arrays are reset after
            // this block, since no further glyph is built in this call.
            asciiMap.Add(value, new Vertex3Array(new Vertex2Array(lin_normal)));
        }

    }
}
