/*
 * Builds outline geometry for the integer keys 33 through 46 and stores each result in the shared
 * asciiMap, one entry per key in ascending order. Each Vertex is one straight edge, from a start
 * Point3d to an end Point3d, in a box running roughly from 0 to 1 on both axes. A contour's edges
 * chain end to start until the last edge returns to the first point. Contours are built in
 * reusable VertexArray buffers, gathered into Vertex2Array groups, and the groups into a
 * Vertex3Array that becomes the map value. Because the buffers are shared across keys, each later
 * block relies on the block before it having emptied them with setLogicalLength(0).
 */
using DalreLor;

namespace SolriNia
{
	public partial class Ascii
	{
		/// <summary>
		/// Fills asciiMap in one straight pass with no branches or loops. Each key's block sets
		/// _glyph_code, appends edges to the buffers, wraps them, calls Add, then clears the
		/// buffers it used.
		/// </summary>
		public static void gdx_init_ascii_list0()
		{
	// Outer container used when a key needs several groups. Codes 33 and 34 give it one group per
	// contour, and 37 puts two two-contour groups and one single-contour group in it. The instance
	// created after 34 is not touched by 35 or 36, so it reaches 37 empty; any block inserted in
	// between that appends to it would add to 37's entry.
	Vertex3Array _temp_object_data_a = new Vertex3Array();
	// Gathers several contours into one group. It is used by 35, 36, 37 and 38, where the first
	// contour appended encloses the ones appended after it.
	Vertex2Array _temp_glyph_c8_3 = new Vertex2Array();
	// Contour buffers. c8_0 and c8_1 serve nearly every key, while the e9 buffers are needed only
	// by 36, 37 and 38, where three or more contours are held at once.
	VertexArray _temp_glyph_c8_0 = new VertexArray();
	VertexArray _temp_glyph_c8_1 = new VertexArray();
	VertexArray _temp_glyph_e9_0 = new VertexArray();
	VertexArray _temp_glyph_e9_1 = new VertexArray();
	VertexArray _temp_glyph_e9_2 = new VertexArray();
	// Map key for the block that follows. Each block reassigns it before calling Add, and the keys
	// run 33 to 46 with no gaps, so each key is added once in this method.
	int _glyph_code = 33;
	// A thin upright bar from y 0.333559 to 1, width 0.178305 - 0.155932 = 0.022373. Its four
	// edges run left, up, right and down (clockwise with y up), so the last edge ends at the start
	// point (0.178305, 0.333559).
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.178305,0.333559), new Point3d(0.155932,0.333559)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.155932,0.333559), new Point3d(0.155932,1)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.155932,1), new Point3d(0.178305,1)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.178305,1), new Point3d(0.178305,0.333559)));
	// A separate small box from y 0 to 0.16678 below the bar, with the same x range. It shares no
	// edge with the bar, so it is kept as its own contour.
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.178305,0), new Point3d(0.155932,0)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.155932,0), new Point3d(0.155932,0.16678)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.155932,0.16678), new Point3d(0.178305,0.16678)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.178305,0.16678), new Point3d(0.178305,0)));
	// Each contour is wrapped in its own Vertex2Array here. This gives code 33 two one-contour
	// groups, not the single two-contour group that 35 gets.
	_temp_object_data_a.append(new Vertex2Array(_temp_glyph_c8_0));
	_temp_object_data_a.append(new Vertex2Array(_temp_glyph_c8_1));
	asciiMap.Add(_glyph_code, _temp_object_data_a);
	// Emptying the logical length lets the next key's appends start from an empty buffer.
	_temp_glyph_c8_0.setLogicalLength(0);
	_temp_glyph_c8_1.setLogicalLength(0);
	// For codes 33, 34 and 37 the _temp_object_data_a instance stored in the map is replaced by a
	// new one, so the stored entry keeps its contours; any change to this reset order must be
	// checked against what later readers of asciiMap see.
	_temp_object_data_a = new Vertex3Array();
	_glyph_code = 34;
	// Two slanted four-edge strokes that rise slightly above 1, to 1.00542. Three of this stroke's
	// points sit 0.16678 to the right of the matching points of the second stroke. The fourth
	// pair, 0.490169 against 0.324068, is 0.166101 apart. The y values of the two strokes are
	// identical.
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.509831,0.994576), new Point3d(0.343051,0.661017)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.343051,0.661017), new Point3d(0.324068,0.672542)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.324068,0.672542), new Point3d(0.490169,1.00542)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.490169,1.00542), new Point3d(0.509831,0.994576)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.343051,0.994576), new Point3d(0.176271,0.661017)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.176271,0.661017), new Point3d(0.157288,0.672542)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.157288,0.672542), new Point3d(0.324068,1.00542)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.324068,1.00542), new Point3d(0.343051,0.994576)));
	// As with 33, each stroke becomes its own group in the outer container.
	_temp_object_data_a.append(new Vertex2Array(_temp_glyph_c8_0));
	_temp_object_data_a.append(new Vertex2Array(_temp_glyph_c8_1));
	asciiMap.Add(_glyph_code, _temp_object_data_a);
	_temp_glyph_c8_0.setLogicalLength(0);
	_temp_glyph_c8_1.setLogicalLength(0);
	_temp_object_data_a = new Vertex3Array();
	_glyph_code = 35;
	// Outer outline of 28 edges tracing two vertical and two horizontal bars. The right bar is
	// 0.677966 - 0.655593 = 0.022373 wide and the left bar 0.344407 - 0.322712 = 0.021695 wide.
	// The path starts and ends at (0.83322, 0.322712) and runs clockwise with y up.
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.83322,0.322712), new Point3d(0.677966,0.322712)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.677966,0.322712), new Point3d(0.677966,0)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.677966,0), new Point3d(0.655593,0)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.655593,0), new Point3d(0.655593,0.322712)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.655593,0.322712), new Point3d(0.344407,0.322712)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.344407,0.322712), new Point3d(0.344407,0)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.344407,0), new Point3d(0.322712,0)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.322712,0), new Point3d(0.322712,0.322712)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.322712,0.322712), new Point3d(0.16678,0.322712)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.16678,0.322712), new Point3d(0.16678,0.344407)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.16678,0.344407), new Point3d(0.322712,0.344407)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.322712,0.344407), new Point3d(0.322712,0.655593)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.322712,0.655593), new Point3d(0.16678,0.655593)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.16678,0.655593), new Point3d(0.16678,0.677966)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.16678,0.677966), new Point3d(0.322712,0.677966)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.322712,0.677966), new Point3d(0.322712,1)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.322712,1), new Point3d(0.344407,1)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.344407,1), new Point3d(0.344407,0.677966)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.344407,0.677966), new Point3d(0.655593,0.677966)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.655593,0.677966), new Point3d(0.655593,1)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.655593,1), new Point3d(0.677966,1)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.677966,1), new Point3d(0.677966,0.677966)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.677966,0.677966), new Point3d(0.83322,0.677966)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.83322,0.677966), new Point3d(0.83322,0.655593)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.83322,0.655593), new Point3d(0.677966,0.655593)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.677966,0.655593), new Point3d(0.677966,0.344407)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.677966,0.344407), new Point3d(0.83322,0.344407)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.83322,0.344407), new Point3d(0.83322,0.322712)));
	// Inner square from 0.344407 to 0.655593 on both axes, lying inside the outer outline. Its
	// edges run up, left, down and right, which is counter-clockwise, the opposite turn to the
	// outer outline.
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.655593,0.344407), new Point3d(0.655593,0.655593)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.655593,0.655593), new Point3d(0.344407,0.655593)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.344407,0.655593), new Point3d(0.344407,0.344407)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.344407,0.344407), new Point3d(0.655593,0.344407)));
	// Both contours go into one group, outer first. The Vertex3Array is built from that group, so
	// 35's entry holds a single group of two contours.
	_temp_glyph_c8_3.append(_temp_glyph_c8_0);
	_temp_glyph_c8_3.append(_temp_glyph_c8_1);
	asciiMap.Add(_glyph_code, new Vertex3Array(_temp_glyph_c8_3));
	_temp_glyph_c8_0.setLogicalLength(0);
	_temp_glyph_c8_1.setLogicalLength(0);
	// c8_3 must be emptied as well, because 36 appends to it again.
	_temp_glyph_c8_3.setLogicalLength(0);
	_glyph_code = 36;
	// Outer outline of 22 edges: a vertical bar at x 0.488814 to 0.511186 running from y 0 to 1,
	// with two bowls cut at 45 degrees. For example, (0.848814, 0.333559) to (0.671186, 0.155932)
	// moves about 0.177628 on each axis.
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.848814,0.333559), new Point3d(0.671186,0.155932)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.671186,0.155932), new Point3d(0.511186,0.155932)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,0.155932), new Point3d(0.511186,0)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,0), new Point3d(0.488814,0)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.488814,0), new Point3d(0.488814,0.155932)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.488814,0.155932), new Point3d(0.16678,0.155932)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.16678,0.155932), new Point3d(0.16678,0.178305)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.16678,0.178305), new Point3d(0.488814,0.178305)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.488814,0.178305), new Point3d(0.488814,0.488814)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.488814,0.488814), new Point3d(0.329492,0.488814)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.329492,0.488814), new Point3d(0.151864,0.666441)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.151864,0.666441), new Point3d(0.329492,0.844746)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.329492,0.844746), new Point3d(0.488814,0.844746)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.488814,0.844746), new Point3d(0.488814,1)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.488814,1), new Point3d(0.511186,1)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,1), new Point3d(0.511186,0.844746)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,0.844746), new Point3d(0.83322,0.844746)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.83322,0.844746), new Point3d(0.83322,0.822373)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.83322,0.822373), new Point3d(0.511186,0.822373)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,0.822373), new Point3d(0.511186,0.511186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,0.511186), new Point3d(0.671186,0.511186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.671186,0.511186), new Point3d(0.848814,0.333559)));
	// Inner contour of the lower-right bowl, between x 0.511186 and 0.818305. Set against c8_0's
	// bowl point at 0.848814, this leaves a wall 0.030509 thick.
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.818305,0.333559), new Point3d(0.662373,0.488814)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.662373,0.488814), new Point3d(0.511186,0.488814)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.511186,0.488814), new Point3d(0.511186,0.178305)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.511186,0.178305), new Point3d(0.662373,0.178305)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.662373,0.178305), new Point3d(0.818305,0.333559)));
	// Inner contour of the upper-left bowl. It needs the extra e9_0 buffer because c8_0 and c8_1
	// still hold this key's other contours.
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.488814,0.511186), new Point3d(0.488814,0.822373)));
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.488814,0.822373), new Point3d(0.337627,0.822373)));
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.337627,0.822373), new Point3d(0.182373,0.666441)));
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.182373,0.666441), new Point3d(0.337627,0.511186)));
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.337627,0.511186), new Point3d(0.488814,0.511186)));
	// The outer outline is appended first, then both inner contours, all into one group.
	_temp_glyph_c8_3.append(_temp_glyph_c8_0);
	_temp_glyph_c8_3.append(_temp_glyph_c8_1);
	_temp_glyph_c8_3.append(_temp_glyph_e9_0);
	asciiMap.Add(_glyph_code, new Vertex3Array(_temp_glyph_c8_3));
	_temp_glyph_c8_0.setLogicalLength(0);
	_temp_glyph_c8_1.setLogicalLength(0);
	_temp_glyph_e9_0.setLogicalLength(0);
	_temp_glyph_c8_3.setLogicalLength(0);
	_glyph_code = 37;
	// Small inner box from x 0.677966 to 0.822373 and y 0.0115254 to 0.155932, 0.144407 on each
	// side. It lies inside the larger box built in e9_0 below.
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.822373,0.0115254), new Point3d(0.822373,0.155932)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.822373,0.155932), new Point3d(0.677966,0.155932)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.677966,0.155932), new Point3d(0.677966,0.0115254)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.677966,0.0115254), new Point3d(0.822373,0.0115254)));
	// Inner box of the upper pair, also 0.144407 on each side (0.322712 - 0.178305 and 0.989153 -
	// 0.844746). It lies inside e9_2.
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.322712,0.844746), new Point3d(0.322712,0.989153)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.322712,0.989153), new Point3d(0.178305,0.989153)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.178305,0.989153), new Point3d(0.178305,0.844746)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.178305,0.844746), new Point3d(0.322712,0.844746)));
	// Box enclosing c8_0, spanning x 0.655593 to 0.844746 and y -0.0101695 to 0.178305, so it dips
	// slightly below 0. Against the inner box, the right wall is 0.844746 - 0.822373 = 0.022373
	// thick.
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.844746,-0.0101695), new Point3d(0.655593,-0.0101695)));
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.655593,-0.0101695), new Point3d(0.655593,0.178305)));
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.655593,0.178305), new Point3d(0.844746,0.178305)));
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.844746,0.178305), new Point3d(0.844746,-0.0101695)));
	// Box enclosing c8_1, reaching above 1 to 1.01085. It runs clockwise, like e9_0.
	_temp_glyph_e9_2.append(new Vertex(new Point3d(0.344407,0.822373), new Point3d(0.155932,0.822373)));
	_temp_glyph_e9_2.append(new Vertex(new Point3d(0.155932,0.822373), new Point3d(0.155932,1.01085)));
	_temp_glyph_e9_2.append(new Vertex(new Point3d(0.155932,1.01085), new Point3d(0.344407,1.01085)));
	_temp_glyph_e9_2.append(new Vertex(new Point3d(0.344407,1.01085), new Point3d(0.344407,0.822373)));
	// Slanted bar from near (0.16, 0) to near (0.84, 1). It is kept apart from the boxes and
	// stored as a group of its own.
	_temp_glyph_e9_1.append(new Vertex(new Point3d(0.84339,0.994576), new Point3d(0.176271,-0.00474576)));
	_temp_glyph_e9_1.append(new Vertex(new Point3d(0.176271,-0.00474576), new Point3d(0.157288,0.00610169)));
	_temp_glyph_e9_1.append(new Vertex(new Point3d(0.157288,0.00610169), new Point3d(0.823729,1.00542)));
	_temp_glyph_e9_1.append(new Vertex(new Point3d(0.823729,1.00542), new Point3d(0.84339,0.994576)));
	// The enclosing box is appended before its inner box. This keeps the outer-then-inner order of
	// 35 and 36, even though the buffers were filled in the other order.
	_temp_glyph_c8_3.append(_temp_glyph_e9_0);
	_temp_glyph_c8_3.append(_temp_glyph_c8_0);
	// The lower pair becomes the first group in this key's outer container.
	_temp_object_data_a.append(_temp_glyph_c8_3);
	// c8_3 is emptied and refilled with the upper pair, enclosing box first, and then appended as
	// the second group.
	_temp_glyph_c8_3.setLogicalLength(0);
	_temp_glyph_c8_3.append(_temp_glyph_e9_2);
	_temp_glyph_c8_3.append(_temp_glyph_c8_1);
	_temp_object_data_a.append(_temp_glyph_c8_3);
	// The slanted bar is wrapped in a new group of its own. This gives 37 three groups, in this
	// order: lower pair, upper pair, bar.
	_temp_object_data_a.append(new Vertex2Array(_temp_glyph_e9_1));
	asciiMap.Add(_glyph_code, _temp_object_data_a);
	// All six buffers used by 37 are cleared. c8_3 was emptied once partway through the block, but
	// it now holds the upper pair.
	_temp_glyph_c8_0.setLogicalLength(0);
	_temp_glyph_c8_1.setLogicalLength(0);
	_temp_glyph_e9_0.setLogicalLength(0);
	_temp_glyph_e9_1.setLogicalLength(0);
	_temp_glyph_e9_2.setLogicalLength(0);
	_temp_glyph_c8_3.setLogicalLength(0);
	// 38 builds its entry from c8_3, so this new container stays empty through the rest of the
	// method.
	_temp_object_data_a = new Vertex3Array();
	_glyph_code = 38;
	// Outer outline of 18 edges, starting and ending at (0.841356, 0.00881356). It traces a lower
	// loop dipping to y -0.0101695 and an upper loop peaking at 1.01492, joined near y 0.5.
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.841356,0.00881356), new Point3d(0.825085,-0.00745763)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.825085,-0.00745763), new Point3d(0.666441,0.151864)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.666441,0.151864), new Point3d(0.504407,-0.0101695)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.504407,-0.0101695), new Point3d(0.329492,-0.0101695)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.329492,-0.0101695), new Point3d(0.155932,0.162712)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.155932,0.162712), new Point3d(0.155932,0.337627)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.155932,0.337627), new Point3d(0.317966,0.500339)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.317966,0.500339), new Point3d(0.155932,0.662373)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.155932,0.662373), new Point3d(0.155932,0.837288)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.155932,0.837288), new Point3d(0.333559,1.01492)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.333559,1.01492), new Point3d(0.511186,0.837288)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,0.837288), new Point3d(0.511186,0.662373)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,0.662373), new Point3d(0.348475,0.500339)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.348475,0.500339), new Point3d(0.666441,0.182373)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.666441,0.182373), new Point3d(0.825085,0.341695)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.825085,0.341695), new Point3d(0.841356,0.325424)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.841356,0.325424), new Point3d(0.682034,0.16678)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.682034,0.16678), new Point3d(0.841356,0.00881356)));
	// Six-edge inner contour of the lower loop, lying inside c8_0 between x 0.178305 and 0.651525.
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.651525,0.16678), new Point3d(0.333559,0.484746)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.333559,0.484746), new Point3d(0.178305,0.329492)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.178305,0.329492), new Point3d(0.178305,0.170847)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.178305,0.170847), new Point3d(0.337627,0.0115254)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.337627,0.0115254), new Point3d(0.496271,0.0115254)));
	_temp_glyph_c8_1.append(new Vertex(new Point3d(0.496271,0.0115254), new Point3d(0.651525,0.16678)));
	// Six-edge inner contour of the upper loop, between x 0.178305 and 0.488814 and y 0.515254 to
	// 0.984407.
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.488814,0.671186), new Point3d(0.488814,0.829153)));
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.488814,0.829153), new Point3d(0.333559,0.984407)));
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.333559,0.984407), new Point3d(0.178305,0.829153)));
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.178305,0.829153), new Point3d(0.178305,0.671186)));
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.178305,0.671186), new Point3d(0.333559,0.515254)));
	_temp_glyph_e9_0.append(new Vertex(new Point3d(0.333559,0.515254), new Point3d(0.488814,0.671186)));
	// Same single-group layout as 35 and 36: outer outline, then the lower inner contour, then the
	// upper inner contour.
	_temp_glyph_c8_3.append(_temp_glyph_c8_0);
	_temp_glyph_c8_3.append(_temp_glyph_c8_1);
	_temp_glyph_c8_3.append(_temp_glyph_e9_0);
	asciiMap.Add(_glyph_code, new Vertex3Array(_temp_glyph_c8_3));
	_temp_glyph_c8_0.setLogicalLength(0);
	_temp_glyph_c8_1.setLogicalLength(0);
	_temp_glyph_e9_0.setLogicalLength(0);
	_temp_glyph_c8_3.setLogicalLength(0);
	_glyph_code = 39;
	// Identical point for point to the second stroke of 34. It is appended again here because that
	// buffer was cleared. Keys 39 to 46 each store one group holding one contour.
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.343051,0.994576), new Point3d(0.176271,0.661017)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.176271,0.661017), new Point3d(0.157288,0.672542)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.157288,0.672542), new Point3d(0.324068,1.00542)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.324068,1.00542), new Point3d(0.343051,0.994576)));
	// The contour is wrapped straight into a new Vertex2Array, so c8_3 is not needed for
	// single-contour keys.
	asciiMap.Add(_glyph_code, new Vertex3Array(new Vertex2Array(_temp_glyph_c8_0)));
	_temp_glyph_c8_0.setLogicalLength(0);
	_glyph_code = 40;
	// Eight-edge curved stroke. Its outer side goes from (0.491525, -0.00745763) up the line x
	// 0.155932 to (0.491525, 1.00814), and its inner side comes back down along x 0.178305. This
	// gives a stroke width of 0.022373.
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.508475,0.00881356), new Point3d(0.491525,-0.00745763)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.491525,-0.00745763), new Point3d(0.155932,0.329492)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.155932,0.329492), new Point3d(0.155932,0.671186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.155932,0.671186), new Point3d(0.491525,1.00814)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.491525,1.00814), new Point3d(0.508475,0.991864)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.508475,0.991864), new Point3d(0.178305,0.662373)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.178305,0.662373), new Point3d(0.178305,0.337627)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.178305,0.337627), new Point3d(0.508475,0.00881356)));
	asciiMap.Add(_glyph_code, new Vertex3Array(new Vertex2Array(_temp_glyph_c8_0)));
	_temp_glyph_c8_0.setLogicalLength(0);
	_glyph_code = 41;
	// Eight-edge stroke with its vertical part on the right, at x 0.488814 to 0.511186, 0.022372
	// wide. Its ends reach past 0 and 1 to -0.00745763 and 1.00814, as in 40.
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,0.329492), new Point3d(0.174915,-0.00745763)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.174915,-0.00745763), new Point3d(0.158644,0.00881356)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.158644,0.00881356), new Point3d(0.488814,0.337627)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.488814,0.337627), new Point3d(0.488814,0.662373)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.488814,0.662373), new Point3d(0.158644,0.991864)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.158644,0.991864), new Point3d(0.174915,1.00814)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.174915,1.00814), new Point3d(0.511186,0.671186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,0.671186), new Point3d(0.511186,0.329492)));
	asciiMap.Add(_glyph_code, new Vertex3Array(new Vertex2Array(_temp_glyph_c8_0)));
	_temp_glyph_c8_0.setLogicalLength(0);
	_glyph_code = 42;
	// One 18-edge contour traces two crossing diagonals and a horizontal bar as a single outline.
	// The pieces meet near the centre at points such as (0.500339, 0.484746) and (0.52678,
	// 0.488814), so no overlapping contours are stored.
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.841356,0.174915), new Point3d(0.825085,0.158644)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.825085,0.158644), new Point3d(0.500339,0.484746)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.500339,0.484746), new Point3d(0.174915,0.158644)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.174915,0.158644), new Point3d(0.158644,0.174915)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.158644,0.174915), new Point3d(0.473898,0.488814)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.473898,0.488814), new Point3d(0.16678,0.488814)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.16678,0.488814), new Point3d(0.16678,0.511186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.16678,0.511186), new Point3d(0.473898,0.511186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.473898,0.511186), new Point3d(0.158644,0.825085)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.158644,0.825085), new Point3d(0.174915,0.841356)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.174915,0.841356), new Point3d(0.500339,0.515254)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.500339,0.515254), new Point3d(0.825085,0.841356)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.825085,0.841356), new Point3d(0.841356,0.825085)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.841356,0.825085), new Point3d(0.52678,0.511186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.52678,0.511186), new Point3d(0.83322,0.511186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.83322,0.511186), new Point3d(0.83322,0.488814)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.83322,0.488814), new Point3d(0.52678,0.488814)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.52678,0.488814), new Point3d(0.841356,0.174915)));
	asciiMap.Add(_glyph_code, new Vertex3Array(new Vertex2Array(_temp_glyph_c8_0)));
	_temp_glyph_c8_0.setLogicalLength(0);
	_glyph_code = 43;
	// Twelve-edge cross whose bars are 0.511186 - 0.488814 = 0.022372 wide. They span 0.16678 to
	// 0.83322 on both axes and are centred on 0.5.
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.83322,0.488814), new Point3d(0.511186,0.488814)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,0.488814), new Point3d(0.511186,0.16678)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,0.16678), new Point3d(0.488814,0.16678)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.488814,0.16678), new Point3d(0.488814,0.488814)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.488814,0.488814), new Point3d(0.16678,0.488814)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.16678,0.488814), new Point3d(0.16678,0.511186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.16678,0.511186), new Point3d(0.488814,0.511186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.488814,0.511186), new Point3d(0.488814,0.83322)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.488814,0.83322), new Point3d(0.511186,0.83322)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,0.83322), new Point3d(0.511186,0.511186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.511186,0.511186), new Point3d(0.83322,0.511186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.83322,0.511186), new Point3d(0.83322,0.488814)));
	asciiMap.Add(_glyph_code, new Vertex3Array(new Vertex2Array(_temp_glyph_c8_0)));
	_temp_glyph_c8_0.setLogicalLength(0);
	_glyph_code = 44;
	// Six-edge shape whose slanted tail drops to y -0.174237, the lowest point in this method. Its
	// upright part sits at x 0.322712 to 0.344407 and rises to 0.16678.
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.344407,-0.00338983), new Point3d(0.174915,-0.174237)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.174915,-0.174237), new Point3d(0.158644,-0.157288)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.158644,-0.157288), new Point3d(0.322712,0.00474576)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.322712,0.00474576), new Point3d(0.322712,0.16678)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.322712,0.16678), new Point3d(0.344407,0.16678)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.344407,0.16678), new Point3d(0.344407,-0.00338983)));
	asciiMap.Add(_glyph_code, new Vertex3Array(new Vertex2Array(_temp_glyph_c8_0)));
	_temp_glyph_c8_0.setLogicalLength(0);
	_glyph_code = 45;
	// A single horizontal bar with the same box as 43's crossbar: x 0.16678 to 0.83322, y 0.488814
	// to 0.511186.
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.83322,0.488814), new Point3d(0.16678,0.488814)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.16678,0.488814), new Point3d(0.16678,0.511186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.16678,0.511186), new Point3d(0.83322,0.511186)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.83322,0.511186), new Point3d(0.83322,0.488814)));
	asciiMap.Add(_glyph_code, new Vertex3Array(new Vertex2Array(_temp_glyph_c8_0)));
	_temp_glyph_c8_0.setLogicalLength(0);
	_glyph_code = 46;
	// The same four edges as the lower box of 33. This is the last block, so nothing is cleared
	// after its entry is added and the method ends.
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.178305,0), new Point3d(0.155932,0)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.155932,0), new Point3d(0.155932,0.16678)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.155932,0.16678), new Point3d(0.178305,0.16678)));
	_temp_glyph_c8_0.append(new Vertex(new Point3d(0.178305,0.16678), new Point3d(0.178305,0)));
	asciiMap.Add(_glyph_code, new Vertex3Array(new Vertex2Array(_temp_glyph_c8_0)));
		}
	}
}
