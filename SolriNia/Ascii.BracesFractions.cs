/*
 * Builds outline geometry for eleven characters and registers each one in the shared asciiMap
 * under its character code. The characters are the braces, vertical bar and tilde (123 to 126)
 * and, in Latin-1 numbering, plus-minus, superscript two, superscript three, masculine ordinal,
 * and the fractions one quarter, one half and three quarters (177, 178, 179, 186, 188, 189, 190).
 * Each Vertex is a segment joining two points, consecutive segments chain end to start, and every
 * contour closes on its first point. Contours go into a VertexArray, contours drawn together go
 * into a Vertex2Array, and a glyph's groups go into a Vertex3Array. A few scratch arrays are
 * refilled glyph after glyph, so each is reset before it is reused.
 */
using DalreLor;

namespace SolriNia {
    /// <summary>
    ///     Represents the collection of useful methods required to create ASCII characters.
    /// </summary>
    public partial class Ascii {
        /// <summary>
        /// Fills the map in one pass, with no parameters or return value. Each glyph follows the
        /// same pattern: set the code, append segments to scratch arrays, wrap them into nested
        /// arrays, call asciiMap.Add, then reset the scratch arrays. The glyphs must stay in this
        /// order, because each later one relies on the scratch arrays it uses being empty when it
        /// starts.
        /// </summary>
        public static void gdx_init_ascii_list6() {
            // Outer container for glyphs with more than one group. It is used only for characters
            // 177, 188, 189 and 190, and is replaced by a new one after 177, 188 and 189 are
            // stored.
            var thisGlyph = new Vertex3Array();
            // Middle-level group for contours that belong together: the two rings of 186, and the
            // four with its triangular hole in 188 and 190. It is reset with setLogicalLength(0)
            // rather than recreated.
            var thisVertex2Array = new Vertex2Array();
            // Main scratch contour; every glyph puts its first contour here.
            var tempVertexArray = new VertexArray();
            // Second contour: the cross of 177, the inner ring of 186, and the diagonal slash of
            // each fraction.
            var tempDataA = new VertexArray();
            // Used only by the fractions, holding a numeral outline: the four in 188 and 190, the
            // one in 189.
            var tempDataB = new VertexArray();
            // Used only by 188 and 190, for the triangle left open inside the four.
            var tempDataC = new VertexArray();
            // Key for the glyph being built. It is reassigned before each new glyph, so every Add
            // uses the code set just above it.
            var unpaddedCharacter = 123;
            // Left brace: fourteen segments form a closed band. It starts at the bottom tip
            // (0.508, 0.009), goes out to the point (0.152, 0.500) and up to the top tip (0.492,
            // 1.008), then returns along the inner edge. The shaft is 0.344407 - 0.322712 =
            // 0.021695 thick.
            tempVertexArray.append(new Vertex(new Point3d(0.508475, 0.00881356), new Point3d(0.491525, -0.00745763)));
            tempVertexArray.append(new Vertex(new Point3d(0.491525, -0.00745763), new Point3d(0.322712, 0.162712)));
            tempVertexArray.append(new Vertex(new Point3d(0.322712, 0.162712), new Point3d(0.322712, 0.329492)));
            tempVertexArray.append(new Vertex(new Point3d(0.322712, 0.329492), new Point3d(0.151864, 0.500339)));
            tempVertexArray.append(new Vertex(new Point3d(0.151864, 0.500339), new Point3d(0.322712, 0.671186)));
            tempVertexArray.append(new Vertex(new Point3d(0.322712, 0.671186), new Point3d(0.322712, 0.837288)));
            tempVertexArray.append(new Vertex(new Point3d(0.322712, 0.837288), new Point3d(0.491525, 1.00814)));
            tempVertexArray.append(new Vertex(new Point3d(0.491525, 1.00814), new Point3d(0.508475, 0.991864)));
            tempVertexArray.append(new Vertex(new Point3d(0.508475, 0.991864), new Point3d(0.344407, 0.829153)));
            tempVertexArray.append(new Vertex(new Point3d(0.344407, 0.829153), new Point3d(0.344407, 0.662373)));
            tempVertexArray.append(new Vertex(new Point3d(0.344407, 0.662373), new Point3d(0.182373, 0.500339)));
            tempVertexArray.append(new Vertex(new Point3d(0.182373, 0.500339), new Point3d(0.344407, 0.337627)));
            tempVertexArray.append(new Vertex(new Point3d(0.344407, 0.337627), new Point3d(0.344407, 0.170847)));
            tempVertexArray.append(new Vertex(new Point3d(0.344407, 0.170847), new Point3d(0.508475, 0.00881356)));
            // A single contour is wrapped twice, into a one-entry Vertex2Array and then a
            // one-entry Vertex3Array, so a simple glyph has the same three levels as the
            // multi-part ones.
            asciiMap.Add(unpaddedCharacter, new Vertex3Array(new Vertex2Array(tempVertexArray)));
            // Setting the logical length to zero empties the scratch contour; without it the next
            // glyph's segments would be appended after this glyph's.
            tempVertexArray.setLogicalLength(0);
            unpaddedCharacter = 124;
            // Vertical bar: a four-segment rectangle, 0.178305 - 0.155932 = 0.022373 wide,
            // spanning the full height from y 0 to 1.
            tempVertexArray.append(new Vertex(new Point3d(0.178305, 0.0), new Point3d(0.155932, 0.0)));
            tempVertexArray.append(new Vertex(new Point3d(0.155932, 0.0), new Point3d(0.155932, 1.0)));
            tempVertexArray.append(new Vertex(new Point3d(0.155932, 1.0), new Point3d(0.178305, 1.0)));
            tempVertexArray.append(new Vertex(new Point3d(0.178305, 1.0), new Point3d(0.178305, 0.0)));
            asciiMap.Add(unpaddedCharacter, new Vertex3Array(new Vertex2Array(tempVertexArray)));
            tempVertexArray.setLogicalLength(0);
            unpaddedCharacter = 125;
            // Right brace: the left brace's shape facing the other way. Its point is at x 0.515254
            // at the same height 0.500339, and its tips reach just below 0 and above 1 near x 0.16
            // to 0.17.
            tempVertexArray.append(new Vertex(new Point3d(0.515254, 0.500339), new Point3d(0.344407, 0.329492)));
            tempVertexArray.append(new Vertex(new Point3d(0.344407, 0.329492), new Point3d(0.344407, 0.162712)));
            tempVertexArray.append(new Vertex(new Point3d(0.344407, 0.162712), new Point3d(0.174915, -0.00745763)));
            tempVertexArray.append(new Vertex(new Point3d(0.174915, -0.00745763), new Point3d(0.158644, 0.00881356)));
            tempVertexArray.append(new Vertex(new Point3d(0.158644, 0.00881356), new Point3d(0.322712, 0.170847)));
            tempVertexArray.append(new Vertex(new Point3d(0.322712, 0.170847), new Point3d(0.322712, 0.337627)));
            tempVertexArray.append(new Vertex(new Point3d(0.322712, 0.337627), new Point3d(0.484746, 0.500339)));
            tempVertexArray.append(new Vertex(new Point3d(0.484746, 0.500339), new Point3d(0.322712, 0.662373)));
            tempVertexArray.append(new Vertex(new Point3d(0.322712, 0.662373), new Point3d(0.322712, 0.829153)));
            tempVertexArray.append(new Vertex(new Point3d(0.322712, 0.829153), new Point3d(0.158644, 0.991864)));
            tempVertexArray.append(new Vertex(new Point3d(0.158644, 0.991864), new Point3d(0.174915, 1.00814)));
            tempVertexArray.append(new Vertex(new Point3d(0.174915, 1.00814), new Point3d(0.344407, 0.837288)));
            tempVertexArray.append(new Vertex(new Point3d(0.344407, 0.837288), new Point3d(0.344407, 0.671186)));
            tempVertexArray.append(new Vertex(new Point3d(0.344407, 0.671186), new Point3d(0.515254, 0.500339)));
            asciiMap.Add(unpaddedCharacter, new Vertex3Array(new Vertex2Array(tempVertexArray)));
            tempVertexArray.setLogicalLength(0);
            unpaddedCharacter = 126;
            // Tilde: eight segments form a band of two parallel zigzags about 0.028 apart
            // vertically (0.513898 - 0.486102). The wave dips near x 0.67 and rises to about 0.68
            // near x 0.33.
            tempVertexArray.append(new Vertex(new Point3d(0.841356, 0.658305), new Point3d(0.669831, 0.486102)));
            tempVertexArray.append(new Vertex(new Point3d(0.669831, 0.486102), new Point3d(0.336271, 0.652881)));
            tempVertexArray.append(new Vertex(new Point3d(0.336271, 0.652881), new Point3d(0.174915, 0.491525)));
            tempVertexArray.append(new Vertex(new Point3d(0.174915, 0.491525), new Point3d(0.158644, 0.508475)));
            tempVertexArray.append(new Vertex(new Point3d(0.158644, 0.508475), new Point3d(0.330847, 0.680678)));
            tempVertexArray.append(new Vertex(new Point3d(0.330847, 0.680678), new Point3d(0.663729, 0.513898)));
            tempVertexArray.append(new Vertex(new Point3d(0.663729, 0.513898), new Point3d(0.825085, 0.675254)));
            tempVertexArray.append(new Vertex(new Point3d(0.825085, 0.675254), new Point3d(0.841356, 0.658305)));
            asciiMap.Add(unpaddedCharacter, new Vertex3Array(new Vertex2Array(tempVertexArray)));
            tempVertexArray.setLogicalLength(0);
            unpaddedCharacter = 177;
            // Plus-minus: this first contour is the minus bar. It runs from x 0.16678 to 0.83322
            // between y 0.155932 and 0.178305, the same 0.022373 thickness as the vertical bar.
            tempVertexArray.append(new Vertex(new Point3d(0.83322, 0.155932), new Point3d(0.16678, 0.155932)));
            tempVertexArray.append(new Vertex(new Point3d(0.16678, 0.155932), new Point3d(0.16678, 0.178305)));
            tempVertexArray.append(new Vertex(new Point3d(0.16678, 0.178305), new Point3d(0.83322, 0.178305)));
            tempVertexArray.append(new Vertex(new Point3d(0.83322, 0.178305), new Point3d(0.83322, 0.155932)));
            // The plus sign is one twelve-segment cross outline. Its arms meet around (0.5,
            // 0.66678), the midpoints of 0.488814 to 0.511186 and of 0.655593 to 0.677966. The
            // vertical arm runs from y 0.333559 up to 1.0.
            tempDataA.append(new Vertex(new Point3d(0.83322, 0.655593), new Point3d(0.511186, 0.655593)));
            tempDataA.append(new Vertex(new Point3d(0.511186, 0.655593), new Point3d(0.511186, 0.333559)));
            tempDataA.append(new Vertex(new Point3d(0.511186, 0.333559), new Point3d(0.488814, 0.333559)));
            tempDataA.append(new Vertex(new Point3d(0.488814, 0.333559), new Point3d(0.488814, 0.655593)));
            tempDataA.append(new Vertex(new Point3d(0.488814, 0.655593), new Point3d(0.16678, 0.655593)));
            tempDataA.append(new Vertex(new Point3d(0.16678, 0.655593), new Point3d(0.16678, 0.677966)));
            tempDataA.append(new Vertex(new Point3d(0.16678, 0.677966), new Point3d(0.488814, 0.677966)));
            tempDataA.append(new Vertex(new Point3d(0.488814, 0.677966), new Point3d(0.488814, 1.0)));
            tempDataA.append(new Vertex(new Point3d(0.488814, 1.0), new Point3d(0.511186, 1.0)));
            tempDataA.append(new Vertex(new Point3d(0.511186, 1.0), new Point3d(0.511186, 0.677966)));
            tempDataA.append(new Vertex(new Point3d(0.511186, 0.677966), new Point3d(0.83322, 0.677966)));
            tempDataA.append(new Vertex(new Point3d(0.83322, 0.677966), new Point3d(0.83322, 0.655593)));
            // The bar and the cross go in as two separate one-contour groups, not as one group
            // with two contours as the ordinal below does.
            thisGlyph.append(new Vertex2Array(tempVertexArray));
            thisGlyph.append(new Vertex2Array(tempDataA));
            // The glyph is registered only after both groups have been appended.
            asciiMap.Add(unpaddedCharacter, thisGlyph);
            tempVertexArray.setLogicalLength(0);
            tempDataA.setLogicalLength(0);
            // A new outer array is needed because thisGlyph was just passed to the map; the next
            // multi-group glyph must not append to the one already stored.
            thisGlyph = new Vertex3Array();
            unpaddedCharacter = 178;
            // Superscript two: one closed twenty-segment outline spanning y 0.384157 to 0.966137,
            // so it sits in the upper part of the box. Its flat base, from x 0.038 to 0.425, is
            // 0.396523 - 0.384157 = 0.012366 thick, thinner than the full-size strokes.
            tempVertexArray.append(new Vertex(new Point3d(0.431098, 0.767506), new Point3d(0.33217, 0.668577)));
            tempVertexArray.append(new Vertex(new Point3d(0.33217, 0.668577), new Point3d(0.142041, 0.668577)));
            tempVertexArray.append(new Vertex(new Point3d(0.142041, 0.668577), new Point3d(0.0512272, 0.577764)));
            tempVertexArray.append(new Vertex(new Point3d(0.0512272, 0.577764), new Point3d(0.0512272, 0.396523)));
            tempVertexArray.append(new Vertex(new Point3d(0.0512272, 0.396523), new Point3d(0.424529, 0.396523)));
            tempVertexArray.append(new Vertex(new Point3d(0.424529, 0.396523), new Point3d(0.424529, 0.384157)));
            tempVertexArray.append(new Vertex(new Point3d(0.424529, 0.384157), new Point3d(0.0384746, 0.384157)));
            tempVertexArray.append(new Vertex(new Point3d(0.0384746, 0.384157), new Point3d(0.0384746, 0.582401)));
            tempVertexArray.append(new Vertex(new Point3d(0.0384746, 0.582401), new Point3d(0.137403, 0.68133)));
            tempVertexArray.append(new Vertex(new Point3d(0.137403, 0.68133), new Point3d(0.327146, 0.68133)));
            tempVertexArray.append(new Vertex(new Point3d(0.327146, 0.68133), new Point3d(0.418346, 0.77253)));
            tempVertexArray.append(new Vertex(new Point3d(0.418346, 0.77253), new Point3d(0.418346, 0.862571)));
            tempVertexArray.append(new Vertex(new Point3d(0.418346, 0.862571), new Point3d(0.327146, 0.953771)));
            tempVertexArray.append(new Vertex(new Point3d(0.327146, 0.953771), new Point3d(0.142041, 0.953771)));
            tempVertexArray.append(new Vertex(new Point3d(0.142041, 0.953771), new Point3d(0.049295, 0.860252)));
            tempVertexArray.append(new Vertex(new Point3d(0.049295, 0.860252), new Point3d(0.0400204, 0.869527)));
            tempVertexArray.append(new Vertex(new Point3d(0.0400204, 0.869527), new Point3d(0.137403, 0.966137)));
            tempVertexArray.append(new Vertex(new Point3d(0.137403, 0.966137), new Point3d(0.33217, 0.966137)));
            tempVertexArray.append(new Vertex(new Point3d(0.33217, 0.966137), new Point3d(0.431098, 0.867208)));
            tempVertexArray.append(new Vertex(new Point3d(0.431098, 0.867208), new Point3d(0.431098, 0.767506)));
            asciiMap.Add(unpaddedCharacter, new Vertex3Array(new Vertex2Array(tempVertexArray)));
            tempVertexArray.setLogicalLength(0);
            unpaddedCharacter = 179;
            // Superscript three: twenty-five segments outline both bowls as one contour, from y
            // 0.379042 to 0.961021.
            tempVertexArray.append(new Vertex(new Point3d(0.434946, 0.477584), new Point3d(0.336018, 0.379042)));
            tempVertexArray.append(new Vertex(new Point3d(0.336018, 0.379042), new Point3d(0.141252, 0.379042)));
            tempVertexArray.append(new Vertex(new Point3d(0.141252, 0.379042), new Point3d(0.0438685, 0.475266)));
            tempVertexArray.append(new Vertex(new Point3d(0.0438685, 0.475266), new Point3d(0.053143, 0.48454)));
            tempVertexArray.append(new Vertex(new Point3d(0.053143, 0.48454), new Point3d(0.145889, 0.391408)));
            tempVertexArray.append(new Vertex(new Point3d(0.145889, 0.391408), new Point3d(0.330994, 0.391408)));
            tempVertexArray.append(new Vertex(new Point3d(0.330994, 0.391408), new Point3d(0.422194, 0.482221)));
            tempVertexArray.append(new Vertex(new Point3d(0.422194, 0.482221), new Point3d(0.422194, 0.572649)));
            tempVertexArray.append(new Vertex(new Point3d(0.422194, 0.572649), new Point3d(0.330994, 0.663462)));
            tempVertexArray.append(new Vertex(new Point3d(0.330994, 0.663462), new Point3d(0.238635, 0.663462)));
            tempVertexArray.append(new Vertex(new Point3d(0.238635, 0.663462), new Point3d(0.238635, 0.676215)));
            tempVertexArray.append(new Vertex(new Point3d(0.238635, 0.676215), new Point3d(0.330994, 0.676215)));
            tempVertexArray.append(new Vertex(new Point3d(0.330994, 0.676215), new Point3d(0.422194, 0.767415)));
            tempVertexArray.append(new Vertex(new Point3d(0.422194, 0.767415), new Point3d(0.422194, 0.857455)));
            tempVertexArray.append(new Vertex(new Point3d(0.422194, 0.857455), new Point3d(0.330994, 0.948655)));
            tempVertexArray.append(new Vertex(new Point3d(0.330994, 0.948655), new Point3d(0.145889, 0.948655)));
            tempVertexArray.append(new Vertex(new Point3d(0.145889, 0.948655), new Point3d(0.053143, 0.855137)));
            tempVertexArray.append(new Vertex(new Point3d(0.053143, 0.855137), new Point3d(0.0438685, 0.864411)));
            tempVertexArray.append(new Vertex(new Point3d(0.0438685, 0.864411), new Point3d(0.141252, 0.961021)));
            tempVertexArray.append(new Vertex(new Point3d(0.141252, 0.961021), new Point3d(0.336018, 0.961021)));
            tempVertexArray.append(new Vertex(new Point3d(0.336018, 0.961021), new Point3d(0.434946, 0.862093)));
            tempVertexArray.append(new Vertex(new Point3d(0.434946, 0.862093), new Point3d(0.434946, 0.762391)));
            // The outline turns in here to the notch at (0.342201, 0.670032), where the upper and
            // lower bowls meet.
            tempVertexArray.append(new Vertex(new Point3d(0.434946, 0.762391), new Point3d(0.342201, 0.670032)));
            tempVertexArray.append(new Vertex(new Point3d(0.342201, 0.670032), new Point3d(0.434946, 0.577286)));
            tempVertexArray.append(new Vertex(new Point3d(0.434946, 0.577286), new Point3d(0.434946, 0.477584)));
            asciiMap.Add(unpaddedCharacter, new Vertex3Array(new Vertex2Array(tempVertexArray)));
            tempVertexArray.setLogicalLength(0);
            unpaddedCharacter = 186;
            // Masculine ordinal: this outer octagon spans x 0.155932 to 0.511186 and y 0.655593 to
            // 1.01085, forming a small raised ring.
            tempVertexArray.append(new Vertex(new Point3d(0.511186, 0.745763), new Point3d(0.421017, 0.655593)));
            tempVertexArray.append(new Vertex(new Point3d(0.421017, 0.655593), new Point3d(0.246102, 0.655593)));
            tempVertexArray.append(new Vertex(new Point3d(0.246102, 0.655593), new Point3d(0.155932, 0.745763)));
            tempVertexArray.append(new Vertex(new Point3d(0.155932, 0.745763), new Point3d(0.155932, 0.920678)));
            tempVertexArray.append(new Vertex(new Point3d(0.155932, 0.920678), new Point3d(0.246102, 1.01085)));
            tempVertexArray.append(new Vertex(new Point3d(0.246102, 1.01085), new Point3d(0.421017, 1.01085)));
            tempVertexArray.append(new Vertex(new Point3d(0.421017, 1.01085), new Point3d(0.511186, 0.920678)));
            tempVertexArray.append(new Vertex(new Point3d(0.511186, 0.920678), new Point3d(0.511186, 0.745763)));
            // Inner octagon, inset by 0.178305 - 0.155932 = 0.022373, so the ring has the usual
            // stroke. It turns the opposite way to the outer one: the outer goes right side,
            // bottom, left, top; this one goes right side, top, left, bottom.
            tempDataA.append(new Vertex(new Point3d(0.488814, 0.753898), new Point3d(0.488814, 0.912542)));
            tempDataA.append(new Vertex(new Point3d(0.488814, 0.912542), new Point3d(0.412881, 0.989153)));
            tempDataA.append(new Vertex(new Point3d(0.412881, 0.989153), new Point3d(0.254237, 0.989153)));
            tempDataA.append(new Vertex(new Point3d(0.254237, 0.989153), new Point3d(0.178305, 0.912542)));
            tempDataA.append(new Vertex(new Point3d(0.178305, 0.912542), new Point3d(0.178305, 0.753898)));
            tempDataA.append(new Vertex(new Point3d(0.178305, 0.753898), new Point3d(0.254237, 0.677966)));
            tempDataA.append(new Vertex(new Point3d(0.254237, 0.677966), new Point3d(0.412881, 0.677966)));
            tempDataA.append(new Vertex(new Point3d(0.412881, 0.677966), new Point3d(0.488814, 0.753898)));
            // Both rings share one group. The scratch contours are appended directly, without
            // first being wrapped in new Vertex2Arrays as the other glyphs' contours are.
            thisVertex2Array.append(tempVertexArray);
            thisVertex2Array.append(tempDataA);
            asciiMap.Add(unpaddedCharacter, new Vertex3Array(thisVertex2Array));
            tempVertexArray.setLogicalLength(0);
            tempDataA.setLogicalLength(0);
            // The group is cleared as well, since 188 fills it again with the four's outline and
            // hole.
            thisVertex2Array.setLogicalLength(0);
            unpaddedCharacter = 188;
            // One quarter, numerator: a one with its stem at x 0.322712 to 0.344407 and a foot
            // from x 0.250169 to 0.416949 around y 0.5. Its flag runs from (0.242, 0.925) up to
            // the top at y 1.02644.
            tempVertexArray.append(new Vertex(new Point3d(0.416949, 0.488814), new Point3d(0.250169, 0.488814)));
            tempVertexArray.append(new Vertex(new Point3d(0.250169, 0.488814), new Point3d(0.250169, 0.511186)));
            tempVertexArray.append(new Vertex(new Point3d(0.250169, 0.511186), new Point3d(0.322712, 0.511186)));
            tempVertexArray.append(new Vertex(new Point3d(0.322712, 0.511186), new Point3d(0.322712, 0.973559)));
            tempVertexArray.append(new Vertex(new Point3d(0.322712, 0.973559), new Point3d(0.258305, 0.908475)));
            tempVertexArray.append(new Vertex(new Point3d(0.258305, 0.908475), new Point3d(0.242034, 0.924746)));
            tempVertexArray.append(new Vertex(new Point3d(0.242034, 0.924746), new Point3d(0.344407, 1.02644)));
            tempVertexArray.append(new Vertex(new Point3d(0.344407, 1.02644), new Point3d(0.344407, 0.511186)));
            tempVertexArray.append(new Vertex(new Point3d(0.344407, 0.511186), new Point3d(0.416949, 0.511186)));
            tempVertexArray.append(new Vertex(new Point3d(0.416949, 0.511186), new Point3d(0.416949, 0.488814)));
            // The slash is a thin four-segment strip from near (0.167, 0.0) to near (1.0, 1.0),
            // crossing the whole box diagonally. Characters 189 and 190 append the same four
            // segments.
            tempDataA.append(new Vertex(new Point3d(1.00814, 0.99322), new Point3d(0.174915, -0.00610169)));
            tempDataA.append(new Vertex(new Point3d(0.174915, -0.00610169), new Point3d(0.158644, 0.00745763)));
            tempDataA.append(new Vertex(new Point3d(0.158644, 0.00745763), new Point3d(0.991864, 1.00678)));
            tempDataA.append(new Vertex(new Point3d(0.991864, 1.00678), new Point3d(1.00814, 0.99322)));
            // Denominator four as one nine-segment outline. It covers the stem at x 0.822373 to
            // 0.844746 down to y 0, the crossbar at y 0.155932 to 0.178305 reaching x 0.91661, and
            // the diagonal from (0.561356, 0.155932) up to the apex (0.844746, 0.533559).
            tempDataB.append(new Vertex(new Point3d(0.91661, 0.155932), new Point3d(0.844746, 0.155932)));
            tempDataB.append(new Vertex(new Point3d(0.844746, 0.155932), new Point3d(0.844746, 0.0)));
            tempDataB.append(new Vertex(new Point3d(0.844746, 0.0), new Point3d(0.822373, 0.0)));
            tempDataB.append(new Vertex(new Point3d(0.822373, 0.0), new Point3d(0.822373, 0.155932)));
            tempDataB.append(new Vertex(new Point3d(0.822373, 0.155932), new Point3d(0.561356, 0.155932)));
            tempDataB.append(new Vertex(new Point3d(0.561356, 0.155932), new Point3d(0.844746, 0.533559)));
            tempDataB.append(new Vertex(new Point3d(0.844746, 0.533559), new Point3d(0.844746, 0.178305)));
            tempDataB.append(new Vertex(new Point3d(0.844746, 0.178305), new Point3d(0.91661, 0.178305)));
            tempDataB.append(new Vertex(new Point3d(0.91661, 0.178305), new Point3d(0.91661, 0.155932)));
            // Triangle left open inside the four, with corners (0.822373, 0.178305), (0.822373,
            // 0.467119) and (0.605424, 0.178305). It runs counterclockwise while the outline above
            // runs clockwise, the same pairing as the two rings of 186.
            tempDataC.append(new Vertex(new Point3d(0.822373, 0.178305), new Point3d(0.822373, 0.467119)));
            tempDataC.append(new Vertex(new Point3d(0.822373, 0.467119), new Point3d(0.605424, 0.178305)));
            tempDataC.append(new Vertex(new Point3d(0.605424, 0.178305), new Point3d(0.822373, 0.178305)));
            // The numerator and the slash each become their own one-contour group.
            thisGlyph.append(new Vertex2Array(tempVertexArray));
            thisGlyph.append(new Vertex2Array(tempDataA));
            // The four's outline and its hole share one group so that they stay together.
            thisVertex2Array.append(tempDataB);
            thisVertex2Array.append(tempDataC);
            thisGlyph.append(thisVertex2Array);
            // Stored with three groups: numerator, slash, and the four with its hole.
            asciiMap.Add(unpaddedCharacter, thisGlyph);
            // Every scratch array is cleared, and the outer glyph replaced, because the fractions
            // that follow fill all of them again.
            tempVertexArray.setLogicalLength(0);
            tempDataA.setLogicalLength(0);
            tempDataB.setLogicalLength(0);
            tempDataC.setLogicalLength(0);
            thisVertex2Array.setLogicalLength(0);
            thisGlyph = new Vertex3Array();
            unpaddedCharacter = 189;
            // One half, denominator: a two at the lower right, spanning x 0.655593 to 1.01085 and
            // y -0.0101695 to 0.511186, in one twenty-segment outline.
            tempVertexArray.append(new Vertex(new Point3d(1.01085, 0.329492), new Point3d(0.920678, 0.239322)));
            tempVertexArray.append(new Vertex(new Point3d(0.920678, 0.239322), new Point3d(0.753898, 0.239322)));
            tempVertexArray.append(new Vertex(new Point3d(0.753898, 0.239322), new Point3d(0.677966, 0.162712)));
            tempVertexArray.append(new Vertex(new Point3d(0.677966, 0.162712), new Point3d(0.677966, 0.0115254)));
            tempVertexArray.append(new Vertex(new Point3d(0.677966, 0.0115254), new Point3d(1.0, 0.0115254)));
            tempVertexArray.append(new Vertex(new Point3d(1.0, 0.0115254), new Point3d(1.0, -0.0101695)));
            tempVertexArray.append(new Vertex(new Point3d(1.0, -0.0101695), new Point3d(0.655593, -0.0101695)));
            tempVertexArray.append(new Vertex(new Point3d(0.655593, -0.0101695), new Point3d(0.655593, 0.170847)));
            tempVertexArray.append(new Vertex(new Point3d(0.655593, 0.170847), new Point3d(0.745763, 0.261017)));
            tempVertexArray.append(new Vertex(new Point3d(0.745763, 0.261017), new Point3d(0.912542, 0.261017)));
            tempVertexArray.append(new Vertex(new Point3d(0.912542, 0.261017), new Point3d(0.989153, 0.337627)));
            tempVertexArray.append(new Vertex(new Point3d(0.989153, 0.337627), new Point3d(0.989153, 0.412881)));
            tempVertexArray.append(new Vertex(new Point3d(0.989153, 0.412881), new Point3d(0.912542, 0.488814)));
            tempVertexArray.append(new Vertex(new Point3d(0.912542, 0.488814), new Point3d(0.753898, 0.488814)));
            tempVertexArray.append(new Vertex(new Point3d(0.753898, 0.488814), new Point3d(0.675254, 0.408136)));
            tempVertexArray.append(new Vertex(new Point3d(0.675254, 0.408136), new Point3d(0.658305, 0.425085)));
            tempVertexArray.append(new Vertex(new Point3d(0.658305, 0.425085), new Point3d(0.745763, 0.511186)));
            tempVertexArray.append(new Vertex(new Point3d(0.745763, 0.511186), new Point3d(0.920678, 0.511186)));
            tempVertexArray.append(new Vertex(new Point3d(0.920678, 0.511186), new Point3d(1.01085, 0.421017)));
            tempVertexArray.append(new Vertex(new Point3d(1.01085, 0.421017), new Point3d(1.01085, 0.329492)));
            // Same slash coordinates as in 188.
            tempDataA.append(new Vertex(new Point3d(1.00814, 0.99322), new Point3d(0.174915, -0.00610169)));
            tempDataA.append(new Vertex(new Point3d(0.174915, -0.00610169), new Point3d(0.158644, 0.00745763)));
            tempDataA.append(new Vertex(new Point3d(0.158644, 0.00745763), new Point3d(0.991864, 1.00678)));
            tempDataA.append(new Vertex(new Point3d(0.991864, 1.00678), new Point3d(1.00814, 0.99322)));
            // The numerator one repeats 188's coordinates exactly. It is built in tempDataB
            // because the two already occupies the main scratch contour.
            tempDataB.append(new Vertex(new Point3d(0.416949, 0.488814), new Point3d(0.250169, 0.488814)));
            tempDataB.append(new Vertex(new Point3d(0.250169, 0.488814), new Point3d(0.250169, 0.511186)));
            tempDataB.append(new Vertex(new Point3d(0.250169, 0.511186), new Point3d(0.322712, 0.511186)));
            tempDataB.append(new Vertex(new Point3d(0.322712, 0.511186), new Point3d(0.322712, 0.973559)));
            tempDataB.append(new Vertex(new Point3d(0.322712, 0.973559), new Point3d(0.258305, 0.908475)));
            tempDataB.append(new Vertex(new Point3d(0.258305, 0.908475), new Point3d(0.242034, 0.924746)));
            tempDataB.append(new Vertex(new Point3d(0.242034, 0.924746), new Point3d(0.344407, 1.02644)));
            tempDataB.append(new Vertex(new Point3d(0.344407, 1.02644), new Point3d(0.344407, 0.511186)));
            tempDataB.append(new Vertex(new Point3d(0.344407, 0.511186), new Point3d(0.416949, 0.511186)));
            tempDataB.append(new Vertex(new Point3d(0.416949, 0.511186), new Point3d(0.416949, 0.488814)));
            // Three one-contour groups. thisVertex2Array and tempDataC are not used by this glyph,
            // so they stay empty from the reset above, which is why neither is cleared after the
            // Add.
            thisGlyph.append(new Vertex2Array(tempVertexArray));
            thisGlyph.append(new Vertex2Array(tempDataA));
            thisGlyph.append(new Vertex2Array(tempDataB));
            asciiMap.Add(unpaddedCharacter, thisGlyph);
            tempVertexArray.setLogicalLength(0);
            tempDataA.setLogicalLength(0);
            tempDataB.setLogicalLength(0);
            thisGlyph = new Vertex3Array();
            unpaddedCharacter = 190;
            // Three quarters, numerator: a smaller three raised higher than the superscript three,
            // spanning y 0.517153 to 1.05319 against 0.379042 to 0.961021.
            tempVertexArray.append(new Vertex(new Point3d(0.42461, 0.607915), new Point3d(0.333492, 0.517153)));
            tempVertexArray.append(new Vertex(new Point3d(0.333492, 0.517153), new Point3d(0.154102, 0.517153)));
            tempVertexArray.append(new Vertex(new Point3d(0.154102, 0.517153), new Point3d(0.0644068, 0.60578)));
            tempVertexArray.append(new Vertex(new Point3d(0.0644068, 0.60578), new Point3d(0.0729492, 0.614322)));
            tempVertexArray.append(new Vertex(new Point3d(0.0729492, 0.614322), new Point3d(0.158373, 0.528542)));
            tempVertexArray.append(new Vertex(new Point3d(0.158373, 0.528542), new Point3d(0.328864, 0.528542)));
            tempVertexArray.append(new Vertex(new Point3d(0.328864, 0.528542), new Point3d(0.412864, 0.612186)));
            tempVertexArray.append(new Vertex(new Point3d(0.412864, 0.612186), new Point3d(0.412864, 0.695475)));
            tempVertexArray.append(new Vertex(new Point3d(0.412864, 0.695475), new Point3d(0.328864, 0.779119)));
            tempVertexArray.append(new Vertex(new Point3d(0.328864, 0.779119), new Point3d(0.243797, 0.779119)));
            tempVertexArray.append(new Vertex(new Point3d(0.243797, 0.779119), new Point3d(0.243797, 0.790864)));
            tempVertexArray.append(new Vertex(new Point3d(0.243797, 0.790864), new Point3d(0.328864, 0.790864)));
            tempVertexArray.append(new Vertex(new Point3d(0.328864, 0.790864), new Point3d(0.412864, 0.874864)));
            tempVertexArray.append(new Vertex(new Point3d(0.412864, 0.874864), new Point3d(0.412864, 0.957797)));
            tempVertexArray.append(new Vertex(new Point3d(0.412864, 0.957797), new Point3d(0.328864, 1.0418)));
            tempVertexArray.append(new Vertex(new Point3d(0.328864, 1.0418), new Point3d(0.158373, 1.0418)));
            tempVertexArray.append(new Vertex(new Point3d(0.158373, 1.0418), new Point3d(0.0729492, 0.955661)));
            tempVertexArray.append(new Vertex(new Point3d(0.0729492, 0.955661), new Point3d(0.0644068, 0.964203)));
            tempVertexArray.append(new Vertex(new Point3d(0.0644068, 0.964203), new Point3d(0.154102, 1.05319)));
            tempVertexArray.append(new Vertex(new Point3d(0.154102, 1.05319), new Point3d(0.333492, 1.05319)));
            tempVertexArray.append(new Vertex(new Point3d(0.333492, 1.05319), new Point3d(0.42461, 0.962068)));
            tempVertexArray.append(new Vertex(new Point3d(0.42461, 0.962068), new Point3d(0.42461, 0.870237)));
            // Notch at (0.339186, 0.785169), where the two bowls of this three meet.
            tempVertexArray.append(new Vertex(new Point3d(0.42461, 0.870237), new Point3d(0.339186, 0.785169)));
            tempVertexArray.append(new Vertex(new Point3d(0.339186, 0.785169), new Point3d(0.42461, 0.699746)));
            tempVertexArray.append(new Vertex(new Point3d(0.42461, 0.699746), new Point3d(0.42461, 0.607915)));
            // Slash again, identical to 188 and 189.
            tempDataA.append(new Vertex(new Point3d(1.00814, 0.99322), new Point3d(0.174915, -0.00610169)));
            tempDataA.append(new Vertex(new Point3d(0.174915, -0.00610169), new Point3d(0.158644, 0.00745763)));
            tempDataA.append(new Vertex(new Point3d(0.158644, 0.00745763), new Point3d(0.991864, 1.00678)));
            tempDataA.append(new Vertex(new Point3d(0.991864, 1.00678), new Point3d(1.00814, 0.99322)));
            // The four and its hole repeat 188's coordinates exactly. tempDataB was cleared after
            // 189 and tempDataC was never refilled, so both start empty here.
            tempDataB.append(new Vertex(new Point3d(0.91661, 0.155932), new Point3d(0.844746, 0.155932)));
            tempDataB.append(new Vertex(new Point3d(0.844746, 0.155932), new Point3d(0.844746, 0.0)));
            tempDataB.append(new Vertex(new Point3d(0.844746, 0.0), new Point3d(0.822373, 0.0)));
            tempDataB.append(new Vertex(new Point3d(0.822373, 0.0), new Point3d(0.822373, 0.155932)));
            tempDataB.append(new Vertex(new Point3d(0.822373, 0.155932), new Point3d(0.561356, 0.155932)));
            tempDataB.append(new Vertex(new Point3d(0.561356, 0.155932), new Point3d(0.844746, 0.533559)));
            tempDataB.append(new Vertex(new Point3d(0.844746, 0.533559), new Point3d(0.844746, 0.178305)));
            tempDataB.append(new Vertex(new Point3d(0.844746, 0.178305), new Point3d(0.91661, 0.178305)));
            tempDataB.append(new Vertex(new Point3d(0.91661, 0.178305), new Point3d(0.91661, 0.155932)));
            tempDataC.append(new Vertex(new Point3d(0.822373, 0.178305), new Point3d(0.822373, 0.467119)));
            tempDataC.append(new Vertex(new Point3d(0.822373, 0.467119), new Point3d(0.605424, 0.178305)));
            tempDataC.append(new Vertex(new Point3d(0.605424, 0.178305), new Point3d(0.822373, 0.178305)));
            thisGlyph.append(new Vertex2Array(tempVertexArray));
            thisGlyph.append(new Vertex2Array(tempDataA));
            // thisVertex2Array is still empty from its reset before 189, so this group holds only
            // the outline and the hole.
            thisVertex2Array.append(tempDataB);
            thisVertex2Array.append(tempDataC);
            thisGlyph.append(thisVertex2Array);
            // The scratch arrays are locals, so nothing is reset after this last Add.
            asciiMap.Add(unpaddedCharacter, thisGlyph);
        }
    }
}
