/*
 * Builds closed line-segment outlines for the keys 58 to 64 and adds them to the static
 * Ascii.asciiMap. Each Vertex is one segment from its first point to its second. The segments are
 * chained head to tail, so every outline ends where it began. Coordinates mostly lie in a unit
 * box, and a few dip below 0 or rise just above 1. Two scratch VertexArrays collect the segments,
 * which are then nested into Vertex2Array and Vertex3Array containers before each Add.
 */
namespace SolriNia
{
	public partial class Ascii
	{
		/// <summary>
		/// Fills asciiMap in ascending key order using three nesting layouts. Keys 58, 59, 61 and
		/// 63 store two separate one-outline Vertex2Arrays. Keys 60 and 62 store a single one. Key
		/// 64 stores one Vertex2Array holding both of its outlines. Each key is added once per
		/// call.
		/// </summary>
		public static void gdx_init_ascii_list2()
		{
			// vertexArray2 and vertexArray3 are reused for every character; each block fills
			// them, stores the result and truncates them with setLogicalLength(0) before the
			// next block starts, while vertexArray is replaced by a new array after each store.
			DalreLor.Vertex3Array vertexArray = new DalreLor.Vertex3Array();
			// Only the final block, key 64, uses this array, to group two outlines inside one
			// Vertex2Array.
			DalreLor.Vertex2Array vertex2Array = new DalreLor.Vertex2Array();
			DalreLor.VertexArray vertexArray2 = new DalreLor.VertexArray();
			DalreLor.VertexArray vertexArray3 = new DalreLor.VertexArray();
			// Holds the key for the block being built; it is reassigned before each block and read
			// only by the Add call.
			int num = 58;
			// Traced through: (0.178305,0.16678) to (0.155932,0.16678), up to y 0.333559, right to
			// x 0.178305, then down to the start. This gives a closed rectangle 0.022373 wide and
			// 0.166779 tall. Point3d gets only two coordinates here.
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305,0.16678),new DalreLor.Point3d(0.155932,0.16678)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932,0.16678),new DalreLor.Point3d(0.155932,0.333559)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932,0.333559),new DalreLor.Point3d(0.178305,0.333559)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305,0.333559),new DalreLor.Point3d(0.178305,0.16678)));
			// Same x span as the first rectangle, at y 0.500339 to 0.666441, leaving a 0.16678 gap
			// above it.
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305,0.500339),new DalreLor.Point3d(0.155932,0.500339)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932,0.500339),new DalreLor.Point3d(0.155932,0.666441)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932,0.666441),new DalreLor.Point3d(0.178305,0.666441)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305,0.666441),new DalreLor.Point3d(0.178305,0.500339)));
			// The outlines are wrapped in a new Vertex2Array before being stored, and vertexArray
			// itself is stored and then replaced by a new array, so the stored entry keeps its
			// contents.
			vertexArray.append(new DalreLor.Vertex2Array(vertexArray2));
			vertexArray.append(new DalreLor.Vertex2Array(vertexArray3));
			// Codes 58, 59, 61 and 63 each get their own vertexArray object, replaced after
			// each Add.
			Ascii.asciiMap.Add(num, vertexArray);
			// The two work arrays are emptied and vertexArray replaced here, so the next character
			// starts with no leftover segments.
			vertexArray2.setLogicalLength(0);
			vertexArray3.setLogicalLength(0);
			vertexArray = new DalreLor.Vertex3Array();
			num = 59;
			// The lower outline has six segments and drops from (0.344407,0.00745763) to
			// (0.174915,-0.172881), the lowest y in this method. It then climbs back along x
			// 0.322712 to y 0.333559. The upper rectangle is the key 58 one moved to x
			// 0.322712..0.344407.
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.344407,0.00745763),new DalreLor.Point3d(0.174915,- 0.172881)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.174915,- 0.172881),new DalreLor.Point3d(0.158644,- 0.158644)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.158644,- 0.158644),new DalreLor.Point3d(0.322712,0.0155932)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.322712,0.0155932),new DalreLor.Point3d(0.322712,0.333559)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.322712,0.333559),new DalreLor.Point3d(0.344407,0.333559)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.344407,0.333559),new DalreLor.Point3d(0.344407,0.00745763)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.344407,0.500339),new DalreLor.Point3d(0.322712,0.500339)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.322712,0.500339),new DalreLor.Point3d(0.322712,0.666441)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.322712,0.666441),new DalreLor.Point3d(0.344407,0.666441)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.344407,0.666441),new DalreLor.Point3d(0.344407,0.500339)));
			vertexArray.append(new DalreLor.Vertex2Array(vertexArray2));
			vertexArray.append(new DalreLor.Vertex2Array(vertexArray3));
			Ascii.asciiMap.Add(num, vertexArray);
			vertexArray2.setLogicalLength(0);
			vertexArray3.setLogicalLength(0);
			vertexArray = new DalreLor.Vertex3Array();
			num = 60;
			// One closed outline of six segments. The outer edge runs from (0.658305,-0.00745763)
			// to the point (0.151864,0.500339) and on to (0.658305,1.00814). The inner edge
			// returns through (0.182373,0.500339), so the stroke is about 0.0305 thick at the
			// point.
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.675254,0.00881356),new DalreLor.Point3d(0.658305,- 0.00745763)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.658305,- 0.00745763),new DalreLor.Point3d(0.151864,0.500339)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.151864,0.500339),new DalreLor.Point3d(0.658305,1.00814)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.658305,1.00814),new DalreLor.Point3d(0.675254,0.991864)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.675254,0.991864),new DalreLor.Point3d(0.182373,0.500339)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.182373,0.500339),new DalreLor.Point3d(0.675254,0.00881356)));
			// A single outline is wrapped inline instead of going through vertexArray. vertexArray
			// therefore stays the empty array made after key 59 and is filled next by key 61.
			// vertexArray3 is still empty from its last truncation, so only vertexArray2 is
			// truncated.
			Ascii.asciiMap.Add(num, new DalreLor.Vertex3Array(new DalreLor.Vertex2Array(vertexArray2)));
			vertexArray2.setLogicalLength(0);
			num = 61;
			// Two horizontal bars over x 0.16678..0.83322, a width of 0.66644. The lower bar spans
			// y 0.322712..0.344407 (0.021695 thick) and the upper spans 0.655593..0.677966
			// (0.022373 thick).
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.83322,0.322712),new DalreLor.Point3d(0.16678,0.322712)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.16678,0.322712),new DalreLor.Point3d(0.16678,0.344407)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.16678,0.344407),new DalreLor.Point3d(0.83322,0.344407)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.83322,0.344407),new DalreLor.Point3d(0.83322,0.322712)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.83322,0.655593),new DalreLor.Point3d(0.16678,0.655593)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.16678,0.655593),new DalreLor.Point3d(0.16678,0.677966)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.16678,0.677966),new DalreLor.Point3d(0.83322,0.677966)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.83322,0.677966),new DalreLor.Point3d(0.83322,0.655593)));
			vertexArray.append(new DalreLor.Vertex2Array(vertexArray2));
			vertexArray.append(new DalreLor.Vertex2Array(vertexArray3));
			Ascii.asciiMap.Add(num, vertexArray);
			vertexArray2.setLogicalLength(0);
			vertexArray3.setLogicalLength(0);
			vertexArray = new DalreLor.Vertex3Array();
			num = 62;
			// The same six-segment shape as key 60 but pointing the other way. The point is at x
			// 0.682034 on the outer edge and 0.651525 on the inner, and the arm ends sit near x
			// 0.16 at y -0.00745763 and 1.00814.
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.682034,0.500339),new DalreLor.Point3d(0.174915,- 0.00745763)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.174915,- 0.00745763),new DalreLor.Point3d(0.158644,0.00881356)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.158644,0.00881356),new DalreLor.Point3d(0.651525,0.500339)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.651525,0.500339),new DalreLor.Point3d(0.158644,0.991864)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.158644,0.991864),new DalreLor.Point3d(0.174915,1.00814)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.174915,1.00814),new DalreLor.Point3d(0.682034,0.500339)));
			// Stored inline like key 60, so vertexArray is still the empty array made after key 61
			// and is filled next by key 63.
			Ascii.asciiMap.Add(num, new DalreLor.Vertex3Array(new DalreLor.Vertex2Array(vertexArray2)));
			vertexArray2.setLogicalLength(0);
			num = 63;
			// A small closed square at x 0.488814..0.511186, y 0..0.16678. Its top lies 0.166779
			// below the bottom of the second outline, at y 0.333559.
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.511186,0.0),new DalreLor.Point3d(0.488814,0.0)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.488814,0.0),new DalreLor.Point3d(0.488814,0.16678)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.488814,0.16678),new DalreLor.Point3d(0.511186,0.16678)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.511186,0.16678),new DalreLor.Point3d(0.511186,0.0)));
			// Fourteen segments starting and ending at (0.677966,0.662373). They climb from a stem
			// at y 0.333559 up to y 1.01085 and hook down to (0.158644,0.841356). The double
			// stroke is about 0.022 apart.
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.677966,0.662373),new DalreLor.Point3d(0.511186,0.496271)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.511186,0.496271),new DalreLor.Point3d(0.511186,0.333559)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.511186,0.333559),new DalreLor.Point3d(0.488814,0.333559)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.488814,0.333559),new DalreLor.Point3d(0.488814,0.504407)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.488814,0.504407),new DalreLor.Point3d(0.655593,0.671186)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.655593,0.671186),new DalreLor.Point3d(0.655593,0.829153)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.655593,0.829153),new DalreLor.Point3d(0.496271,0.989153)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.496271,0.989153),new DalreLor.Point3d(0.337627,0.989153)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627,0.989153),new DalreLor.Point3d(0.174915,0.825085)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.174915,0.825085),new DalreLor.Point3d(0.158644,0.841356)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.158644,0.841356),new DalreLor.Point3d(0.329492,1.01085)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492,1.01085),new DalreLor.Point3d(0.504407,1.01085)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.504407,1.01085),new DalreLor.Point3d(0.677966,0.837288)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.677966,0.837288),new DalreLor.Point3d(0.677966,0.662373)));
			vertexArray.append(new DalreLor.Vertex2Array(vertexArray2));
			vertexArray.append(new DalreLor.Vertex2Array(vertexArray3));
			Ascii.asciiMap.Add(num, vertexArray);
			vertexArray2.setLogicalLength(0);
			vertexArray3.setLogicalLength(0);
			vertexArray = new DalreLor.Vertex3Array();
			num = 64;
			// The outer loop of key 64 has 24 segments, spanning x 0.155932..0.844746 and y
			// -0.0101695..1.01085. Its last segment ends at (0.844746,0.496271), where the first
			// begins.
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746,0.496271),new DalreLor.Point3d(0.655593,0.307119)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.655593,0.307119),new DalreLor.Point3d(0.655593,0.473898)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.655593,0.473898),new DalreLor.Point3d(0.504407,0.322712)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.504407,0.322712),new DalreLor.Point3d(0.322712,0.322712)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.322712,0.322712),new DalreLor.Point3d(0.322712,0.504407)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.322712,0.504407),new DalreLor.Point3d(0.496271,0.677966)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.496271,0.677966),new DalreLor.Point3d(0.677966,0.677966)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.677966,0.677966),new DalreLor.Point3d(0.677966,0.36)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.677966,0.36),new DalreLor.Point3d(0.822373,0.504407)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373,0.504407),new DalreLor.Point3d(0.822373,0.829153)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.822373,0.829153),new DalreLor.Point3d(0.662373,0.989153)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.662373,0.989153),new DalreLor.Point3d(0.337627,0.989153)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627,0.989153),new DalreLor.Point3d(0.178305,0.829153)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305,0.829153),new DalreLor.Point3d(0.178305,0.170847)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.178305,0.170847),new DalreLor.Point3d(0.337627,0.0115254)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.337627,0.0115254),new DalreLor.Point3d(0.83322,0.0115254)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.83322,0.0115254),new DalreLor.Point3d(0.83322,- 0.0101695)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.83322,- 0.0101695),new DalreLor.Point3d(0.329492,- 0.0101695)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492,- 0.0101695),new DalreLor.Point3d(0.155932,0.162712)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932,0.162712),new DalreLor.Point3d(0.155932,0.837288)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.155932,0.837288),new DalreLor.Point3d(0.329492,1.01085)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.329492,1.01085),new DalreLor.Point3d(0.671186,1.01085)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.671186,1.01085),new DalreLor.Point3d(0.844746,0.837288)));
			vertexArray2.append(new DalreLor.Vertex(new DalreLor.Point3d(0.844746,0.837288),new DalreLor.Point3d(0.844746,0.496271)));
			// Six segments forming a closed loop within x and y 0.344407..0.655593, inside the
			// extents of the outer loop.
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.655593,0.504407),new DalreLor.Point3d(0.655593,0.655593)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.655593,0.655593),new DalreLor.Point3d(0.504407,0.655593)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.504407,0.655593),new DalreLor.Point3d(0.344407,0.496271)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.344407,0.496271),new DalreLor.Point3d(0.344407,0.344407)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.344407,0.344407),new DalreLor.Point3d(0.496271,0.344407)));
			vertexArray3.append(new DalreLor.Vertex(new DalreLor.Point3d(0.496271,0.344407),new DalreLor.Point3d(0.655593,0.504407)));
			// The two VertexArrays go straight into the one vertex2Array instead of each being
			// wrapped in its own new Vertex2Array. Key 64 therefore gets a Vertex3Array holding
			// one Vertex2Array with two loops, whereas keys such as 58 get two Vertex2Arrays with
			// one loop each.
			vertex2Array.append(vertexArray2);
			vertex2Array.append(vertexArray3);
			// As the last block, no truncation follows, so vertexArray2 and vertexArray3 still
			// hold key 64's segments when the method returns.
			Ascii.asciiMap.Add(num, new DalreLor.Vertex3Array(vertex2Array));
		}
	}
}
