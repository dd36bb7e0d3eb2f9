/*
 * Builds vector outlines for the lowercase letters a through z and registers each one in asciiMap
 * under its character code. Each Vertex is one straight edge given by a start Point3d and an end
 * Point3d, whose first value runs left to right and second bottom to top. Edges are appended in
 * chained order to reusable scratch lists, one list per closed contour. Contours are then grouped
 * into a Vertex2Array and wrapped in a Vertex3Array before the Add call. The scratch lists are
 * emptied or replaced between letters, so each letter starts with no edges.
 */
using System.Text;

using DalreLor;

namespace SolriNia
{
	public partial class Ascii
	{
		/// <summary>
		/// Takes no arguments and returns nothing; its only effect is 26 asciiMap.Add calls, keys
		/// 'a' to 'z'. Coordinates sit in a box about 0 to 1 wide. The baseline is near y 0, the
		/// x-height top near 0.677966, ascenders reach 1.0, and descenders reach -0.343729.
		/// </summary>
		public static void gdx_init_ascii_list5()
		{
			// Used only for 'i' and 'j'. There each contour gets its own Vertex2Array, and this
			// object itself is what goes into asciiMap.
			Vertex3Array ascii_list = new Vertex3Array();
			// Holds the contour lists of a two-contour letter, outer first, so they can be wrapped
			// together in one Vertex3Array.
			Vertex2Array tmp_ascii = new Vertex2Array();

			// First contour of every letter: the whole outline for single-contour letters, or the
			// outer boundary or stem otherwise.
			VertexArray ascii_list1 = new VertexArray();
			// Second contour, used only where a letter needs one: the enclosed hole of a, b, d, e,
			// g, o, p and q, and the dot of i and j.
			VertexArray ascii_list2 = new VertexArray();

			// The key is the character code, so 'a' gives 97; each later block reassigns it,
			// ending with 'z' at 122.
			int ascii__ = (int)'a';

			// Outer contour of 'a', 11 edges. Each edge starts where the previous one ended, and
			// the last ends at (0.841356, 0.00881356), where the first began, which closes the
			// loop.
			ascii_list1.append(new Vertex(new Point3d(0.841356, 0.00881356), new Point3d(0.825085, -0.00745763)));
			ascii_list1.append(new Vertex(new Point3d(0.825085, -0.00745763), new Point3d(0.666441, 0.151864)));
			ascii_list1.append(new Vertex(new Point3d(0.666441, 0.151864), new Point3d(0.504407, -0.0101695)));
			// The bottom edge sits at y -0.0101695, slightly below 0, as do the bottoms of c, d,
			// e, g, o, q, s and u.
			ascii_list1.append(new Vertex(new Point3d(0.504407, -0.0101695), new Point3d(0.329492, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.504407)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.504407), new Point3d(0.329492, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, 0.677966), new Point3d(0.504407, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.504407, 0.677966), new Point3d(0.677966, 0.504407)));
			// The right side stops at 0.170847 instead of meeting the bottom; the next edge swings
			// out to the tail point at (0.841356, 0.00881356).
			ascii_list1.append(new Vertex(new Point3d(0.677966, 0.504407), new Point3d(0.677966, 0.170847)));
			ascii_list1.append(new Vertex(new Point3d(0.677966, 0.170847), new Point3d(0.841356, 0.00881356)));

