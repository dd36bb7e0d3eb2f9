/*
 * Builds closed outline shapes for the six characters '[', '\\', ']', '^', '_' and '`' and adds
 * each to the shared asciiMap, keyed by character code. Each glyph is a chain of segments, where
 * each Vertex holds a start and an end Point3d. Each segment starts where the previous one ended,
 * and the last one returns to the first start point. One VertexArray buffer is reused for every
 * glyph: it is converted and added to the map, then reset before the next glyph is filled.
 */
using System.Text;

using System.Runtime.InteropServices;
using DalreLor;

namespace SolriNia
{
    public partial class Ascii
    { 
        /**
        * Initializes the ascii char map.
        */
        public static void gdx_init_ascii_list4()
        {
            // One scratch buffer serves all six glyphs, so each glyph must be added to the map
            // before setLogicalLength(0) resets it.
            VertexArray chardata = new VertexArray();
            // The char converts implicitly to its ASCII code ('[' is 91), which becomes the map
            // key.
            int id1 = '[';
            // The bracket spans x 0.155932 to 0.500339 and y -0.0101695 to 1.01085, slightly past
            // a 0 to 1 cell, with a stroke width of 0.178305 - 0.155932 = 0.022373.
            chardata.append(new Vertex(new Point3d(0.500339, -0.0101695), new Point3d(0.155932, -0.0101695))); // A
            chardata.append(new Vertex(new Point3d(0.155932, -0.0101695), new Point3d(0.155932, 1.01085))); // B
            chardata.append(new Vertex(new Point3d(0.155932, 1.01085), new Point3d(0.500339, 1.01085))); // C
            chardata.append(new Vertex(new Point3d(0.500339, 1.01085), new Point3d(0.500339, 0.989153))); // D
            chardata.append(new Vertex(new Point3d(0.500339, 0.989153), new Point3d(0.178305, 0.989153))); // E
            chardata.append(new Vertex(new Point3d(0.178305, 0.989153), new Point3d(0.178305, 0.0115254))); // F
            chardata.append(new Vertex(new Point3d(0.178305, 0.0115254), new Point3d(0.500339, 0.0115254))); // G
            chardata.append(new Vertex(new Point3d(0.500339, 0.0115254), new Point3d(0.500339, -0.0101695))); // H
            // The segment list is wrapped first as a Vertex2Array and then as a Vertex3Array
            // before it is stored.
            asciiMap.Add(id1,new Vertex3Array(new Vertex2Array(chardata)));
            chardata.setLogicalLength(0); // clear data

            // The backslash is escaped because '\' alone would not form a valid char literal.
            id1 = '\\';
            // A thin closed quadrilateral runs diagonally from about (0.176, 1.005) at the top
            // left to (0.843, 0.006) at the bottom right.
            chardata.append(new Vertex(new Point3d(0.84339, 0.00610169), new Point3d(0.823729, -0.00474576))); // A
            chardata.append(new Vertex(new Point3d(0.823729, -0.00474576), new Point3d(0.157288, 0.994576))); // B
            chardata.append(new Vertex(new Point3d(0.157288, 0.994576), new Point3d(0.176271, 1.00542))); // C
            chardata.append(new Vertex(new Point3d(0.176271, 1.00542), new Point3d(0.84339, 0.00610169))); // D
            asciiMap.Add(id1,new Vertex3Array(new Vertex2Array(chardata)));
            chardata.setLogicalLength(0); // clear data

            id1 = ']';
            // This outline is the mirror of '[': segment H drops straight down from y 1.01085 to
            // -0.0101695 to close the loop.
            chardata.append(new Vertex(new Point3d(0.511186, -0.0101695), new Point3d(0.16678, -0.0101695))); // A
            chardata.append(new Vertex(new Point3d(0.16678, -0.0101695), new Point3d(0.16678, 0.0115254))); // B
            chardata.append(new Vertex(new Point3d(0.16678, 0.0115254), new Point3d(0.488814, 0.0115254))); // C
            chardata.append(new Vertex(new Point3d(0.488814, 0.0115254), new Point3d(0.488814, 0.989153))); // D
            chardata.append(new Vertex(new Point3d(0.488814, 0.989153), new Point3d(0.16678, 0.989153))); // E
            chardata.append(new Vertex(new Point3d(0.16678, 0.989153), new Point3d(0.16678, 1.01085))); // F
            chardata.append(new Vertex(new Point3d(0.16678, 1.01085), new Point3d(0.511186, 1.01085))); // G
            chardata.append(new Vertex(new Point3d(0.511186, 1.01085), new Point3d(0.511186, -0.0101695))); // H
            asciiMap.Add(id1,new Vertex3Array(new Vertex2Array(chardata)));
            chardata.setLogicalLength(0); // clear data

            id1 = '^';
            // A chevron whose outer apex is at (0.500339, 1.01492) and inner apex at (0.500339,
            // 0.984407), giving a thickness of about 0.0305 at the tip.
            chardata.append(new Vertex(new Point3d(0.841356, 0.675254), new Point3d(0.825085, 0.658305))); // A
            chardata.append(new Vertex(new Point3d(0.825085, 0.658305), new Point3d(0.500339, 0.984407))); // B
            chardata.append(new Vertex(new Point3d(0.500339, 0.984407), new Point3d(0.174915, 0.658305))); // C
            chardata.append(new Vertex(new Point3d(0.174915, 0.658305), new Point3d(0.158644, 0.675254))); // D
            chardata.append(new Vertex(new Point3d(0.158644, 0.675254), new Point3d(0.500339, 1.01492))); // E
            chardata.append(new Vertex(new Point3d(0.500339, 1.01492), new Point3d(0.841356, 0.675254))); // F
            asciiMap.Add(id1,new Vertex3Array(new Vertex2Array(chardata)));
            chardata.setLogicalLength(0); // clear data

            id1 = '_';
            // A bar from y -0.176949 to -0.154576, below the 0 baseline, with the same 0.022373
            // thickness as the brackets.
            chardata.append(new Vertex(new Point3d(0.83322, -0.176949), new Point3d(0.16678, -0.176949))); // A
            chardata.append(new Vertex(new Point3d(0.16678, -0.176949), new Point3d(0.16678, -0.154576))); // B
            chardata.append(new Vertex(new Point3d(0.16678, -0.154576), new Point3d(0.83322, -0.154576))); // C
            chardata.append(new Vertex(new Point3d(0.83322, -0.154576), new Point3d(0.83322, -0.176949))); // D
            asciiMap.Add(id1,new Vertex3Array(new Vertex2Array(chardata)));
            chardata.setLogicalLength(0); // clear data

            id1 = '`';
            // A slanted sliver from about (0.157, 0.67) up to (0.343, 0.995) in the upper left of
            // the cell.
            chardata.append(new Vertex(new Point3d(0.343051, 0.994576), new Point3d(0.176271, 0.661017))); // A
            chardata.append(new Vertex(new Point3d(0.176271, 0.661017), new Point3d(0.157288, 0.672542))); // B
            chardata.append(new Vertex(new Point3d(0.157288, 0.672542), new Point3d(0.324068, 1.00542))); // C
            chardata.append(new Vertex(new Point3d(0.324068, 1.00542), new Point3d(0.343051, 0.994576))); // D
            // This is the last glyph in the method, so the buffer is not reset after this Add.
            asciiMap.Add(id1,new Vertex3Array(new Vertex2Array(chardata)));
        }
    }

}
