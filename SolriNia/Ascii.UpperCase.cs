/*
 * Builds line-segment outlines for the 26 uppercase Latin letters and stores them in the shared
 * asciiMap, keyed by ASCII codes 65 ('A') through 90 ('Z'). Each letter is a set of closed
 * contours. Each contour is a VertexArray of segments, where every Vertex holds a start and an end
 * Point3d. The coordinates sit in a cell where most letters span roughly x 0.16–0.85 and y
 * −0.01–1.01. Letters with enclosed holes (A, B, D, O, P, Q, R) put an outer contour plus one or
 * two inner contours into a Vertex2Array; the other letters wrap their single contour directly.
 * One straight-line method reuses the same scratch arrays, so each letter's blocks must keep the
 * order append, asciiMap.Add, then setLogicalLength(0).
 */
namespace SolriNia
{
using DalreLor;

public partial class Ascii
{
   /// <summary>
   /// Adds each key from 65 to 90 once, in ascending order, with no loop or branch, so the result
   /// depends only on the literal coordinates below.
   /// </summary>
   public static void gdx_init_ascii_list3()
   {
      Vertex3Array v3 = new Vertex3Array();
      // Collects the contours of a letter that has more than one; only A, B, D, O, P, Q and R fill
      // it, and it is emptied after each of them.
      Vertex2Array v2 = new Vertex2Array();
      // Scratch contour for the outer outline of every letter; it is refilled from length zero for
      // each key.
      VertexArray _vert = new VertexArray();
      // Scratch contour for the first hole of the letters that have one.
      VertexArray _vOLine = new VertexArray();
      // Second hole contour; only B appends to it, because its two bowls leave two separate holes.
      VertexArray _vILine = new VertexArray();
      // Current map key as an ASCII code; 65 is 'A', and each later block sets the next code in
      // turn, up to 90.
      int _i = 65;
      // A's outer contour starts at the bottom-right foot and runs clockwise with y pointing up
      // (the apex is at y = 1.0). It goes in along the foot, up the inside of the right leg to the
      // crossbar's underside at y 0.322712, across to the left leg, down and out, up the left side
      // to the flat apex at x 0.487458–0.51322, and down the right side back to the start; legs
      // are 0.844746 − 0.822373 = 0.022373 wide.
      _vert.append(new Vertex(new Point3d(0.844746, 0.0), new Point3d(0.822373, 0.0)));
      _vert.append(new Vertex(new Point3d(0.822373, 0.0), new Point3d(0.822373, 0.322712)));
      _vert.append(new Vertex(new Point3d(0.822373, 0.322712), new Point3d(0.178305, 0.322712)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.322712), new Point3d(0.178305, 0.0)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 0.336271)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.336271), new Point3d(0.487458, 1.0)));
      _vert.append(new Vertex(new Point3d(0.487458, 1.0), new Point3d(0.51322, 1.0)));
      _vert.append(new Vertex(new Point3d(0.51322, 1.0), new Point3d(0.844746, 0.336271)));
      _vert.append(new Vertex(new Point3d(0.844746, 0.336271), new Point3d(0.844746, 0.0)));
      // The triangular hole above the crossbar runs the opposite way: right corner, apex, left
      // corner. Its base at y 0.344407 sits 0.021695 above the crossbar's underside at 0.322712,
      // and that gap is the bar's thickness.
      _vOLine.append(new Vertex(new Point3d(0.815593, 0.344407), new Point3d(0.500339, 0.974915)));
      _vOLine.append(new Vertex(new Point3d(0.500339, 0.974915), new Point3d(0.185085, 0.344407)));
      _vOLine.append(new Vertex(new Point3d(0.185085, 0.344407), new Point3d(0.815593, 0.344407)));
      // The outer contour is appended first and the holes after it, so in every multi-contour
      // letter here index 0 of v2 is the outline.
      v2.append(_vert);
      v2.append(_vOLine);
      // The resets below run only after this Add, so v2 still holds both of A's contours when the
      // Vertex3Array is built from it.
      asciiMap.Add(_i, new Vertex3Array(v2));
      // Emptying the scratch arrays to logical length zero lets the next letter append from the
      // start; without it, B's segments would follow A's in the same arrays.
      _vert.setLogicalLength(0);
      _vOLine.setLogicalLength(0);
      // v2 is reset as well, or B would be stored with A's two contours ahead of its own three.
      v2.setLogicalLength(0);
      _i = 66;
      // B's outer contour has a 45-degree bevel at the lower right (dx 0.17356, dy 0.172882), then
      // the bottom bar and a serif at x 0.16678 that steps in to the stem's left edge at x
      // 0.322712. It continues up the stem, through the top serif and bar and the upper-right
      // bevel, and into a notch at (0.682034, 0.500339) where the two bowls meet.
      _vert.append(new Vertex(new Point3d(0.844746, 0.162712), new Point3d(0.671186, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.671186, -0.0101695), new Point3d(0.16678, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.16678, -0.0101695), new Point3d(0.16678, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.16678, 0.0115254), new Point3d(0.322712, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.322712, 0.0115254), new Point3d(0.322712, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.322712, 0.989153), new Point3d(0.16678, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.16678, 0.989153), new Point3d(0.16678, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.16678, 1.01085), new Point3d(0.671186, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.671186, 1.01085), new Point3d(0.844746, 0.837288)));
      _vert.append(new Vertex(new Point3d(0.844746, 0.837288), new Point3d(0.844746, 0.662373)));
      _vert.append(new Vertex(new Point3d(0.844746, 0.662373), new Point3d(0.682034, 0.500339)));
      _vert.append(new Vertex(new Point3d(0.682034, 0.500339), new Point3d(0.844746, 0.337627)));
      _vert.append(new Vertex(new Point3d(0.844746, 0.337627), new Point3d(0.844746, 0.162712)));
      // The lower bowl's hole runs counterclockwise: up the right side from y 0.170847 to
      // 0.329492, along a bevel to the middle bar at y 0.488814, left to the stem's right edge at
      // x 0.344407, down, and back right along the bottom. The stem is therefore 0.344407 −
      // 0.322712 = 0.021695 wide.
      _vOLine.append(new Vertex(new Point3d(0.822373, 0.170847), new Point3d(0.822373, 0.329492)));
      _vOLine.append(new Vertex(new Point3d(0.822373, 0.329492), new Point3d(0.662373, 0.488814)));
      _vOLine.append(new Vertex(new Point3d(0.662373, 0.488814), new Point3d(0.344407, 0.488814)));
      _vOLine.append(new Vertex(new Point3d(0.344407, 0.488814), new Point3d(0.344407, 0.0115254)));
      _vOLine.append(new Vertex(new Point3d(0.344407, 0.0115254), new Point3d(0.662373, 0.0115254)));
      _vOLine.append(new Vertex(new Point3d(0.662373, 0.0115254), new Point3d(0.822373, 0.170847)));
      // The upper bowl's hole has the same shape shifted up. Its floor at y 0.511186 and the lower
      // hole's roof at 0.488814 leave a middle bar 0.022372 thick, centered on y = 0.5.
      _vILine.append(new Vertex(new Point3d(0.822373, 0.671186), new Point3d(0.822373, 0.829153)));
      _vILine.append(new Vertex(new Point3d(0.822373, 0.829153), new Point3d(0.662373, 0.989153)));
      _vILine.append(new Vertex(new Point3d(0.662373, 0.989153), new Point3d(0.344407, 0.989153)));
      _vILine.append(new Vertex(new Point3d(0.344407, 0.989153), new Point3d(0.344407, 0.511186)));
      _vILine.append(new Vertex(new Point3d(0.344407, 0.511186), new Point3d(0.662373, 0.511186)));
      _vILine.append(new Vertex(new Point3d(0.662373, 0.511186), new Point3d(0.822373, 0.671186)));
      // B is the only letter stored with three contours: outer first, then the lower hole, then
      // the upper hole.
      v2.append(_vert);
      v2.append(_vOLine);
      v2.append(_vILine);
      asciiMap.Add(_i, new Vertex3Array(v2));
      _vert.setLogicalLength(0);
      _vOLine.setLogicalLength(0);
      // Only B fills _vILine, and this reset leaves it empty for the rest of the method.
      _vILine.setLogicalLength(0);
      v2.setLogicalLength(0);
      _i = 67;
      // C, an open stroke, is encoded as one closed loop. The outer edge runs clockwise from the
      // lower terminal around to the upper one, and a link about 0.023 long, from (0.841356,
      // 0.841356) to (0.825085, 0.825085), crosses the stroke end. The inner edge then runs back
      // down, and a second link closes the loop at the bottom.
      _vert.append(new Vertex(new Point3d(0.841356, 0.158644), new Point3d(0.671186, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.671186, -0.0101695), new Point3d(0.329492, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.837288)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.837288), new Point3d(0.329492, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.329492, 1.01085), new Point3d(0.671186, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.671186, 1.01085), new Point3d(0.841356, 0.841356)));
      _vert.append(new Vertex(new Point3d(0.841356, 0.841356), new Point3d(0.825085, 0.825085)));
      _vert.append(new Vertex(new Point3d(0.825085, 0.825085), new Point3d(0.662373, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.662373, 0.989153), new Point3d(0.337627, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.337627, 0.989153), new Point3d(0.178305, 0.829153)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.829153), new Point3d(0.178305, 0.170847)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.662373, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.662373, 0.0115254), new Point3d(0.825085, 0.174915)));
      _vert.append(new Vertex(new Point3d(0.825085, 0.174915), new Point3d(0.841356, 0.158644)));
      // Single-contour letters skip v2 and wrap _vert directly, so only _vert needs resetting
      // afterwards.
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 68;
      // D repeats B's first nine segments (bevels, serifs and stem), then closes with one straight
      // right side from y 0.837288 down to 0.162712 instead of B's middle notch.
      _vert.append(new Vertex(new Point3d(0.844746, 0.162712), new Point3d(0.671186, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.671186, -0.0101695), new Point3d(0.16678, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.16678, -0.0101695), new Point3d(0.16678, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.16678, 0.0115254), new Point3d(0.322712, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.322712, 0.0115254), new Point3d(0.322712, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.322712, 0.989153), new Point3d(0.16678, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.16678, 0.989153), new Point3d(0.16678, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.16678, 1.01085), new Point3d(0.671186, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.671186, 1.01085), new Point3d(0.844746, 0.837288)));
      _vert.append(new Vertex(new Point3d(0.844746, 0.837288), new Point3d(0.844746, 0.162712)));
      // D's single hole runs from the stem's right edge at x 0.344407 to x 0.822373, with the same
      // corner bevels as B's two holes.
      _vOLine.append(new Vertex(new Point3d(0.822373, 0.170847), new Point3d(0.822373, 0.829153)));
      _vOLine.append(new Vertex(new Point3d(0.822373, 0.829153), new Point3d(0.662373, 0.989153)));
      _vOLine.append(new Vertex(new Point3d(0.662373, 0.989153), new Point3d(0.344407, 0.989153)));
      _vOLine.append(new Vertex(new Point3d(0.344407, 0.989153), new Point3d(0.344407, 0.0115254)));
      _vOLine.append(new Vertex(new Point3d(0.344407, 0.0115254), new Point3d(0.662373, 0.0115254)));
      _vOLine.append(new Vertex(new Point3d(0.662373, 0.0115254), new Point3d(0.822373, 0.170847)));
      // Same two-contour pattern as A: outer outline first, hole second.
      v2.append(_vert);
      v2.append(_vOLine);
      asciiMap.Add(_i, new Vertex3Array(v2));
      _vert.setLogicalLength(0);
      _vOLine.setLogicalLength(0);
      v2.setLogicalLength(0);
      _i = 69;
      // E is one loop: leftward along the bottom, up the stem's outer edge, right along the top,
      // then back along the inner edges. The middle arm reaches only to x 0.500339, while the top
      // and bottom arms reach 0.83322; the top arm is 1.01085 − 0.989153 = 0.021697 thick.
      _vert.append(new Vertex(new Point3d(0.83322, -0.0101695), new Point3d(0.155932, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.155932, -0.0101695), new Point3d(0.155932, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.155932, 1.01085), new Point3d(0.83322, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.83322, 1.01085), new Point3d(0.83322, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.83322, 0.989153), new Point3d(0.178305, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.989153), new Point3d(0.178305, 0.511186)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.511186), new Point3d(0.500339, 0.511186)));
      _vert.append(new Vertex(new Point3d(0.500339, 0.511186), new Point3d(0.500339, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.500339, 0.488814), new Point3d(0.178305, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.488814), new Point3d(0.178305, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.0115254), new Point3d(0.83322, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.83322, 0.0115254), new Point3d(0.83322, -0.0101695)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 70;
      // F is E without the bottom arm: the stem ends on the baseline at y 0.0 instead of joining
      // an arm at y −0.0101695, and the loop starts at the inner top corner.
      _vert.append(new Vertex(new Point3d(0.83322, 0.989153), new Point3d(0.178305, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.989153), new Point3d(0.178305, 0.511186)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.511186), new Point3d(0.500339, 0.511186)));
      _vert.append(new Vertex(new Point3d(0.500339, 0.511186), new Point3d(0.500339, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.500339, 0.488814), new Point3d(0.178305, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.488814), new Point3d(0.178305, 0.0)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.155932, 1.01085), new Point3d(0.83322, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.83322, 1.01085), new Point3d(0.83322, 0.989153)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 71;
      // G follows C's outer edge but squares off the lower right. The inner edge turns up at x
      // 0.822373 to y 0.488814, and a spur from x 0.666441 to 0.844746 forms the bar between y
      // 0.488814 and 0.511186 before the outer edge drops back to the start.
      _vert.append(new Vertex(new Point3d(0.844746, -0.0101695), new Point3d(0.329492, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.837288)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.837288), new Point3d(0.329492, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.329492, 1.01085), new Point3d(0.83322, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.83322, 1.01085), new Point3d(0.83322, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.83322, 0.989153), new Point3d(0.337627, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.337627, 0.989153), new Point3d(0.178305, 0.829153)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.829153), new Point3d(0.178305, 0.170847)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.822373, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.822373, 0.0115254), new Point3d(0.822373, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.822373, 0.488814), new Point3d(0.666441, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.666441, 0.488814), new Point3d(0.666441, 0.511186)));
      _vert.append(new Vertex(new Point3d(0.666441, 0.511186), new Point3d(0.844746, 0.511186)));
      _vert.append(new Vertex(new Point3d(0.844746, 0.511186), new Point3d(0.844746, -0.0101695)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 72;
      // H is a single 12-segment loop. The crossbar is the gap between y 0.488814 on the lower
      // inner path and 0.511186 on the upper inner path, so each stem's inner edge is split into a
      // run below the bar and a run above it.
      _vert.append(new Vertex(new Point3d(0.844746, 0.0), new Point3d(0.822373, 0.0)));
      _vert.append(new Vertex(new Point3d(0.822373, 0.0), new Point3d(0.822373, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.822373, 0.488814), new Point3d(0.178305, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.488814), new Point3d(0.178305, 0.0)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 1.0)));
      _vert.append(new Vertex(new Point3d(0.155932, 1.0), new Point3d(0.178305, 1.0)));
      _vert.append(new Vertex(new Point3d(0.178305, 1.0), new Point3d(0.178305, 0.511186)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.511186), new Point3d(0.822373, 0.511186)));
      _vert.append(new Vertex(new Point3d(0.822373, 0.511186), new Point3d(0.822373, 1.0)));
      _vert.append(new Vertex(new Point3d(0.822373, 1.0), new Point3d(0.844746, 1.0)));
      _vert.append(new Vertex(new Point3d(0.844746, 1.0), new Point3d(0.844746, 0.0)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 73;
      // I's stem spans x 0.322712–0.344407 and is centered on 0.33356. The top and bottom bars
      // reach 0.16678 to either side of that center, to x 0.16678 and 0.500339, which are the same
      // left serifs B and D use.
      _vert.append(new Vertex(new Point3d(0.500339, -0.0101695), new Point3d(0.16678, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.16678, -0.0101695), new Point3d(0.16678, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.16678, 0.0115254), new Point3d(0.322712, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.322712, 0.0115254), new Point3d(0.322712, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.322712, 0.989153), new Point3d(0.16678, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.16678, 0.989153), new Point3d(0.16678, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.16678, 1.01085), new Point3d(0.500339, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.500339, 1.01085), new Point3d(0.500339, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.500339, 0.989153), new Point3d(0.344407, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.344407, 0.989153), new Point3d(0.344407, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.344407, 0.0115254), new Point3d(0.500339, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.500339, 0.0115254), new Point3d(0.500339, -0.0101695)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 74;
      // J is U's right stem with a hook. The outer edge bevels down-left to (0.158644, 0.158644),
      // a link about 0.023 long steps to the inner edge at (0.174915, 0.174915), and the inner
      // edge returns along the bottom and up x 0.822373 to the top at y 1.0.
      _vert.append(new Vertex(new Point3d(0.844746, 0.162712), new Point3d(0.671186, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.671186, -0.0101695), new Point3d(0.329492, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.158644, 0.158644)));
      _vert.append(new Vertex(new Point3d(0.158644, 0.158644), new Point3d(0.174915, 0.174915)));
      _vert.append(new Vertex(new Point3d(0.174915, 0.174915), new Point3d(0.337627, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.662373, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.662373, 0.0115254), new Point3d(0.822373, 0.170847)));
      _vert.append(new Vertex(new Point3d(0.822373, 0.170847), new Point3d(0.822373, 1.0)));
      _vert.append(new Vertex(new Point3d(0.822373, 1.0), new Point3d(0.844746, 1.0)));
      _vert.append(new Vertex(new Point3d(0.844746, 1.0), new Point3d(0.844746, 0.162712)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 75;
      // K's loop starts at the foot of the leg and runs up one leg edge to the stem at (0.329492,
      // 0.488814). It goes round the stem, out along the arm to its tip near y 1.0, and back
      // through the crotch at (0.348475, 0.500339), where the arm's other edge meets the leg's.
      _vert.append(new Vertex(new Point3d(0.841356, 0.00881356), new Point3d(0.825085, -0.00745763)));
      _vert.append(new Vertex(new Point3d(0.825085, -0.00745763), new Point3d(0.329492, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.329492, 0.488814), new Point3d(0.178305, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.488814), new Point3d(0.178305, 0.0)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 1.0)));
      _vert.append(new Vertex(new Point3d(0.155932, 1.0), new Point3d(0.178305, 1.0)));
      _vert.append(new Vertex(new Point3d(0.178305, 1.0), new Point3d(0.178305, 0.511186)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.511186), new Point3d(0.329492, 0.511186)));
      _vert.append(new Vertex(new Point3d(0.329492, 0.511186), new Point3d(0.825085, 1.00814)));
      _vert.append(new Vertex(new Point3d(0.825085, 1.00814), new Point3d(0.841356, 0.991864)));
      _vert.append(new Vertex(new Point3d(0.841356, 0.991864), new Point3d(0.348475, 0.500339)));
      _vert.append(new Vertex(new Point3d(0.348475, 0.500339), new Point3d(0.841356, 0.00881356)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 76;
      // L needs only six segments: the bottom arm leftwards, the stem's outer edge up to y 1.0,
      // the stem top, the inner edge down to the arm at y 0.0115254, and the arm back out to x
      // 0.83322.
      _vert.append(new Vertex(new Point3d(0.83322, -0.0101695), new Point3d(0.155932, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.155932, -0.0101695), new Point3d(0.155932, 1.0)));
      _vert.append(new Vertex(new Point3d(0.155932, 1.0), new Point3d(0.178305, 1.0)));
      _vert.append(new Vertex(new Point3d(0.178305, 1.0), new Point3d(0.178305, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.0115254), new Point3d(0.83322, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.83322, 0.0115254), new Point3d(0.83322, -0.0101695)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 77;
      // M's two diagonals meet at x 0.500339. The lower edge dips to y 0.308475 and the upper edge
      // to y 0.358644, giving a V-shaped joint 0.050169 tall.
      _vert.append(new Vertex(new Point3d(0.844746, 0.0), new Point3d(0.822373, 0.0)));
      _vert.append(new Vertex(new Point3d(0.822373, 0.0), new Point3d(0.822373, 0.952542)));
      _vert.append(new Vertex(new Point3d(0.822373, 0.952542), new Point3d(0.500339, 0.308475)));
      _vert.append(new Vertex(new Point3d(0.500339, 0.308475), new Point3d(0.178305, 0.952542)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.952542), new Point3d(0.178305, 0.0)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 1.0)));
      _vert.append(new Vertex(new Point3d(0.155932, 1.0), new Point3d(0.179661, 1.0)));
      _vert.append(new Vertex(new Point3d(0.179661, 1.0), new Point3d(0.500339, 0.358644)));
      _vert.append(new Vertex(new Point3d(0.500339, 0.358644), new Point3d(0.821017, 1.0)));
      _vert.append(new Vertex(new Point3d(0.821017, 1.0), new Point3d(0.844746, 1.0)));
      _vert.append(new Vertex(new Point3d(0.844746, 1.0), new Point3d(0.844746, 0.0)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 78;
      // N's diagonal edges run from the bottom-right corner to (0.178305, 0.964068) and from
      // (0.180339, 1.0) to (0.822373, 0.0366102), so the stroke meets each stem partway along its
      // inner edge rather than at the stem's corner.
      _vert.append(new Vertex(new Point3d(0.844746, 0.0), new Point3d(0.821017, 0.0)));
      _vert.append(new Vertex(new Point3d(0.821017, 0.0), new Point3d(0.178305, 0.964068)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.964068), new Point3d(0.178305, 0.0)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 0.999322)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.999322), new Point3d(0.180339, 1.0)));
      _vert.append(new Vertex(new Point3d(0.180339, 1.0), new Point3d(0.822373, 0.0366102)));
      _vert.append(new Vertex(new Point3d(0.822373, 0.0366102), new Point3d(0.822373, 1.0)));
      _vert.append(new Vertex(new Point3d(0.822373, 1.0), new Point3d(0.844746, 1.0)));
      _vert.append(new Vertex(new Point3d(0.844746, 1.0), new Point3d(0.844746, 0.0)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 79;
      // O is rectangular: the outer contour spans x 0.155932–0.844746 and y −0.0101695–1.01085.
      // The hole is inset 0.022373 on each side and about 0.0217 at the top and bottom.
      _vert.append(new Vertex(new Point3d(0.844746, -0.0101695), new Point3d(0.155932, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.155932, -0.0101695), new Point3d(0.155932, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.155932, 1.01085), new Point3d(0.844746, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.844746, 1.01085), new Point3d(0.844746, -0.0101695)));
      // The hole runs counterclockwise, opposite to the clockwise outer contour, as in A and B.
      _vOLine.append(new Vertex(new Point3d(0.822373, 0.0115254), new Point3d(0.822373, 0.989153)));
      _vOLine.append(new Vertex(new Point3d(0.822373, 0.989153), new Point3d(0.178305, 0.989153)));
      _vOLine.append(new Vertex(new Point3d(0.178305, 0.989153), new Point3d(0.178305, 0.0115254)));
      _vOLine.append(new Vertex(new Point3d(0.178305, 0.0115254), new Point3d(0.822373, 0.0115254)));
      v2.append(_vert);
      v2.append(_vOLine);
      asciiMap.Add(_i, new Vertex3Array(v2));
      _vert.setLogicalLength(0);
      _vOLine.setLogicalLength(0);
      v2.setLogicalLength(0);
      _i = 80;
      // P's outer contour keeps B's upper-right bevel but leaves the bowl at y 0.488814 and drops
      // a plain stem to the baseline. Unlike B and D, it has no left serifs; the stem's outer edge
      // is x 0.155932.
      _vert.append(new Vertex(new Point3d(0.844746, 0.662373), new Point3d(0.671186, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.671186, 0.488814), new Point3d(0.178305, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.488814), new Point3d(0.178305, 0.0)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.155932, 1.01085), new Point3d(0.671186, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.671186, 1.01085), new Point3d(0.844746, 0.837288)));
      _vert.append(new Vertex(new Point3d(0.844746, 0.837288), new Point3d(0.844746, 0.662373)));
      // The bowl's hole starts at x 0.178305, the inner edge of the stem itself, rather than at
      // B's inset x 0.344407.
      _vOLine.append(new Vertex(new Point3d(0.822373, 0.671186), new Point3d(0.822373, 0.829153)));
      _vOLine.append(new Vertex(new Point3d(0.822373, 0.829153), new Point3d(0.662373, 0.989153)));
      _vOLine.append(new Vertex(new Point3d(0.662373, 0.989153), new Point3d(0.178305, 0.989153)));
      _vOLine.append(new Vertex(new Point3d(0.178305, 0.989153), new Point3d(0.178305, 0.511186)));
      _vOLine.append(new Vertex(new Point3d(0.178305, 0.511186), new Point3d(0.662373, 0.511186)));
      _vOLine.append(new Vertex(new Point3d(0.662373, 0.511186), new Point3d(0.822373, 0.671186)));
      v2.append(_vert);
      v2.append(_vOLine);
      asciiMap.Add(_i, new Vertex3Array(v2));
      _vert.setLogicalLength(0);
      _vOLine.setLogicalLength(0);
      v2.setLogicalLength(0);
      _i = 81;
      // Q's tail cuts into the lower right of the outline. From (0.844746, 0.329492) a bevel leads
      // to the tail's inner point at (0.682034, 0.16678), out to its tip, back to (0.666441,
      // 0.151864), and down to the bottom at x 0.504407; from there the same rounded outline as
      // C's takes over.
      _vert.append(new Vertex(new Point3d(0.844746, 0.329492), new Point3d(0.682034, 0.16678)));
      _vert.append(new Vertex(new Point3d(0.682034, 0.16678), new Point3d(0.841356, 0.00881356)));
      _vert.append(new Vertex(new Point3d(0.841356, 0.00881356), new Point3d(0.825085, -0.00745763)));
      _vert.append(new Vertex(new Point3d(0.825085, -0.00745763), new Point3d(0.666441, 0.151864)));
      _vert.append(new Vertex(new Point3d(0.666441, 0.151864), new Point3d(0.504407, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.504407, -0.0101695), new Point3d(0.329492, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 0.837288)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.837288), new Point3d(0.329492, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.329492, 1.01085), new Point3d(0.671186, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.671186, 1.01085), new Point3d(0.844746, 0.837288)));
      _vert.append(new Vertex(new Point3d(0.844746, 0.837288), new Point3d(0.844746, 0.329492)));
      // The hole follows the bowl but carries a notch for the tail. It runs from (0.651525,
      // 0.16678) to (0.491525, 0.325424), steps across to (0.508475, 0.341695), and returns to
      // (0.666441, 0.182373), so the tail's upper end shows inside the hole.
      _vOLine.append(new Vertex(new Point3d(0.822373, 0.337627), new Point3d(0.822373, 0.829153)));
      _vOLine.append(new Vertex(new Point3d(0.822373, 0.829153), new Point3d(0.662373, 0.989153)));
      _vOLine.append(new Vertex(new Point3d(0.662373, 0.989153), new Point3d(0.337627, 0.989153)));
      _vOLine.append(new Vertex(new Point3d(0.337627, 0.989153), new Point3d(0.178305, 0.829153)));
      _vOLine.append(new Vertex(new Point3d(0.178305, 0.829153), new Point3d(0.178305, 0.170847)));
      _vOLine.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
      _vOLine.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.496271, 0.0115254)));
      _vOLine.append(new Vertex(new Point3d(0.496271, 0.0115254), new Point3d(0.651525, 0.16678)));
      _vOLine.append(new Vertex(new Point3d(0.651525, 0.16678), new Point3d(0.491525, 0.325424)));
      _vOLine.append(new Vertex(new Point3d(0.491525, 0.325424), new Point3d(0.508475, 0.341695)));
      _vOLine.append(new Vertex(new Point3d(0.508475, 0.341695), new Point3d(0.666441, 0.182373)));
      _vOLine.append(new Vertex(new Point3d(0.666441, 0.182373), new Point3d(0.822373, 0.337627)));
      v2.append(_vert);
      v2.append(_vOLine);
      asciiMap.Add(_i, new Vertex3Array(v2));
      _vert.setLogicalLength(0);
      _vOLine.setLogicalLength(0);
      v2.setLogicalLength(0);
      _i = 82;
      // R is P with a leg. From the bowl's underside at x 0.36, a diagonal runs to the tip at
      // (0.841356, 0.00881356), and a link steps to (0.825085, −0.00745763). The other edge then
      // returns to (0.329492, 0.488814), the same joint and diagonal K uses.
      _vert.append(new Vertex(new Point3d(0.844746, 0.662373), new Point3d(0.671186, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.671186, 0.488814), new Point3d(0.36, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.36, 0.488814), new Point3d(0.841356, 0.00881356)));
      _vert.append(new Vertex(new Point3d(0.841356, 0.00881356), new Point3d(0.825085, -0.00745763)));
      _vert.append(new Vertex(new Point3d(0.825085, -0.00745763), new Point3d(0.329492, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.329492, 0.488814), new Point3d(0.178305, 0.488814)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.488814), new Point3d(0.178305, 0.0)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.155932, 1.01085), new Point3d(0.671186, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.671186, 1.01085), new Point3d(0.844746, 0.837288)));
      _vert.append(new Vertex(new Point3d(0.844746, 0.837288), new Point3d(0.844746, 0.662373)));
      // R's hole has the same six segments as P's.
      _vOLine.append(new Vertex(new Point3d(0.822373, 0.671186), new Point3d(0.822373, 0.829153)));
      _vOLine.append(new Vertex(new Point3d(0.822373, 0.829153), new Point3d(0.662373, 0.989153)));
      _vOLine.append(new Vertex(new Point3d(0.662373, 0.989153), new Point3d(0.178305, 0.989153)));
      _vOLine.append(new Vertex(new Point3d(0.178305, 0.989153), new Point3d(0.178305, 0.511186)));
      _vOLine.append(new Vertex(new Point3d(0.178305, 0.511186), new Point3d(0.662373, 0.511186)));
      _vOLine.append(new Vertex(new Point3d(0.662373, 0.511186), new Point3d(0.822373, 0.671186)));
      v2.append(_vert);
      v2.append(_vOLine);
      asciiMap.Add(_i, new Vertex3Array(v2));
      _vert.setLogicalLength(0);
      _vOLine.setLogicalLength(0);
      v2.setLogicalLength(0);
      _i = 83;
      // S is one loop: a lower curve like J's, a spine edge from (0.818305, 0.16678) to (0.151864,
      // 0.83322), an upper curve like C's, and the spine's other edge from (0.182373, 0.83322)
      // back to the start. The two spine edges sit 0.030509 apart horizontally at both ends.
      _vert.append(new Vertex(new Point3d(0.848814, 0.16678), new Point3d(0.671186, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.671186, -0.0101695), new Point3d(0.329492, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.158644, 0.158644)));
      _vert.append(new Vertex(new Point3d(0.158644, 0.158644), new Point3d(0.174915, 0.174915)));
      _vert.append(new Vertex(new Point3d(0.174915, 0.174915), new Point3d(0.337627, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.662373, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.662373, 0.0115254), new Point3d(0.818305, 0.16678)));
      _vert.append(new Vertex(new Point3d(0.818305, 0.16678), new Point3d(0.151864, 0.83322)));
      _vert.append(new Vertex(new Point3d(0.151864, 0.83322), new Point3d(0.329492, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.329492, 1.01085), new Point3d(0.671186, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.671186, 1.01085), new Point3d(0.841356, 0.841356)));
      _vert.append(new Vertex(new Point3d(0.841356, 0.841356), new Point3d(0.825085, 0.825085)));
      _vert.append(new Vertex(new Point3d(0.825085, 0.825085), new Point3d(0.662373, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.662373, 0.989153), new Point3d(0.337627, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.337627, 0.989153), new Point3d(0.182373, 0.83322)));
      _vert.append(new Vertex(new Point3d(0.182373, 0.83322), new Point3d(0.848814, 0.16678)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 84;
      // T's stem spans x 0.488814–0.511186, straddling 0.5 by 0.011186 on each side, and the top
      // bar spans x 0.16678–0.83322, 0.33322 either side of 0.5.
      _vert.append(new Vertex(new Point3d(0.83322, 0.989153), new Point3d(0.511186, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.511186, 0.989153), new Point3d(0.511186, 0.0)));
      _vert.append(new Vertex(new Point3d(0.511186, 0.0), new Point3d(0.488814, 0.0)));
      _vert.append(new Vertex(new Point3d(0.488814, 0.0), new Point3d(0.488814, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.488814, 0.989153), new Point3d(0.16678, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.16678, 0.989153), new Point3d(0.16678, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.16678, 1.01085), new Point3d(0.83322, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.83322, 1.01085), new Point3d(0.83322, 0.989153)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 85;
      // U is J extended with a left stem: the outer edge climbs x 0.155932 to y 1.0, and the inner
      // edge comes down x 0.178305, with the same corner bevels as C.
      _vert.append(new Vertex(new Point3d(0.844746, 0.162712), new Point3d(0.671186, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.671186, -0.0101695), new Point3d(0.329492, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.329492, -0.0101695), new Point3d(0.155932, 0.162712)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.162712), new Point3d(0.155932, 1.0)));
      _vert.append(new Vertex(new Point3d(0.155932, 1.0), new Point3d(0.178305, 1.0)));
      _vert.append(new Vertex(new Point3d(0.178305, 1.0), new Point3d(0.178305, 0.170847)));
      _vert.append(new Vertex(new Point3d(0.178305, 0.170847), new Point3d(0.337627, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.337627, 0.0115254), new Point3d(0.662373, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.662373, 0.0115254), new Point3d(0.822373, 0.170847)));
      _vert.append(new Vertex(new Point3d(0.822373, 0.170847), new Point3d(0.822373, 1.0)));
      _vert.append(new Vertex(new Point3d(0.822373, 1.0), new Point3d(0.844746, 1.0)));
      _vert.append(new Vertex(new Point3d(0.844746, 1.0), new Point3d(0.844746, 0.162712)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 86;
      // V reaches x 1.17627, past the right edge near x 0.85 that the other letters keep, so V and
      // W are the wide glyphs here. Its bottom is flat between x 0.654237 and 0.678644, centered
      // on 0.66644, where the inner vertex at (0.666441, 0.0250847) also sits.
      _vert.append(new Vertex(new Point3d(1.17627, 0.994576), new Point3d(0.678644, 0.0)));
      _vert.append(new Vertex(new Point3d(0.678644, 0.0), new Point3d(0.654237, 0.0)));
      _vert.append(new Vertex(new Point3d(0.654237, 0.0), new Point3d(0.157288, 0.994576)));
      _vert.append(new Vertex(new Point3d(0.157288, 0.994576), new Point3d(0.176271, 1.00542)));
      _vert.append(new Vertex(new Point3d(0.176271, 1.00542), new Point3d(0.666441, 0.0250847)));
      _vert.append(new Vertex(new Point3d(0.666441, 0.0250847), new Point3d(1.15661, 1.00542)));
      _vert.append(new Vertex(new Point3d(1.15661, 1.00542), new Point3d(1.17627, 0.994576)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 87;
      // W also spans x 0.155932–1.17763. Its middle peak has its underside at y 0.465085 and its
      // top at 0.534915, both at x 0.666441, and its two flat bottoms lie at x 0.488814–0.511864
      // and 0.821695–0.844746.
      _vert.append(new Vertex(new Point3d(1.17763, 0.995932), new Point3d(0.844746, 0.0)));
      _vert.append(new Vertex(new Point3d(0.844746, 0.0), new Point3d(0.821695, 0.0)));
      _vert.append(new Vertex(new Point3d(0.821695, 0.0), new Point3d(0.666441, 0.465085)));
      _vert.append(new Vertex(new Point3d(0.666441, 0.465085), new Point3d(0.511864, 0.0)));
      _vert.append(new Vertex(new Point3d(0.511864, 0.0), new Point3d(0.488814, 0.0)));
      _vert.append(new Vertex(new Point3d(0.488814, 0.0), new Point3d(0.155932, 0.995932)));
      _vert.append(new Vertex(new Point3d(0.155932, 0.995932), new Point3d(0.178305, 1.00407)));
      _vert.append(new Vertex(new Point3d(0.178305, 1.00407), new Point3d(0.500339, 0.0352542)));
      _vert.append(new Vertex(new Point3d(0.500339, 0.0352542), new Point3d(0.666441, 0.534915)));
      _vert.append(new Vertex(new Point3d(0.666441, 0.534915), new Point3d(0.83322, 0.0352542)));
      _vert.append(new Vertex(new Point3d(0.83322, 0.0352542), new Point3d(1.15525, 1.00407)));
      _vert.append(new Vertex(new Point3d(1.15525, 1.00407), new Point3d(1.17763, 0.995932)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 88;
      // X's four strokes meet around (0.500339, 0.500339). The crotches sit at y 0.480678 and
      // 0.519322, each 0.019322 below or above the center, and at x 0.486102 and 0.513898, each
      // 0.013898 to the left or right.
      _vert.append(new Vertex(new Point3d(0.84339, 0.00610169), new Point3d(0.823729, -0.00474576)));
      _vert.append(new Vertex(new Point3d(0.823729, -0.00474576), new Point3d(0.500339, 0.480678)));
      _vert.append(new Vertex(new Point3d(0.500339, 0.480678), new Point3d(0.176271, -0.00474576)));
      _vert.append(new Vertex(new Point3d(0.176271, -0.00474576), new Point3d(0.157288, 0.00610169)));
      _vert.append(new Vertex(new Point3d(0.157288, 0.00610169), new Point3d(0.486102, 0.500339)));
      _vert.append(new Vertex(new Point3d(0.486102, 0.500339), new Point3d(0.157288, 0.994576)));
      _vert.append(new Vertex(new Point3d(0.157288, 0.994576), new Point3d(0.176271, 1.00542)));
      _vert.append(new Vertex(new Point3d(0.176271, 1.00542), new Point3d(0.500339, 0.519322)));
      _vert.append(new Vertex(new Point3d(0.500339, 0.519322), new Point3d(0.823729, 1.00542)));
      _vert.append(new Vertex(new Point3d(0.823729, 1.00542), new Point3d(0.84339, 0.994576)));
      _vert.append(new Vertex(new Point3d(0.84339, 0.994576), new Point3d(0.513898, 0.500339)));
      _vert.append(new Vertex(new Point3d(0.513898, 0.500339), new Point3d(0.84339, 0.00610169)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 89;
      // Y reuses X's upper crotch at (0.500339, 0.519322) and its upper tips, and replaces the
      // lower strokes with a stem at x 0.488814–0.511186 that starts at y 0.497627.
      _vert.append(new Vertex(new Point3d(0.84339, 0.994576), new Point3d(0.511186, 0.497627)));
      _vert.append(new Vertex(new Point3d(0.511186, 0.497627), new Point3d(0.511186, 0.0)));
      _vert.append(new Vertex(new Point3d(0.511186, 0.0), new Point3d(0.488814, 0.0)));
      _vert.append(new Vertex(new Point3d(0.488814, 0.0), new Point3d(0.488814, 0.497627)));
      _vert.append(new Vertex(new Point3d(0.488814, 0.497627), new Point3d(0.157288, 0.994576)));
      _vert.append(new Vertex(new Point3d(0.157288, 0.994576), new Point3d(0.176271, 1.00542)));
      _vert.append(new Vertex(new Point3d(0.176271, 1.00542), new Point3d(0.500339, 0.519322)));
      _vert.append(new Vertex(new Point3d(0.500339, 0.519322), new Point3d(0.823729, 1.00542)));
      _vert.append(new Vertex(new Point3d(0.823729, 1.00542), new Point3d(0.84339, 0.994576)));
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
      _vert.setLogicalLength(0);
      _i = 90;
      // Z's loop runs down one diagonal edge from (0.854237, 1.01085) to (0.187797, 0.0115254),
      // along the bottom bar and back, up the other diagonal edge from (0.145763, −0.0101695) to
      // (0.812203, 0.989153), and along the top bar to the start.
      _vert.append(new Vertex(new Point3d(0.854237, 1.01085), new Point3d(0.187797, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.187797, 0.0115254), new Point3d(0.83322, 0.0115254)));
      _vert.append(new Vertex(new Point3d(0.83322, 0.0115254), new Point3d(0.83322, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.83322, -0.0101695), new Point3d(0.145763, -0.0101695)));
      _vert.append(new Vertex(new Point3d(0.145763, -0.0101695), new Point3d(0.812203, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.812203, 0.989153), new Point3d(0.16678, 0.989153)));
      _vert.append(new Vertex(new Point3d(0.16678, 0.989153), new Point3d(0.16678, 1.01085)));
      _vert.append(new Vertex(new Point3d(0.16678, 1.01085), new Point3d(0.854237, 1.01085)));
      // Z is the last key, and no reset follows this Add, so _vert is left holding Z's segments
      // when the method returns.
      asciiMap.Add(_i, new Vertex3Array(new Vertex2Array(_vert)));
   }
}
}