			// Inner hole of 'a', 8 edges, inset from the outer bowl by 0.022373 on each side. For
			// example, 0.677966 - 0.655593 = 0.022373 at the top and 0.178305 - 0.155932 =
			// 0.022373 on the left. With y pointing up, this loop runs counterclockwise while the
			// outer one runs clockwise.
			ascii_list2.append(new Vertex(new Point3d(0.655593, 0.170847), new Point3d(0.655593, 0.496271)));
			ascii_list2.append(new Vertex(new Point3d(0.655593, 0.496271), new Point3d(0.496271, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.496271, 0.655593), new Point3d(0.337627, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.337627, 0.655593), new Point3d(0.178305, 0.496271)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.496271), new Point3d(0.178305, 0.170847)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
			ascii_list2.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.496271, 0.0115254)));
			ascii_list2.append(new Vertex(new Point3d(0.496271, 0.0115254), new Point3d(0.655593, 0.170847)));

			// Outer list first, inner second; every two-contour letter below keeps that order.
			tmp_ascii.append(ascii_list1);
			tmp_ascii.append(ascii_list2);

			// Wraps both contours and stores them under 97.
			asciiMap.Add(ascii__, new Vertex3Array(tmp_ascii));

			// The next letter appends to these same three lists, so their logical lengths go back
			// to 0 first. Otherwise, b's edges would follow a's inside one contour.
			ascii_list1.setLogicalLength(0);
			ascii_list2.setLogicalLength(0);
			tmp_ascii.setLogicalLength(0);

			// 'b' is one outer contour covering stem and bowl, plus an inner bowl hole.
			ascii__ = (int)'b';

			// Outer contour of 'b', 15 edges, starting at the lower right of the bowl and running
			// clockwise.
			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.162712), new Point3d(0.671186, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, -0.0101695), new Point3d(0.496271, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.496271, -0.0101695), new Point3d(0.178305, 0.307119)));
			// The stem's inner edge runs down to the baseline at x 0.178305. The stem's outer edge
			// is at x 0.155932, so the stem is 0.022373 wide.
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.307119), new Point3d(0.178305, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 0.329492)));
			// These two edges make a small point at x 0.151864, which is 0.004068 left of the
			// stem's outer edge, at y 0.333559.
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.329492), new Point3d(0.151864, 0.333559)));
			ascii_list1.append(new Vertex(new Point3d(0.151864, 0.333559), new Point3d(0.155932, 0.337627)));
			// The stem's outer edge rises to y 1.0, the top of the ascender, and the next edge
			// crosses the stem top.
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.337627), new Point3d(0.155932, 1.0)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 1.0), new Point3d(0.178305, 1.0)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 1.0), new Point3d(0.178305, 0.36)));
			// From y 0.36 on the stem, a diagonal runs up to the bowl top at 0.677966.
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.36), new Point3d(0.496271, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.496271, 0.677966), new Point3d(0.671186, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, 0.677966), new Point3d(0.844746, 0.504407)));
			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.504407), new Point3d(0.844746, 0.162712)));

			// Inner hole of 'b', 7 edges. Its leftmost point (0.182373, 0.333559) is a single
			// vertex 0.004068 right of the stem's inner edge, so the hole ends in a point instead
			// of a vertical side.
			ascii_list2.append(new Vertex(new Point3d(0.822373, 0.170847), new Point3d(0.822373, 0.496271)));
			ascii_list2.append(new Vertex(new Point3d(0.822373, 0.496271), new Point3d(0.662373, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.662373, 0.655593), new Point3d(0.504407, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.504407, 0.655593), new Point3d(0.182373, 0.333559)));
			ascii_list2.append(new Vertex(new Point3d(0.182373, 0.333559), new Point3d(0.504407, 0.0115254)));
			ascii_list2.append(new Vertex(new Point3d(0.504407, 0.0115254), new Point3d(0.662373, 0.0115254)));
			ascii_list2.append(new Vertex(new Point3d(0.662373, 0.0115254), new Point3d(0.822373, 0.170847)));

			tmp_ascii.append(ascii_list1);
			tmp_ascii.append(ascii_list2);

			// Stored under 98 with both contours.
			asciiMap.Add(ascii__, new Vertex3Array(tmp_ascii));

			ascii_list1.setLogicalLength(0);
			ascii_list2.setLogicalLength(0);
			tmp_ascii.setLogicalLength(0);

			// 'c' is a single 12-edge contour with no hole. The opening on the right is closed by
			// two short vertical edges at x 0.83322, each 0.022373 tall: 0.655593 to 0.677966 at
			// the top and -0.0101695 to 0.0115254 at the bottom.
			ascii__ = (int)'c';

			ascii_list1.append(new Vertex(new Point3d(0.83322, -0.0101695), new Point3d(0.329492, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.504407)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.504407), new Point3d(0.329492, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, 0.677966), new Point3d(0.83322, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.83322, 0.677966), new Point3d(0.83322, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.83322, 0.655593), new Point3d(0.337627, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.337627, 0.655593), new Point3d(0.178305, 0.496271)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.496271), new Point3d(0.178305, 0.170847)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
			ascii_list1.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.83322, 0.0115254)));
			ascii_list1.append(new Vertex(new Point3d(0.83322, 0.0115254), new Point3d(0.83322, -0.0101695)));

			// A single-contour letter skips tmp_ascii and wraps ascii_list1 directly in a new
			// Vertex2Array, so tmp_ascii stays at length 0.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			// Only ascii_list1 was filled for 'c'; ascii_list2 and tmp_ascii were already set to 0
			// after 'b'.
			ascii_list1.setLogicalLength(0);

			// 'd' is 'b' mirrored left to right: the stem moves to x 0.822373–0.844746 and the
			// bowl opens to the left.
			ascii__ = (int)'d';

			// Outer contour of 'd', 12 edges, starting with the stem foot at the baseline.
			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.0), new Point3d(0.822373, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.0), new Point3d(0.822373, 0.307119)));
			// A diagonal from the stem's inner edge at y 0.307119 down to the bottom of the bowl.
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.307119), new Point3d(0.504407, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.504407, -0.0101695), new Point3d(0.329492, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.504407)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.504407), new Point3d(0.329492, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, 0.677966), new Point3d(0.504407, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.504407, 0.677966), new Point3d(0.822373, 0.36)));
			// The stem's inner edge rises to the ascender at y 1.0; the next two edges cross the
			// top and come down the outer edge.
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.36), new Point3d(0.822373, 1.0)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 1.0), new Point3d(0.844746, 1.0)));
			ascii_list1.append(new Vertex(new Point3d(0.844746, 1.0), new Point3d(0.844746, 0.0)));

			// Inner hole of 'd', 7 edges. It starts at a single vertex (0.818305, 0.333559),
			// 0.004068 left of the stem's inner edge, the mirror of b's hole.
			ascii_list2.append(new Vertex(new Point3d(0.818305, 0.333559), new Point3d(0.496271, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.496271, 0.655593), new Point3d(0.337627, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.337627, 0.655593), new Point3d(0.178305, 0.496271)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.496271), new Point3d(0.178305, 0.170847)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
			ascii_list2.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.496271, 0.0115254)));
			ascii_list2.append(new Vertex(new Point3d(0.496271, 0.0115254), new Point3d(0.818305, 0.333559)));

			tmp_ascii.append(ascii_list1);
			tmp_ascii.append(ascii_list2);

			// Stored under 100 with outer and inner contours.
			asciiMap.Add(ascii__, new Vertex3Array(tmp_ascii));

			ascii_list1.setLogicalLength(0);
			ascii_list2.setLogicalLength(0);
			tmp_ascii.setLogicalLength(0);

			// 'e' is an outer contour plus a hole above the crossbar.
			ascii__ = (int)'e';

			// Outer contour of 'e', 12 edges. The crossbar's lower edge runs along y 0.322712 from
			// x 0.671186 to the left side.
			ascii_list1.append(new Vertex(new Point3d(0.848814, 0.500339), new Point3d(0.671186, 0.322712)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, 0.322712), new Point3d(0.178305, 0.322712)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.322712), new Point3d(0.178305, 0.170847)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
			ascii_list1.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.666441, 0.0115254)));
			// A vertical edge at x 0.666441 from 0.0115254 down to -0.0101695 closes the open end
			// of the lower curve.
			ascii_list1.append(new Vertex(new Point3d(0.666441, 0.0115254), new Point3d(0.666441, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.666441, -0.0101695), new Point3d(0.329492, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.504407)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.504407), new Point3d(0.329492, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, 0.677966), new Point3d(0.671186, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, 0.677966), new Point3d(0.848814, 0.500339)));

			// The hole above the bar, 6 edges. The bar's upper edge is y 0.344407, which is
			// 0.021695 above its lower edge at 0.322712.
			ascii_list2.append(new Vertex(new Point3d(0.818305, 0.500339), new Point3d(0.662373, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.662373, 0.655593), new Point3d(0.337627, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.337627, 0.655593), new Point3d(0.178305, 0.496271)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.496271), new Point3d(0.178305, 0.344407)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.344407), new Point3d(0.662373, 0.344407)));
			ascii_list2.append(new Vertex(new Point3d(0.662373, 0.344407), new Point3d(0.818305, 0.500339)));

			tmp_ascii.append(ascii_list1);
			tmp_ascii.append(ascii_list2);

			// Stored under 101.
			asciiMap.Add(ascii__, new Vertex3Array(tmp_ascii));

			ascii_list1.setLogicalLength(0);
			ascii_list2.setLogicalLength(0);
			tmp_ascii.setLogicalLength(0);

			// 'f' is a single 18-edge contour with a top hook, a stem and a crossbar.
			ascii__ = (int)'f';

			// The hook peaks at y 1.01085, the only y above 1.0 in this method.
			ascii_list1.append(new Vertex(new Point3d(0.841356, 0.841356), new Point3d(0.825085, 0.825085)));
			ascii_list1.append(new Vertex(new Point3d(0.825085, 0.825085), new Point3d(0.662373, 0.989153)));
			ascii_list1.append(new Vertex(new Point3d(0.662373, 0.989153), new Point3d(0.504407, 0.989153)));
			ascii_list1.append(new Vertex(new Point3d(0.504407, 0.989153), new Point3d(0.344407, 0.829153)));
			// The stem's right edge is at x 0.344407, and the left edge at 0.322712, 0.021695 to
			// the left.
			ascii_list1.append(new Vertex(new Point3d(0.344407, 0.829153), new Point3d(0.344407, 0.511186)));
			// The crossbar spans y 0.488814 to 0.511186, 0.022372 thick. It reaches x 0.666441 on
			// the right and 0.16678 on the left.
			ascii_list1.append(new Vertex(new Point3d(0.344407, 0.511186), new Point3d(0.666441, 0.511186)));
			ascii_list1.append(new Vertex(new Point3d(0.666441, 0.511186), new Point3d(0.666441, 0.488814)));
			ascii_list1.append(new Vertex(new Point3d(0.666441, 0.488814), new Point3d(0.344407, 0.488814)));
			ascii_list1.append(new Vertex(new Point3d(0.344407, 0.488814), new Point3d(0.344407, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.344407, 0.0), new Point3d(0.322712, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.322712, 0.0), new Point3d(0.322712, 0.488814)));
			ascii_list1.append(new Vertex(new Point3d(0.322712, 0.488814), new Point3d(0.16678, 0.488814)));
			ascii_list1.append(new Vertex(new Point3d(0.16678, 0.488814), new Point3d(0.16678, 0.511186)));
			ascii_list1.append(new Vertex(new Point3d(0.16678, 0.511186), new Point3d(0.322712, 0.511186)));
			ascii_list1.append(new Vertex(new Point3d(0.322712, 0.511186), new Point3d(0.322712, 0.837288)));
			ascii_list1.append(new Vertex(new Point3d(0.322712, 0.837288), new Point3d(0.496271, 1.01085)));
			ascii_list1.append(new Vertex(new Point3d(0.496271, 1.01085), new Point3d(0.671186, 1.01085)));
			// The closing edge returns to the starting point (0.841356, 0.841356).
			ascii_list1.append(new Vertex(new Point3d(0.671186, 1.01085), new Point3d(0.841356, 0.841356)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			// Only ascii_list1 held edges, so only it is emptied.
			ascii_list1.setLogicalLength(0);

			// 'g' is an outer contour with the descender hook plus an inner bowl hole.
			ascii__ = (int)'g';

			// Outer contour of 'g', 15 edges. The hook bottoms out at y -0.343729, the lowest
			// value in this method, shared with 'j' and 'y'.
			ascii_list1.append(new Vertex(new Point3d(0.844746, -0.170169), new Point3d(0.671186, -0.343729)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, -0.343729), new Point3d(0.329492, -0.343729)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, -0.343729), new Point3d(0.158644, -0.174237)));
			ascii_list1.append(new Vertex(new Point3d(0.158644, -0.174237), new Point3d(0.174915, -0.157288)));
			ascii_list1.append(new Vertex(new Point3d(0.174915, -0.157288), new Point3d(0.337627, -0.321356)));
			ascii_list1.append(new Vertex(new Point3d(0.337627, -0.321356), new Point3d(0.662373, -0.321356)));
			ascii_list1.append(new Vertex(new Point3d(0.662373, -0.321356), new Point3d(0.822373, -0.161356)));
			// The inner side of the right stroke climbs from -0.161356 to -0.0101695, and the next
			// edge runs left along the bowl bottom.
			ascii_list1.append(new Vertex(new Point3d(0.822373, -0.161356), new Point3d(0.822373, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, -0.0101695), new Point3d(0.329492, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.504407)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.504407), new Point3d(0.329492, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, 0.677966), new Point3d(0.671186, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, 0.677966), new Point3d(0.844746, 0.504407)));
			// The outer right edge runs straight down from 0.504407 to the hook start at
			// -0.170169, closing the loop.
			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.504407), new Point3d(0.844746, -0.170169)));

			// Inner hole of 'g', 7 edges. Its bottom edge at y 0.0115254 meets the right side in a
			// square corner at x 0.822373, with no diagonal there.
			ascii_list2.append(new Vertex(new Point3d(0.822373, 0.0115254), new Point3d(0.822373, 0.496271)));
			ascii_list2.append(new Vertex(new Point3d(0.822373, 0.496271), new Point3d(0.662373, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.662373, 0.655593), new Point3d(0.337627, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.337627, 0.655593), new Point3d(0.178305, 0.496271)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.496271), new Point3d(0.178305, 0.170847)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
			ascii_list2.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.822373, 0.0115254)));

			tmp_ascii.append(ascii_list1);
			tmp_ascii.append(ascii_list2);

			// Stored under 103.
			asciiMap.Add(ascii__, new Vertex3Array(tmp_ascii));

			ascii_list1.setLogicalLength(0);
			ascii_list2.setLogicalLength(0);
			tmp_ascii.setLogicalLength(0);

			// 'h' is a single 14-edge contour: a full-height left stem and an arch into the right
			// stem.
			ascii__ = (int)'h';

			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.0), new Point3d(0.822373, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.0), new Point3d(0.822373, 0.496271)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.496271), new Point3d(0.662373, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.662373, 0.655593), new Point3d(0.504407, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.504407, 0.655593), new Point3d(0.178305, 0.329492)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.329492), new Point3d(0.178305, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
			// The left stem's outer edge goes from y 0 to 1.0.
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 1.0)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 1.0), new Point3d(0.178305, 1.0)));
			// From the stem top, the inner edge comes down to 0.36, where the arch diagonal
			// begins.
			ascii_list1.append(new Vertex(new Point3d(0.178305, 1.0), new Point3d(0.178305, 0.36)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.36), new Point3d(0.496271, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.496271, 0.677966), new Point3d(0.671186, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, 0.677966), new Point3d(0.844746, 0.504407)));
			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.504407), new Point3d(0.844746, 0.0)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			ascii_list1.setLogicalLength(0);

			// 'i' is two separate rectangles, a stem and a dot, both at x 0.155932–0.178305.
			ascii__ = (int)'i';

			// The stem runs from y 0 to 0.666441, four edges.
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.666441), new Point3d(0.178305, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.666441), new Point3d(0.178305, 0.0)));

			// The dot runs from y 0.83322 to 1.0, so it is 0.16678 tall and separated from the
			// stem by 0.166779.
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.83322), new Point3d(0.155932, 0.83322)));
			ascii_list2.append(new Vertex(new Point3d(0.155932, 0.83322), new Point3d(0.155932, 1.0)));
			ascii_list2.append(new Vertex(new Point3d(0.155932, 1.0), new Point3d(0.178305, 1.0)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 1.0), new Point3d(0.178305, 0.83322)));

			// Unlike the tmp_ascii path, each contour is wrapped in its own new Vertex2Array and
			// appended to ascii_list.
			ascii_list.append(new Vertex2Array(ascii_list1));
			ascii_list.append(new Vertex2Array(ascii_list2));

			// ascii_list itself is passed to Add, with no extra wrapper.
			asciiMap.Add(ascii__, ascii_list);

			ascii_list1.setLogicalLength(0);
			ascii_list2.setLogicalLength(0);
			// A fresh Vertex3Array replaces ascii_list instead of resetting it, so the object just
			// passed to Add is not changed by the 'j' appends.
			ascii_list = new Vertex3Array();

			// 'j' is built like 'i', with a stem that drops into a descender hook, plus a dot.
			ascii__ = (int)'j';

			// Stem and hook, 10 edges. The stem is x 0.655593–0.677966 and reaches down to y
			// -0.343729. The hook's lower-left points (0.329492, -0.343729) and (0.158644,
			// -0.174237) are the same as in 'g'.
			ascii_list1.append(new Vertex(new Point3d(0.677966, -0.170169), new Point3d(0.504407, -0.343729)));
			ascii_list1.append(new Vertex(new Point3d(0.504407, -0.343729), new Point3d(0.329492, -0.343729)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, -0.343729), new Point3d(0.158644, -0.174237)));
			ascii_list1.append(new Vertex(new Point3d(0.158644, -0.174237), new Point3d(0.174915, -0.157288)));
			ascii_list1.append(new Vertex(new Point3d(0.174915, -0.157288), new Point3d(0.337627, -0.321356)));
			ascii_list1.append(new Vertex(new Point3d(0.337627, -0.321356), new Point3d(0.496271, -0.321356)));
			ascii_list1.append(new Vertex(new Point3d(0.496271, -0.321356), new Point3d(0.655593, -0.161356)));
			ascii_list1.append(new Vertex(new Point3d(0.655593, -0.161356), new Point3d(0.655593, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.655593, 0.666441), new Point3d(0.677966, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.677966, 0.666441), new Point3d(0.677966, -0.170169)));

			// The dot has the same heights as the dot of 'i', 0.83322 to 1.0, moved right to x
			// 0.655593–0.677966 so it sits over this stem.
			ascii_list2.append(new Vertex(new Point3d(0.677966, 0.83322), new Point3d(0.655593, 0.83322)));
			ascii_list2.append(new Vertex(new Point3d(0.655593, 0.83322), new Point3d(0.655593, 1.0)));
			ascii_list2.append(new Vertex(new Point3d(0.655593, 1.0), new Point3d(0.677966, 1.0)));
			ascii_list2.append(new Vertex(new Point3d(0.677966, 1.0), new Point3d(0.677966, 0.83322)));

			ascii_list.append(new Vertex2Array(ascii_list1));
			ascii_list.append(new Vertex2Array(ascii_list2));

			// As with 'i', the list object itself is stored under 106.
			asciiMap.Add(ascii__, ascii_list);

			ascii_list1.setLogicalLength(0);
			ascii_list2.setLogicalLength(0);
			// Replaced rather than cleared, for the same reason as after 'i'.
			ascii_list = new Vertex3Array();

			// 'k' is a single 13-edge contour joining stem, arm and leg.
			ascii__ = (int)'k';

			ascii_list1.append(new Vertex(new Point3d(0.841356, 0.00881356), new Point3d(0.825085, -0.00745763)));
			// The leg runs from the bottom-right foot up to the junction at (0.496271, 0.322712).
			ascii_list1.append(new Vertex(new Point3d(0.825085, -0.00745763), new Point3d(0.496271, 0.322712)));
			ascii_list1.append(new Vertex(new Point3d(0.496271, 0.322712), new Point3d(0.178305, 0.322712)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.322712), new Point3d(0.178305, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 1.0)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 1.0), new Point3d(0.178305, 1.0)));
			// The inner stem edge stops at y 0.344407, so the join to the stem spans
			// 0.322712–0.344407.
			ascii_list1.append(new Vertex(new Point3d(0.178305, 1.0), new Point3d(0.178305, 0.344407)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.344407), new Point3d(0.496271, 0.344407)));
			ascii_list1.append(new Vertex(new Point3d(0.496271, 0.344407), new Point3d(0.825085, 0.675254)));
			ascii_list1.append(new Vertex(new Point3d(0.825085, 0.675254), new Point3d(0.841356, 0.658305)));
			// The arm's underside comes back to the vertex (0.515254, 0.333559), the same inner
			// point 'x' uses on its right side.
			ascii_list1.append(new Vertex(new Point3d(0.841356, 0.658305), new Point3d(0.515254, 0.333559)));
			ascii_list1.append(new Vertex(new Point3d(0.515254, 0.333559), new Point3d(0.841356, 0.00881356)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			ascii_list1.setLogicalLength(0);

			// 'l' is a single 6-edge contour: a stem to y 1.0 with a foot curving right to
			// (0.341695, 0.00881356).
			ascii__ = (int)'l';

			ascii_list1.append(new Vertex(new Point3d(0.341695, 0.00881356), new Point3d(0.325424, -0.00745763)));
			ascii_list1.append(new Vertex(new Point3d(0.325424, -0.00745763), new Point3d(0.155932, 0.162712)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 1.0)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 1.0), new Point3d(0.178305, 1.0)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 1.0), new Point3d(0.178305, 0.170847)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.341695, 0.00881356)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			ascii_list1.setLogicalLength(0);

			// 'm' is a single 19-edge contour with three stems: x 0.155932–0.178305,
			// 0.488814–0.511186 and 0.822373–0.844746.
			ascii__ = (int)'m';

			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.0), new Point3d(0.822373, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.0), new Point3d(0.822373, 0.496271)));
			// The right arch's inner top is at y 0.651525, and its outer top is at 0.682034, which
			// is above the x-height.
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.496271), new Point3d(0.666441, 0.651525)));
			ascii_list1.append(new Vertex(new Point3d(0.666441, 0.651525), new Point3d(0.511186, 0.496271)));
			ascii_list1.append(new Vertex(new Point3d(0.511186, 0.496271), new Point3d(0.511186, 0.333559)));
			// The middle stem's edges run from y 0.333559 up into the two arches.
			ascii_list1.append(new Vertex(new Point3d(0.511186, 0.333559), new Point3d(0.488814, 0.333559)));
			ascii_list1.append(new Vertex(new Point3d(0.488814, 0.333559), new Point3d(0.488814, 0.496271)));
			ascii_list1.append(new Vertex(new Point3d(0.488814, 0.496271), new Point3d(0.333559, 0.651525)));
			ascii_list1.append(new Vertex(new Point3d(0.333559, 0.651525), new Point3d(0.178305, 0.496271)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.496271), new Point3d(0.178305, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.666441), new Point3d(0.178305, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.666441), new Point3d(0.178305, 0.52678)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.52678), new Point3d(0.333559, 0.682034)));
			// The outer edge dips to (0.500339, 0.515254) between the two arch tops.
			ascii_list1.append(new Vertex(new Point3d(0.333559, 0.682034), new Point3d(0.500339, 0.515254)));
			ascii_list1.append(new Vertex(new Point3d(0.500339, 0.515254), new Point3d(0.666441, 0.682034)));
			ascii_list1.append(new Vertex(new Point3d(0.666441, 0.682034), new Point3d(0.844746, 0.504407)));
			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.504407), new Point3d(0.844746, 0.0)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			ascii_list1.setLogicalLength(0);

			// 'n' uses the same 14 edges as 'h', except the left stem tops out at the x-height of
			// 0.666441 instead of 1.0.
			ascii__ = (int)'n';

			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.0), new Point3d(0.822373, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.0), new Point3d(0.822373, 0.496271)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.496271), new Point3d(0.662373, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.662373, 0.655593), new Point3d(0.504407, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.504407, 0.655593), new Point3d(0.178305, 0.329492)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.329492), new Point3d(0.178305, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.666441), new Point3d(0.178305, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.666441), new Point3d(0.178305, 0.36)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.36), new Point3d(0.496271, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.496271, 0.677966), new Point3d(0.671186, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, 0.677966), new Point3d(0.844746, 0.504407)));
			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.504407), new Point3d(0.844746, 0.0)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			ascii_list1.setLogicalLength(0);

			// 'o' is an outer and an inner octagon, each with 8 edges.
			ascii__ = (int)'o';

			// The outer octagon spans x 0.155932–0.844746 and y -0.0101695–0.677966, with diagonal
			// corners. It runs clockwise.
			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.162712), new Point3d(0.671186, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, -0.0101695), new Point3d(0.329492, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.504407)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.504407), new Point3d(0.329492, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, 0.677966), new Point3d(0.671186, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, 0.677966), new Point3d(0.844746, 0.504407)));
			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.504407), new Point3d(0.844746, 0.162712)));

			// The inner octagon is inset by 0.022373 on every side, for example 0.844746 -
			// 0.822373, and runs counterclockwise.
			ascii_list2.append(new Vertex(new Point3d(0.822373, 0.170847), new Point3d(0.822373, 0.496271)));
			ascii_list2.append(new Vertex(new Point3d(0.822373, 0.496271), new Point3d(0.662373, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.662373, 0.655593), new Point3d(0.337627, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.337627, 0.655593), new Point3d(0.178305, 0.496271)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.496271), new Point3d(0.178305, 0.170847)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
			ascii_list2.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.662373, 0.0115254)));
			ascii_list2.append(new Vertex(new Point3d(0.662373, 0.0115254), new Point3d(0.822373, 0.170847)));

			tmp_ascii.append(ascii_list1);
			tmp_ascii.append(ascii_list2);

			// Stored under 111.
			asciiMap.Add(ascii__, new Vertex3Array(tmp_ascii));

			ascii_list1.setLogicalLength(0);
			ascii_list2.setLogicalLength(0);
			tmp_ascii.setLogicalLength(0);

			// 'p' is an outer contour with a descender stem plus a bowl hole.
			ascii__ = (int)'p';

			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.162712), new Point3d(0.671186, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, -0.0101695), new Point3d(0.178305, -0.0101695)));
			// The stem goes down to y -0.332203, the descender depth shared with 'q'.
			ascii_list1.append(new Vertex(new Point3d(0.178305, -0.0101695), new Point3d(0.178305, -0.332203)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, -0.332203), new Point3d(0.155932, -0.332203)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, -0.332203), new Point3d(0.155932, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.666441), new Point3d(0.178305, 0.666441)));
			// The stem's inner edge stops at 0.52678, where a diagonal joins the bowl top.
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.666441), new Point3d(0.178305, 0.52678)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.52678), new Point3d(0.329492, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, 0.677966), new Point3d(0.671186, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, 0.677966), new Point3d(0.844746, 0.504407)));
			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.504407), new Point3d(0.844746, 0.162712)));

			// Inner hole of 'p', 7 edges. Its lower-left corner (0.178305, 0.0115254) is square
			// because the bowl meets the stem there.
			ascii_list2.append(new Vertex(new Point3d(0.822373, 0.170847), new Point3d(0.822373, 0.496271)));
			ascii_list2.append(new Vertex(new Point3d(0.822373, 0.496271), new Point3d(0.662373, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.662373, 0.655593), new Point3d(0.337627, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.337627, 0.655593), new Point3d(0.178305, 0.496271)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.496271), new Point3d(0.178305, 0.0115254)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.0115254), new Point3d(0.662373, 0.0115254)));
			ascii_list2.append(new Vertex(new Point3d(0.662373, 0.0115254), new Point3d(0.822373, 0.170847)));

			tmp_ascii.append(ascii_list1);
			tmp_ascii.append(ascii_list2);

			// Stored under 112.
			asciiMap.Add(ascii__, new Vertex3Array(tmp_ascii));

			ascii_list1.setLogicalLength(0);
			ascii_list2.setLogicalLength(0);
			tmp_ascii.setLogicalLength(0);

			// 'q' is 'p' mirrored: the stem moves to x 0.822373–0.844746.
			ascii__ = (int)'q';

			// Outer contour of 'q', 11 edges, starting at the bottom of the stem at y -0.332203.
			ascii_list1.append(new Vertex(new Point3d(0.844746, -0.332203), new Point3d(0.822373, -0.332203)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, -0.332203), new Point3d(0.822373, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, -0.0101695), new Point3d(0.329492, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.504407)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.504407), new Point3d(0.329492, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, 0.677966), new Point3d(0.671186, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, 0.677966), new Point3d(0.822373, 0.52678)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.52678), new Point3d(0.822373, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.666441), new Point3d(0.844746, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.666441), new Point3d(0.844746, -0.332203)));

			// The hole is the same 7 edges as the inner contour of 'g'.
			ascii_list2.append(new Vertex(new Point3d(0.822373, 0.0115254), new Point3d(0.822373, 0.496271)));
			ascii_list2.append(new Vertex(new Point3d(0.822373, 0.496271), new Point3d(0.662373, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.662373, 0.655593), new Point3d(0.337627, 0.655593)));
			ascii_list2.append(new Vertex(new Point3d(0.337627, 0.655593), new Point3d(0.178305, 0.496271)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.496271), new Point3d(0.178305, 0.170847)));
			ascii_list2.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
			ascii_list2.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.822373, 0.0115254)));

			tmp_ascii.append(ascii_list1);
			tmp_ascii.append(ascii_list2);

			// Stored under 113.
			asciiMap.Add(ascii__, new Vertex3Array(tmp_ascii));

			ascii_list1.setLogicalLength(0);
			ascii_list2.setLogicalLength(0);
			tmp_ascii.setLogicalLength(0);

			// 'r' is a single 12-edge contour. It uses the left stem and arch of 'n', with the arm
			// ending at (0.841356, 0.508475) instead of descending a right stem.
			ascii__ = (int)'r';

			ascii_list1.append(new Vertex(new Point3d(0.841356, 0.508475), new Point3d(0.825085, 0.491525)));
			ascii_list1.append(new Vertex(new Point3d(0.825085, 0.491525), new Point3d(0.662373, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.662373, 0.655593), new Point3d(0.504407, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.504407, 0.655593), new Point3d(0.178305, 0.329492)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.329492), new Point3d(0.178305, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.666441), new Point3d(0.178305, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.666441), new Point3d(0.178305, 0.36)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.36), new Point3d(0.496271, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.496271, 0.677966), new Point3d(0.671186, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, 0.677966), new Point3d(0.841356, 0.508475)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			ascii_list1.setLogicalLength(0);

			// 's' is a single 16-edge contour tracing the outer and inner sides of the stroke as
			// one loop.
			ascii__ = (int)'s';

			ascii_list1.append(new Vertex(new Point3d(0.848814, 0.16678), new Point3d(0.671186, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, -0.0101695), new Point3d(0.16678, -0.0101695)));
			// A short vertical edge at x 0.16678, 0.021695 tall, closes the lower end of the
			// stroke.
			ascii_list1.append(new Vertex(new Point3d(0.16678, -0.0101695), new Point3d(0.16678, 0.0115254)));
			ascii_list1.append(new Vertex(new Point3d(0.16678, 0.0115254), new Point3d(0.662373, 0.0115254)));
			ascii_list1.append(new Vertex(new Point3d(0.662373, 0.0115254), new Point3d(0.818305, 0.16678)));
			ascii_list1.append(new Vertex(new Point3d(0.818305, 0.16678), new Point3d(0.662373, 0.322712)));
			ascii_list1.append(new Vertex(new Point3d(0.662373, 0.322712), new Point3d(0.329492, 0.322712)));
			// The left-hand turn comes to a point at x 0.151864 outside and 0.182373 inside.
			ascii_list1.append(new Vertex(new Point3d(0.329492, 0.322712), new Point3d(0.151864, 0.500339)));
			ascii_list1.append(new Vertex(new Point3d(0.151864, 0.500339), new Point3d(0.329492, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, 0.677966), new Point3d(0.83322, 0.677966)));
			// A 0.022373-tall vertical edge at x 0.83322 closes the upper end.
			ascii_list1.append(new Vertex(new Point3d(0.83322, 0.677966), new Point3d(0.83322, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.83322, 0.655593), new Point3d(0.337627, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.337627, 0.655593), new Point3d(0.182373, 0.500339)));
			ascii_list1.append(new Vertex(new Point3d(0.182373, 0.500339), new Point3d(0.337627, 0.344407)));
			ascii_list1.append(new Vertex(new Point3d(0.337627, 0.344407), new Point3d(0.671186, 0.344407)));
			ascii_list1.append(new Vertex(new Point3d(0.671186, 0.344407), new Point3d(0.848814, 0.16678)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			ascii_list1.setLogicalLength(0);

			// 't' is a single 16-edge contour: the stem x 0.488814–0.511186 up to y 1.0, a
			// crossbar y 0.655593–0.677966 across x 0.16678–0.83322, and a hook at the foot.
			ascii__ = (int)'t';

			// The hook's outer bottom dips to y -0.0142373, and its inner bottom is at 0.0155932.
			ascii_list1.append(new Vertex(new Point3d(0.841356, 0.158644), new Point3d(0.666441, -0.0142373)));
			ascii_list1.append(new Vertex(new Point3d(0.666441, -0.0142373), new Point3d(0.488814, 0.162712)));
			ascii_list1.append(new Vertex(new Point3d(0.488814, 0.162712), new Point3d(0.488814, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.488814, 0.655593), new Point3d(0.16678, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.16678, 0.655593), new Point3d(0.16678, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.16678, 0.677966), new Point3d(0.488814, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.488814, 0.677966), new Point3d(0.488814, 1.0)));
			ascii_list1.append(new Vertex(new Point3d(0.488814, 1.0), new Point3d(0.511186, 1.0)));
			ascii_list1.append(new Vertex(new Point3d(0.511186, 1.0), new Point3d(0.511186, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.511186, 0.677966), new Point3d(0.83322, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.83322, 0.677966), new Point3d(0.83322, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.83322, 0.655593), new Point3d(0.511186, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.511186, 0.655593), new Point3d(0.511186, 0.170847)));
			ascii_list1.append(new Vertex(new Point3d(0.511186, 0.170847), new Point3d(0.666441, 0.0155932)));
			ascii_list1.append(new Vertex(new Point3d(0.666441, 0.0155932), new Point3d(0.825085, 0.174915)));
			ascii_list1.append(new Vertex(new Point3d(0.825085, 0.174915), new Point3d(0.841356, 0.158644)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			ascii_list1.setLogicalLength(0);

			// 'u' is a single 14-edge contour. It matches the lower part of 'd', with the right
			// stem stopping at the x-height of 0.666441 instead of 1.0.
			ascii__ = (int)'u';

			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.0), new Point3d(0.822373, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.0), new Point3d(0.822373, 0.307119)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.307119), new Point3d(0.504407, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.504407, -0.0101695), new Point3d(0.329492, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.666441), new Point3d(0.178305, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.666441), new Point3d(0.178305, 0.170847)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
			ascii_list1.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.496271, 0.0115254)));
			// A diagonal from the bottom of the bowl up to the right stem's inner edge at y
			// 0.337627.
			ascii_list1.append(new Vertex(new Point3d(0.496271, 0.0115254), new Point3d(0.822373, 0.337627)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.337627), new Point3d(0.822373, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.666441), new Point3d(0.844746, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.666441), new Point3d(0.844746, 0.0)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			ascii_list1.setLogicalLength(0);

			// 'v' is a single 7-edge contour. The outer point at the bottom is a flat edge from x
			// 0.488136 to 0.512542 at y 0, and the inner point is the vertex (0.500339,
			// 0.0250847).
			ascii__ = (int)'v';

			ascii_list1.append(new Vertex(new Point3d(0.84339, 0.661017), new Point3d(0.512542, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.512542, 0.0), new Point3d(0.488136, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.488136, 0.0), new Point3d(0.157288, 0.661017)));
			ascii_list1.append(new Vertex(new Point3d(0.157288, 0.661017), new Point3d(0.176271, 0.672542)));
			ascii_list1.append(new Vertex(new Point3d(0.176271, 0.672542), new Point3d(0.500339, 0.0250847)));
			ascii_list1.append(new Vertex(new Point3d(0.500339, 0.0250847), new Point3d(0.823729, 0.672542)));
			ascii_list1.append(new Vertex(new Point3d(0.823729, 0.672542), new Point3d(0.84339, 0.661017)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			ascii_list1.setLogicalLength(0);

			// 'w' is a single 13-edge contour with two bottom feet. The outer feet span x
			// 0.322034–0.345085 and 0.654915–0.677966 at y 0, and the inner valley points sit at y
			// 0.0461017.
			ascii__ = (int)'w';

			ascii_list1.append(new Vertex(new Point3d(0.844746, 0.663729), new Point3d(0.677966, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.677966, 0.0), new Point3d(0.654915, 0.0)));
			// The middle peak's inner vertex is at (0.500339, 0.621017), and its outer top is a
			// flat edge at y 0.666441.
			ascii_list1.append(new Vertex(new Point3d(0.654915, 0.0), new Point3d(0.500339, 0.621017)));
			ascii_list1.append(new Vertex(new Point3d(0.500339, 0.621017), new Point3d(0.345085, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.345085, 0.0), new Point3d(0.322034, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.322034, 0.0), new Point3d(0.155932, 0.663729)));
			ascii_list1.append(new Vertex(new Point3d(0.155932, 0.663729), new Point3d(0.178305, 0.669831)));
			ascii_list1.append(new Vertex(new Point3d(0.178305, 0.669831), new Point3d(0.333559, 0.0461017)));
			ascii_list1.append(new Vertex(new Point3d(0.333559, 0.0461017), new Point3d(0.488814, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.488814, 0.666441), new Point3d(0.511864, 0.666441)));
			ascii_list1.append(new Vertex(new Point3d(0.511864, 0.666441), new Point3d(0.666441, 0.0461017)));
			ascii_list1.append(new Vertex(new Point3d(0.666441, 0.0461017), new Point3d(0.822373, 0.669831)));
			ascii_list1.append(new Vertex(new Point3d(0.822373, 0.669831), new Point3d(0.844746, 0.663729)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			ascii_list1.setLogicalLength(0);

			// 'x' is a single 12-edge contour. Four arms meet around a small centre diamond at
			// (0.500339, 0.317966), (0.484746, 0.333559), (0.500339, 0.348475) and (0.515254,
			// 0.333559).
			ascii__ = (int)'x';

			ascii_list1.append(new Vertex(new Point3d(0.841356, 0.00881356), new Point3d(0.825085, -0.00745763)));
			ascii_list1.append(new Vertex(new Point3d(0.825085, -0.00745763), new Point3d(0.500339, 0.317966)));
			ascii_list1.append(new Vertex(new Point3d(0.500339, 0.317966), new Point3d(0.174915, -0.00745763)));
			ascii_list1.append(new Vertex(new Point3d(0.174915, -0.00745763), new Point3d(0.158644, 0.00881356)));
			ascii_list1.append(new Vertex(new Point3d(0.158644, 0.00881356), new Point3d(0.484746, 0.333559)));
			ascii_list1.append(new Vertex(new Point3d(0.484746, 0.333559), new Point3d(0.158644, 0.658305)));
			ascii_list1.append(new Vertex(new Point3d(0.158644, 0.658305), new Point3d(0.174915, 0.675254)));
			ascii_list1.append(new Vertex(new Point3d(0.174915, 0.675254), new Point3d(0.500339, 0.348475)));
			ascii_list1.append(new Vertex(new Point3d(0.500339, 0.348475), new Point3d(0.825085, 0.675254)));
			ascii_list1.append(new Vertex(new Point3d(0.825085, 0.675254), new Point3d(0.841356, 0.658305)));
			ascii_list1.append(new Vertex(new Point3d(0.841356, 0.658305), new Point3d(0.515254, 0.333559)));
			ascii_list1.append(new Vertex(new Point3d(0.515254, 0.333559), new Point3d(0.841356, 0.00881356)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			ascii_list1.setLogicalLength(0);

			// 'y' is a single 10-edge contour. Its last five edges repeat the left arm and inner
			// point of 'v'.
			ascii__ = (int)'y';

			// The long right stroke runs from the top right down to the tail at y -0.343729.
			ascii_list1.append(new Vertex(new Point3d(0.84339, 0.661017), new Point3d(0.340339, -0.343729)));
			ascii_list1.append(new Vertex(new Point3d(0.340339, -0.343729), new Point3d(0.16678, -0.343729)));
			// A 0.022373-tall vertical edge at x 0.16678 closes the tail end; the next edges
			// return along the tail's top at y -0.321356.
			ascii_list1.append(new Vertex(new Point3d(0.16678, -0.343729), new Point3d(0.16678, -0.321356)));
			ascii_list1.append(new Vertex(new Point3d(0.16678, -0.321356), new Point3d(0.32678, -0.321356)));
			ascii_list1.append(new Vertex(new Point3d(0.32678, -0.321356), new Point3d(0.487458, 0.0)));
			ascii_list1.append(new Vertex(new Point3d(0.487458, 0.0), new Point3d(0.157288, 0.661017)));
			ascii_list1.append(new Vertex(new Point3d(0.157288, 0.661017), new Point3d(0.176271, 0.672542)));
			ascii_list1.append(new Vertex(new Point3d(0.176271, 0.672542), new Point3d(0.500339, 0.0250847)));
			ascii_list1.append(new Vertex(new Point3d(0.500339, 0.0250847), new Point3d(0.823729, 0.672542)));
			ascii_list1.append(new Vertex(new Point3d(0.823729, 0.672542), new Point3d(0.84339, 0.661017)));

			// Single contour, wrapped directly.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));

			ascii_list1.setLogicalLength(0);

			// 'z' is a single 8-edge contour.
			ascii__ = (int)'z';

			// The diagonal's upper end is at x 0.859661 and y 0.677966, the widest x in this
			// method.
			ascii_list1.append(new Vertex(new Point3d(0.859661, 0.677966), new Point3d(0.19322, 0.0115254)));
			ascii_list1.append(new Vertex(new Point3d(0.19322, 0.0115254), new Point3d(0.83322, 0.0115254)));
			// A vertical edge at x 0.83322 closes the bottom bar, which spans y -0.0101695 to
			// 0.0115254.
			ascii_list1.append(new Vertex(new Point3d(0.83322, 0.0115254), new Point3d(0.83322, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.83322, -0.0101695), new Point3d(0.140339, -0.0101695)));
			ascii_list1.append(new Vertex(new Point3d(0.140339, -0.0101695), new Point3d(0.80678, 0.655593)));
			ascii_list1.append(new Vertex(new Point3d(0.80678, 0.655593), new Point3d(0.16678, 0.655593)));
			// A vertical edge at x 0.16678 closes the top bar, which spans y 0.655593 to 0.677966.
			ascii_list1.append(new Vertex(new Point3d(0.16678, 0.655593), new Point3d(0.16678, 0.677966)));
			ascii_list1.append(new Vertex(new Point3d(0.16678, 0.677966), new Point3d(0.859661, 0.677966)));

			// Last registration, under 122. The scratch lists are local and not used again, so
			// there is no reset after it.
			asciiMap.Add(ascii__, new Vertex3Array(new Vertex2Array(ascii_list1)));
		}
	}
}
