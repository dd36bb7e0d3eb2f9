/*
 * Fills the shared asciiMap with outline geometry for '/' and the digits '0' to '9', keyed by
 * character codes 47 to 57 in ascending order. Each glyph is one or more closed contours of
 * straight segments in a box of roughly 0.14 to 0.85 wide and -0.01 to 1.03 high, with strokes
 * about 0.0217 thick. A single-contour glyph is wrapped straight from one buffer. A glyph with
 * holes ('0', '4', '6', '8', '9') gathers its contours in a second-level array before wrapping.
 * The same local buffers serve every glyph, so each one is reset after its Add and before the next
 * glyph is filled.
 */
using System.Text;

namespace SolriNia
{
    public partial class Ascii
    {
        /// <summary>
        /// Adds one entry to asciiMap per character, 11 entries in all (codes 47 through 57), each
        /// built as a Vertex3Array around a Vertex2Array of contours. No input is taken and nothing
        /// is returned. Each Add gets a distinct code within one call, but the method does not
        /// check for keys already in the map, so what a second call does depends on asciiMap's Add.
        /// </summary>
        public static void gdx_init_ascii_list1()
        {
            DalreLor.Vertex3Array vertices3 = new DalreLor.Vertex3Array();
            // Collects the contours of a glyph that has holes. The outer contour is appended
            // first, then each hole, and the whole set is wrapped in one Vertex3Array.
            DalreLor.Vertex2Array vertices2 = new DalreLor.Vertex2Array();
            // Receives the outer contour of each glyph, or the only contour of a single-contour
            // glyph; it is refilled for every character.
            DalreLor.VertexArray vertices = new DalreLor.VertexArray();
            // Receives the first hole of a glyph: the counter of '0', the triangle of '4', the
            // lower bowl of '6' and '8', and the upper bowl of '9'.
            DalreLor.VertexArray vertices1 = new DalreLor.VertexArray();
            // Only '8' fills this third buffer, with the counter of its upper bowl.
            DalreLor.VertexArray vertices2z = new DalreLor.VertexArray();
            // Codes are the char values cast to int, so '/' is 47 and '0' through '9' are 48
            // through 57, a run with no gaps.
            int code = (int)'/';
            // The slash is a thin parallelogram of four segments: down the long diagonal from
            // upper right to lower left, a short step of about 0.022 across the foot, back up the
            // other diagonal, and a short step across the top to the starting point.
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.84339d, 0.994576d), new DalreLor.Point3d(0.176271d, -0.00474576d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.176271d, -0.00474576d), new DalreLor.Point3d(0.157288d, 0.00610169d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.157288d, 0.00610169d), new DalreLor.Point3d(0.823729d, 1.00542d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.823729d, 1.00542d), new DalreLor.Point3d(0.84339d, 0.994576d)));
            // A single-contour glyph is wrapped directly from the one buffer, which skips
            // vertices2 entirely.
            asciiMap.Add(code, new DalreLor.Vertex3Array(new DalreLor.Vertex2Array(vertices)));
            // Setting the logical length to zero empties the buffer for the next glyph; without it
            // the next character's segments would be appended after the slash's.
            vertices.setLogicalLength(0);
            // '0' is an octagon with a bevelled corner at each side. Its outer contour starts at
            // the lower right and runs left along the bottom, up the left side, right along the
            // top and down the right side, which is clockwise with y pointing up.
            code = (int)'0';
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.677966d, 0.162712d), new DalreLor.Point3d(0.504407d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.504407d, -0.0101695d), new DalreLor.Point3d(0.329492d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492d, -0.0101695d), new DalreLor.Point3d(0.155932d, 0.162712d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, 0.162712d), new DalreLor.Point3d(0.155932d, 0.837288d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, 0.837288d), new DalreLor.Point3d(0.329492d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492d, 1.01085d), new DalreLor.Point3d(0.504407d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.504407d, 1.01085d), new DalreLor.Point3d(0.677966d, 0.837288d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.677966d, 0.837288d), new DalreLor.Point3d(0.677966d, 0.162712d)));
            // The inner counter is inset by about 0.022 on every side and runs the other way,
            // counterclockwise, starting up the right side. Every hole in this method runs
            // opposite to its outer contour, so a new hole should keep that direction.
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.655593d, 0.170847d), new DalreLor.Point3d(0.655593d, 0.829153d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.655593d, 0.829153d), new DalreLor.Point3d(0.496271d, 0.989153d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.496271d, 0.989153d), new DalreLor.Point3d(0.337627d, 0.989153d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.989153d), new DalreLor.Point3d(0.178305d, 0.829153d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.829153d), new DalreLor.Point3d(0.178305d, 0.170847d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.170847d), new DalreLor.Point3d(0.337627d, 0.0115254d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.0115254d), new DalreLor.Point3d(0.496271d, 0.0115254d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.496271d, 0.0115254d), new DalreLor.Point3d(0.655593d, 0.170847d)));
            // Outer contour first, then the hole; the contours of every multi-contour glyph here
            // are appended in this outer-then-holes order.
            vertices2.append(vertices);
            vertices2.append(vertices1);
            asciiMap.Add(code, new DalreLor.Vertex3Array(vertices2));
            // Clears all three buffers that '0' used, so '1' starts from empty buffers; vertices2
            // must be cleared too or the next multi-contour glyph would carry the '0' contours.
            vertices.setLogicalLength(0);
            vertices1.setLogicalLength(0);
            vertices2.setLogicalLength(0);
            // '1' is a single closed outline. It runs along the foot serif from x 0.1668 to
            // 0.5003, up the stem at x 0.3227 to 0.3444, and round the slanted flag at the top
            // left.
            code = (int)'1';
            // The trace starts at the right end of the base, goes left along its underside, and
            // climbs the left side of the stem to the flag. It then comes back down the stem's
            // right side and closes along the base's top edge at y 0.0115.
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.500339d, -0.0101695d), new DalreLor.Point3d(0.16678d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.16678d, -0.0101695d), new DalreLor.Point3d(0.16678d, 0.0115254d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.16678d, 0.0115254d), new DalreLor.Point3d(0.322712d, 0.0115254d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.322712d, 0.0115254d), new DalreLor.Point3d(0.322712d, 0.973559d)));
            // The flag runs down-left at 45 degrees from the stem top: from (0.3227, 0.9736) to
            // (0.1749, 0.8251), a change of 0.1478 in each of x and y.
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.322712d, 0.973559d), new DalreLor.Point3d(0.174915d, 0.825085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.174915d, 0.825085d), new DalreLor.Point3d(0.158644d, 0.841356d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.158644d, 0.841356d), new DalreLor.Point3d(0.328814d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.328814d, 1.01085d), new DalreLor.Point3d(0.344407d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.344407d, 1.01085d), new DalreLor.Point3d(0.344407d, 0.0115254d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.344407d, 0.0115254d), new DalreLor.Point3d(0.500339d, 0.0115254d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.500339d, 0.0115254d), new DalreLor.Point3d(0.500339d, -0.0101695d)));
            // The buffer holds the full closed outline of '1', which ends at (0.500339,
            // -0.0101695), the point where its first segment began.
            asciiMap.Add(code, new DalreLor.Vertex3Array(new DalreLor.Vertex2Array(vertices)));
            vertices.setLogicalLength(0);
            // '2' is one closed outline: a top arc, a diagonal into a middle bar at y about 0.5, a
            // left stroke down to the base, and a full-width base.
            code = (int)'2';
            // The trace starts on the right side at y 0.662, goes inward along the lower edge of
            // the stroke to the base, and returns along the outer edge. The closing segment runs
            // from (0.844746, 0.837288) back down to the start.
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.662373d), new DalreLor.Point3d(0.671186d, 0.488814d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.671186d, 0.488814d), new DalreLor.Point3d(0.337627d, 0.488814d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.488814d), new DalreLor.Point3d(0.178305d, 0.329492d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.329492d), new DalreLor.Point3d(0.178305d, 0.0115254d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.0115254d), new DalreLor.Point3d(0.83322d, 0.0115254d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.83322d, 0.0115254d), new DalreLor.Point3d(0.83322d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.83322d, -0.0101695d), new DalreLor.Point3d(0.155932d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, -0.0101695d), new DalreLor.Point3d(0.155932d, 0.337627d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, 0.337627d), new DalreLor.Point3d(0.329492d, 0.511186d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492d, 0.511186d), new DalreLor.Point3d(0.662373d, 0.511186d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.511186d), new DalreLor.Point3d(0.822373d, 0.671186d)));
            // These segments form the top arc, with its short 0.0163 diagonal notch at the upper
            // left. The same coordinates appear in '3', so a change to the top of one digit
            // probably belongs in the other.
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.671186d), new DalreLor.Point3d(0.822373d, 0.829153d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.829153d), new DalreLor.Point3d(0.662373d, 0.989153d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.989153d), new DalreLor.Point3d(0.337627d, 0.989153d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.989153d), new DalreLor.Point3d(0.174915d, 0.825085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.174915d, 0.825085d), new DalreLor.Point3d(0.158644d, 0.841356d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.158644d, 0.841356d), new DalreLor.Point3d(0.329492d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492d, 1.01085d), new DalreLor.Point3d(0.671186d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.671186d, 1.01085d), new DalreLor.Point3d(0.844746d, 0.837288d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.837288d), new DalreLor.Point3d(0.844746d, 0.662373d)));
            asciiMap.Add(code, new DalreLor.Vertex3Array(new DalreLor.Vertex2Array(vertices)));
            vertices.setLogicalLength(0);
            // '3' is one closed outline built from a bottom arc, a top arc copied from '2', and a
            // middle cusp where the two bowls meet.
            code = (int)'3';
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.162712d), new DalreLor.Point3d(0.671186d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.671186d, -0.0101695d), new DalreLor.Point3d(0.329492d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492d, -0.0101695d), new DalreLor.Point3d(0.158644d, 0.158644d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.158644d, 0.158644d), new DalreLor.Point3d(0.174915d, 0.174915d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.174915d, 0.174915d), new DalreLor.Point3d(0.337627d, 0.0115254d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.0115254d), new DalreLor.Point3d(0.662373d, 0.0115254d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.0115254d), new DalreLor.Point3d(0.822373d, 0.170847d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.170847d), new DalreLor.Point3d(0.822373d, 0.329492d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.329492d), new DalreLor.Point3d(0.662373d, 0.488814d)));
            // At the middle the stroke turns inward to x 0.500339 and steps up by 0.0224, from y
            // 0.488814 to 0.511186, which makes the short bar joining the two bowls.
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.488814d), new DalreLor.Point3d(0.500339d, 0.488814d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.500339d, 0.488814d), new DalreLor.Point3d(0.500339d, 0.511186d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.500339d, 0.511186d), new DalreLor.Point3d(0.662373d, 0.511186d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.511186d), new DalreLor.Point3d(0.822373d, 0.671186d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.671186d), new DalreLor.Point3d(0.822373d, 0.829153d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.829153d), new DalreLor.Point3d(0.662373d, 0.989153d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.989153d), new DalreLor.Point3d(0.337627d, 0.989153d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.989153d), new DalreLor.Point3d(0.174915d, 0.825085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.174915d, 0.825085d), new DalreLor.Point3d(0.158644d, 0.841356d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.158644d, 0.841356d), new DalreLor.Point3d(0.329492d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492d, 1.01085d), new DalreLor.Point3d(0.671186d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.671186d, 1.01085d), new DalreLor.Point3d(0.844746d, 0.837288d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.837288d), new DalreLor.Point3d(0.844746d, 0.662373d)));
            // The cusp on the right side: from the top bowl at (0.8447, 0.6624) in to (0.682,
            // 0.5003), then back out to (0.8447, 0.3376). Each leg moves 0.1627 in both x and y.
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.662373d), new DalreLor.Point3d(0.682034d, 0.500339d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.682034d, 0.500339d), new DalreLor.Point3d(0.844746d, 0.337627d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.337627d), new DalreLor.Point3d(0.844746d, 0.162712d)));
            asciiMap.Add(code, new DalreLor.Vertex3Array(new DalreLor.Vertex2Array(vertices)));
            vertices.setLogicalLength(0);
            // The outer contour of '4' reaches from y 0.0 to 1.03322, a little below and above the
            // -0.0102 to 1.0109 range of the other digits. It also holds the leftmost point in the
            // method, x 0.144407.
            code = (int)'4';
            // The trace starts at the right end of the crossbar and goes down the stem, whose x
            // runs from 0.6556 to 0.678. It then returns along the crossbar to the left tip and
            // climbs the long diagonal to the apex at (0.677966, 1.03322).
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.83322d, 0.322712d), new DalreLor.Point3d(0.677966d, 0.322712d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.677966d, 0.322712d), new DalreLor.Point3d(0.677966d, 0.0d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.677966d, 0.0d), new DalreLor.Point3d(0.655593d, 0.0d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.655593d, 0.0d), new DalreLor.Point3d(0.655593d, 0.322712d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.655593d, 0.322712d), new DalreLor.Point3d(0.144407d, 0.322712d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.144407d, 0.322712d), new DalreLor.Point3d(0.677966d, 1.03322d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.677966d, 1.03322d), new DalreLor.Point3d(0.677966d, 0.344407d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.677966d, 0.344407d), new DalreLor.Point3d(0.83322d, 0.344407d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.83322d, 0.344407d), new DalreLor.Point3d(0.83322d, 0.322712d)));
            // The triangular hole between the diagonal, the stem and the crossbar; it starts at
            // the top of the crossbar, 0.344407, and runs counterclockwise.
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.655593d, 0.344407d), new DalreLor.Point3d(0.655593d, 0.96678d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.655593d, 0.96678d), new DalreLor.Point3d(0.189153d, 0.344407d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.189153d, 0.344407d), new DalreLor.Point3d(0.655593d, 0.344407d)));
            vertices2.append(vertices);
            vertices2.append(vertices1);
            asciiMap.Add(code, new DalreLor.Vertex3Array(vertices2));
            // All three buffers are cleared again, as after '0', before the single-contour '5'
            // reuses vertices.
            vertices.setLogicalLength(0);
            vertices1.setLogicalLength(0);
            vertices2.setLogicalLength(0);
            // '5' is one closed outline. It opens with the same seven bottom-arc segments as '3',
            // then runs up the right side only to y 0.496 before turning into the bowl top.
            code = (int)'5';
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.162712d), new DalreLor.Point3d(0.671186d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.671186d, -0.0101695d), new DalreLor.Point3d(0.329492d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492d, -0.0101695d), new DalreLor.Point3d(0.158644d, 0.158644d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.158644d, 0.158644d), new DalreLor.Point3d(0.174915d, 0.174915d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.174915d, 0.174915d), new DalreLor.Point3d(0.337627d, 0.0115254d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.0115254d), new DalreLor.Point3d(0.662373d, 0.0115254d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.0115254d), new DalreLor.Point3d(0.822373d, 0.170847d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.170847d), new DalreLor.Point3d(0.822373d, 0.496271d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.496271d), new DalreLor.Point3d(0.662373d, 0.655593d)));
            // The bowl top runs left to the vertical at x 0.155932, which rises to the top bar at
            // y 1.01085. That bar is 0.0217 thick and stretches right to x 0.83322.
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.655593d), new DalreLor.Point3d(0.155932d, 0.655593d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, 0.655593d), new DalreLor.Point3d(0.155932d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, 1.01085d), new DalreLor.Point3d(0.83322d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.83322d, 1.01085d), new DalreLor.Point3d(0.83322d, 0.989153d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.83322d, 0.989153d), new DalreLor.Point3d(0.178305d, 0.989153d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.989153d), new DalreLor.Point3d(0.178305d, 0.677966d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.677966d), new DalreLor.Point3d(0.671186d, 0.677966d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.671186d, 0.677966d), new DalreLor.Point3d(0.844746d, 0.504407d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.504407d), new DalreLor.Point3d(0.844746d, 0.162712d)));
            asciiMap.Add(code, new DalreLor.Vertex3Array(new DalreLor.Vertex2Array(vertices)));
            vertices.setLogicalLength(0);
            // '6' has an outer contour and a lower-bowl hole. The outer contour shares its first
            // three segments with '3', '5' and '8', then rises up the left and curls right at the
            // top into a short tail.
            code = (int)'6';
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.162712d), new DalreLor.Point3d(0.671186d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.671186d, -0.0101695d), new DalreLor.Point3d(0.329492d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492d, -0.0101695d), new DalreLor.Point3d(0.155932d, 0.162712d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, 0.162712d), new DalreLor.Point3d(0.155932d, 0.671186d)));
            // The curl runs up-right from (0.1559, 0.6712) to (0.4963, 1.0109), a change of 0.3401
            // in each of x and y. The tail ends at x 0.666441 with a 0.0217 vertical step.
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, 0.671186d), new DalreLor.Point3d(0.496271d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.496271d, 1.01085d), new DalreLor.Point3d(0.666441d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.666441d, 1.01085d), new DalreLor.Point3d(0.666441d, 0.989153d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.666441d, 0.989153d), new DalreLor.Point3d(0.504407d, 0.989153d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.504407d, 0.989153d), new DalreLor.Point3d(0.178305d, 0.662373d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.662373d), new DalreLor.Point3d(0.178305d, 0.511186d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.511186d), new DalreLor.Point3d(0.671186d, 0.511186d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.671186d, 0.511186d), new DalreLor.Point3d(0.844746d, 0.337627d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.337627d), new DalreLor.Point3d(0.844746d, 0.162712d)));
            // The bowl counter of '6' starts on its right side at y 0.170847; the same seven
            // segments, with its flat top at y 0.488814 moved to begin at x 0.337627 and an extra
            // corner, form the lower hole of '8'.
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.170847d), new DalreLor.Point3d(0.822373d, 0.329492d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.329492d), new DalreLor.Point3d(0.662373d, 0.488814d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.488814d), new DalreLor.Point3d(0.178305d, 0.488814d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.488814d), new DalreLor.Point3d(0.178305d, 0.170847d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.170847d), new DalreLor.Point3d(0.337627d, 0.0115254d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.0115254d), new DalreLor.Point3d(0.662373d, 0.0115254d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.0115254d), new DalreLor.Point3d(0.822373d, 0.170847d)));
            vertices2.append(vertices);
            vertices2.append(vertices1);
            asciiMap.Add(code, new DalreLor.Vertex3Array(vertices2));
            vertices.setLogicalLength(0);
            vertices1.setLogicalLength(0);
            vertices2.setLogicalLength(0);
            // '7' is a single contour: a top bar from x 0.16678 to 0.851525 and a diagonal stroke
            // down to the baseline. It contains the rightmost point in the method, x 0.851525.
            code = (int)'7';
            // The trace runs down the diagonal from the top right corner, steps 0.019 across its
            // foot, climbs back to (0.815593, 0.989153), and then runs left along the bar's
            // underside. It comes up the bar's left end and returns right along the top.
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.851525d, 1.01085d), new DalreLor.Point3d(0.343051d, -0.00474576d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.343051d, -0.00474576d), new DalreLor.Point3d(0.324068d, 0.00610169d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.324068d, 0.00610169d), new DalreLor.Point3d(0.815593d, 0.989153d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.815593d, 0.989153d), new DalreLor.Point3d(0.16678d, 0.989153d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.16678d, 0.989153d), new DalreLor.Point3d(0.16678d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.16678d, 1.01085d), new DalreLor.Point3d(0.851525d, 1.01085d)));
            asciiMap.Add(code, new DalreLor.Vertex3Array(new DalreLor.Vertex2Array(vertices)));
            vertices.setLogicalLength(0);
            // '8' is the only glyph with three contours: one outer outline pinched at y 0.500339
            // on both sides, a lower-bowl hole and an upper-bowl hole.
            code = (int)'8';
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.162712d), new DalreLor.Point3d(0.671186d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.671186d, -0.0101695d), new DalreLor.Point3d(0.329492d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492d, -0.0101695d), new DalreLor.Point3d(0.155932d, 0.162712d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, 0.162712d), new DalreLor.Point3d(0.155932d, 0.337627d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, 0.337627d), new DalreLor.Point3d(0.317966d, 0.500339d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.317966d, 0.500339d), new DalreLor.Point3d(0.155932d, 0.662373d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, 0.662373d), new DalreLor.Point3d(0.155932d, 0.837288d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, 0.837288d), new DalreLor.Point3d(0.329492d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492d, 1.01085d), new DalreLor.Point3d(0.671186d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.671186d, 1.01085d), new DalreLor.Point3d(0.844746d, 0.837288d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.837288d), new DalreLor.Point3d(0.844746d, 0.662373d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.662373d), new DalreLor.Point3d(0.682034d, 0.500339d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.682034d, 0.500339d), new DalreLor.Point3d(0.844746d, 0.337627d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.337627d), new DalreLor.Point3d(0.844746d, 0.162712d)));
            // The lower counter runs from y 0.0115254 up to its flat top at y 0.488814, just below
            // the pinch.
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.170847d), new DalreLor.Point3d(0.822373d, 0.329492d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.329492d), new DalreLor.Point3d(0.662373d, 0.488814d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.488814d), new DalreLor.Point3d(0.337627d, 0.488814d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.488814d), new DalreLor.Point3d(0.178305d, 0.329492d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.329492d), new DalreLor.Point3d(0.178305d, 0.170847d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.170847d), new DalreLor.Point3d(0.337627d, 0.0115254d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.0115254d), new DalreLor.Point3d(0.662373d, 0.0115254d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.0115254d), new DalreLor.Point3d(0.822373d, 0.170847d)));
            // The upper counter runs from its flat bottom at y 0.511186 to y 0.989153. Together
            // with the lower counter this leaves a 0.0224 band at the waist.
            vertices2z.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.671186d), new DalreLor.Point3d(0.822373d, 0.829153d)));
            vertices2z.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.829153d), new DalreLor.Point3d(0.662373d, 0.989153d)));
            vertices2z.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.989153d), new DalreLor.Point3d(0.337627d, 0.989153d)));
            vertices2z.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.989153d), new DalreLor.Point3d(0.178305d, 0.829153d)));
            vertices2z.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.829153d), new DalreLor.Point3d(0.178305d, 0.671186d)));
            vertices2z.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.671186d), new DalreLor.Point3d(0.337627d, 0.511186d)));
            vertices2z.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.511186d), new DalreLor.Point3d(0.662373d, 0.511186d)));
            vertices2z.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.511186d), new DalreLor.Point3d(0.822373d, 0.671186d)));
            vertices2.append(vertices);
            vertices2.append(vertices1);
            // Outer contour first, then the lower hole, then the upper hole, so vertices2 holds
            // three entries for '8'.
            vertices2.append(vertices2z);
            asciiMap.Add(code, new DalreLor.Vertex3Array(vertices2));
            vertices.setLogicalLength(0);
            vertices1.setLogicalLength(0);
            // vertices2z is cleared here only, because '8' is the only glyph that fills it.
            vertices2z.setLogicalLength(0);
            vertices2.setLogicalLength(0);
            // '9' roughly turns '6' upside down: the outer contour goes round a closed upper bowl
            // and comes down the right side into a tail that curls left at the bottom.
            code = (int)'9';
            // The trace starts on the right side at y 0.329492 and runs down-left to the tail end
            // at x 0.333559. The curl's outer edge moves 0.3406 in each of x and y, from (0.8447,
            // 0.3295) to (0.5044, -0.0102).
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.329492d), new DalreLor.Point3d(0.504407d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.504407d, -0.0101695d), new DalreLor.Point3d(0.333559d, -0.0101695d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.333559d, -0.0101695d), new DalreLor.Point3d(0.333559d, 0.0115254d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.333559d, 0.0115254d), new DalreLor.Point3d(0.496271d, 0.0115254d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.496271d, 0.0115254d), new DalreLor.Point3d(0.822373d, 0.337627d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.337627d), new DalreLor.Point3d(0.822373d, 0.488814d)));
            // The underside of the upper bowl runs left at y 0.488814 to a 0.1735 bevel at the
            // lower left, then up the left side.
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.488814d), new DalreLor.Point3d(0.329492d, 0.488814d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492d, 0.488814d), new DalreLor.Point3d(0.155932d, 0.662373d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, 0.662373d), new DalreLor.Point3d(0.155932d, 0.837288d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932d, 0.837288d), new DalreLor.Point3d(0.329492d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492d, 1.01085d), new DalreLor.Point3d(0.671186d, 1.01085d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.671186d, 1.01085d), new DalreLor.Point3d(0.844746d, 0.837288d)));
            vertices.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746d, 0.837288d), new DalreLor.Point3d(0.844746d, 0.329492d)));
            // The upper-bowl counter starts at the lower right corner (0.822373, 0.511186) and
            // runs counterclockwise back to it, with a flat bottom and bevels only on the left and
            // top.
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.511186d), new DalreLor.Point3d(0.822373d, 0.829153d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373d, 0.829153d), new DalreLor.Point3d(0.662373d, 0.989153d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373d, 0.989153d), new DalreLor.Point3d(0.337627d, 0.989153d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.989153d), new DalreLor.Point3d(0.178305d, 0.829153d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.829153d), new DalreLor.Point3d(0.178305d, 0.671186d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305d, 0.671186d), new DalreLor.Point3d(0.337627d, 0.511186d)));
            vertices1.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627d, 0.511186d), new DalreLor.Point3d(0.822373d, 0.511186d)));
            vertices2.append(vertices);
            vertices2.append(vertices1);
            // This is the last Add, and the buffers are not cleared afterwards. The buffers are
            // locals of this method, so nothing later in the method or in another call reuses
            // them.
            asciiMap.Add(code, new DalreLor.Vertex3Array(vertices2));
        }
    }
}
