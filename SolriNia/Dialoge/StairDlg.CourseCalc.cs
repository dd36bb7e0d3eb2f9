/*
 * Computes the plan geometry of one stair course from its segment list in the data tree obj. It
 * starts at the origin heading along +y and walks the sorted segments, turning by each next
 * segment's DIR. For each segment it builds a closed outline on the outer edges (OUTL0) and one
 * inset by the string widths (OUTL), and chains their side edges into left and right polylines.
 * Side lengths that were not entered are derived and written back into obj; the first impossible
 * length stops the walk and returns an ERROR item with a suggested length. The finished lines then
 * feed the walk-line, handrail and landing or distortion helpers, and their output is gathered in
 * the returned item.
 */
using System;
using System.Windows.Forms;
using SolriNia.Basics;
using DalreLor;
namespace SolriNia.Dialoge
{
	public partial class StairDlg : CplForm
	{
		/// <summary>
		/// Returns null when course c is absent or not a directory. When a segment length cannot be
		/// met it returns an item holding only ERROR/C/c/SEGM/key/LEN/side. Otherwise it returns
		/// the geometry item. Lengths already written into obj for earlier segments stay there even
		/// when an error is returned.
		/// </summary>
		public static DataItem cpl_stair_calc_course(DtaFilePointer obj, int c)
		{
			DataItem course;
			double tolerance;
			bool isFirstCourse, isLastCourse;
			object[] courseKeys, segmentKeys;
			DataItem segments;
			double leftStringWidth, rightStringWidth, beamWidth;
			string beamMount;
			double direction, width;
			Point3d leftStart, rightStart, leftInner, rightInner;
			double stairwell;
			double? incisionStart, incisionEnd, endShift, startShift;
			double endWidth, startWidth;
			string startSide;
			DataItem result, error;
			VertexArray leftLine0, rightLine0, leftLine, rightLine;
			int idx;
			DataItem segmentData, segment;
			double segmentWidth, length;
			string lengthSide, side;
			bool isFirst, isLast, isMiddle;
			int? nextKey;
			DataItem nextSegment;
			string nextSide;
			double nextDir, nextWidth, nextDirection;
			Point3d leftEnd, rightEnd;
			Vertex edge;
			bool measureLeft;
			Point3d rightBase, leftBase;
			double otherLength, rightExtension, rightGap, leftGap, leftExtension, leftGap2, rightGap2;
			Point3d leftInnerEnd, rightInnerEnd, offsetA, offsetB;
			VertexArray outline, outline0;
			Point3d lastLeftEnd, lastRightEnd, lastLeftInner, lastRightInner;
			Vertex lastEdge;
			double lastOtherLength;
			VertexArray lastOutline, lastOutline0;
			double shift;
			bool shiftLeft;
			Point3d endLeft, endRight;
			Vertex leftEdge, rightEdge;
			double innerLength, outerLength;
			Point3d innerLeft, innerRight;
			VertexArray straightOutline, straightOutline0;
			Vertex startVertex, endVertex;
			double walkRadius;
			string walkSide;
			VertexArray walkLine;
			Point3d walkStart, walkEnd;
			VertexArray walkFillet, leftString, rightString;
			Point3d leftMin, leftMax, rightMin, rightMax;
			course = obj.get(new object[] { "C", c });
			if (course == null || !course.isDir())
			{
				return null;
			}
			// The tolerance is 1e-6 unless the config value _RNDA replaces it. It bounds the angle
			// comparisons below and is the smallest extension ever suggested in an error.
			tolerance = 0.000001;
			Main.cfgGet("_RNDA", ref tolerance);
			isFirstCourse = false;
			isLastCourse = false;
			courseKeys = new object[0];
			// Course keys are sorted so the first and last course can be recognised. A key that is
			// not an int never matches c.
			if (obj.dir("C", ref courseKeys))
			{
				if (courseKeys.Length > 0)
				{
					System.Array.Sort(courseKeys);
					isFirstCourse = courseKeys[0].GetType() == typeof(int) && (int)courseKeys[0] == c;
					isLastCourse = courseKeys[courseKeys.Length - 1].GetType() == typeof(int) && (int)courseKeys[courseKeys.Length - 1] == c;
				}
			}
			segmentKeys = new object[0];
			segments = course.get("SEGM");
			if (segments != null && segments.isDir())
			{
				// Segment keys are sorted so the walk follows key order. When SEGM is missing,
				// segmentKeys stays empty and the loop below does nothing.
				segments.getKeyList(ref segmentKeys);
				System.Array.Sort(segmentKeys);
			}
			leftStringWidth = cpl_stair_string_width(obj, c, "LEFT");
			rightStringWidth = cpl_stair_string_width(obj, c, "RIGHT");
			beamWidth = 0;
			// Beam width is looked up only when at least one string is present and the beam mount
			// is LADDER or STRING. Otherwise it stays 0.
			if (leftStringWidth != 0 || rightStringWidth != 0)
			{
				beamMount = "";
				course.get(new string[] { "BEAM", "MOUNT" }, ref beamMount);
				if (beamMount == "LADDER" || beamMount == "STRING")
				{
					obj.lobjGet(new object[] { "DEFAULT", "BEAM", beamMount, "WIDTH" }, ref beamWidth);
				}
			}
			// Local frame: heading π/2 points along +y, and rightStart lies at angle 0 from the
			// origin. For example, a first-segment width of 1000 puts rightStart at (1000, 0).
			direction = System.Math.PI / 2;
			width = 0;
			if (segments != null)
			{
				segments.get(new object[] { segmentKeys[0], "WIDTH" }, ref width);
			}
			leftStart = new Point3d();
			rightStart = Main.polar(leftStart, direction - System.Math.PI / 2, width);
			leftInner = new Point3d(leftStart);
			rightInner = new Point3d(rightStart);
			// The inner points are moved along x by the string widths, which is correct only
			// because the heading is still π/2 here.
			leftInner.x += leftStringWidth;
			rightInner.x -= rightStringWidth;
			stairwell = 0;
			// The stairwell is the shortest derived edge allowed on a middle segment; shorter
			// edges raise an error below.
			obj.lobjGet(new string[] { "DEFAULT", "PLATFORM", "STAIRWELL" }, ref stairwell);
			incisionStart = default;
			incisionEnd = default;
			obj.lobjGet(new string[] { "DEFAULT", "INCISION", "START" }, ref incisionStart);
			obj.lobjGet(new string[] { "DEFAULT", "INCISION", "END" }, ref incisionEnd);
			endShift = default;
			startShift = default;
			// An end incision is kept only on the last course and a start incision only on the
			// first; otherwise it is cleared so later steps ignore it. The shift is cot(angle)
			// times the clear width: 60° with clear width 1000 gives about 577, 90° gives about 0,
			// and a zero sine leaves the shift null.
			if (incisionEnd.HasValue)
			{
				if (isLastCourse)
				{
					endWidth = 0;
					if (segments != null)
					{
						segments.get(new object[] { segmentKeys[segmentKeys.Length - 1], "WIDTH" }, ref endWidth);
					}
					endWidth -= leftStringWidth + rightStringWidth;
					if (System.Math.Sin(incisionEnd.Value) != 0)
					{
						endShift = System.Math.Cos(incisionEnd.Value) / System.Math.Sin(incisionEnd.Value) * endWidth;
					}
				}
				else
				{
					incisionEnd = default;
				}
			}
			if (incisionStart.HasValue)
			{
				if (isFirstCourse)
				{
					startWidth = 0;
					if (segments != null)
					{
						segments.get(new object[] { segmentKeys[0], "WIDTH" }, ref startWidth);
					}
					startWidth -= leftStringWidth + rightStringWidth;
					if (System.Math.Sin(incisionStart.Value) != 0)
					{
						startShift = System.Math.Cos(incisionStart.Value) / System.Math.Sin(incisionStart.Value) * startWidth;
						startSide = "";
						if (segments != null)
						{
							segments.get(new object[] { segmentKeys[0], "SIDE" }, ref startSide);
						}
						// On a turning first segment, the right inner start corner slides along
						// the course by startShift (forward for R, backward for L). rightStart is
						// then rebuilt outward from it by the right string width, which slants the
						// start edge.
						if (startSide == "R" || startSide == "L")
						{
							rightInner = Main.polar(rightInner, direction, startSide == "R" ? startShift.Value : -startShift.Value);
							rightStart = new Point3d(rightInner);
							rightStart.x += rightStringWidth;
						}
					}
				}
				else
				{
					incisionStart = default;
				}
			}
			// result collects per-segment data under SEGM. leftLine and rightLine chain the
			// string-inset side edges; leftLine0 and rightLine0 chain the outer ones.
			result = new DataItem();
			error = null;
			leftLine0 = new VertexArray();
			rightLine0 = new VertexArray();
			leftLine = new VertexArray();
			rightLine = new VertexArray();
			// A segment that sets error uses continue, so the loop breaks at the top of the next
			// pass.
			for (idx = 0; idx < segmentKeys.Length; idx++)
			{
				if (error != null)
				{
					break;
				}
				segmentData = new DataItem();
				// An entry that is not a directory is skipped without advancing the start points.
				segment = segments.get(segmentKeys[idx]);
				if (segment != null && segment.isDir())
				{
					segmentWidth = 0;
					length = 0;
					lengthSide = "";
					side = "";
					segment.get("WIDTH", ref segmentWidth);
					width = segmentWidth - leftStringWidth - rightStringWidth;
					// LEN/SIDE names the side the entered length belongs to ("A" or "I"), and the
					// length is read from LEN/<that side>. The opposite side's length is derived
					// below.
					segment.get(new string[] { "LEN", "SIDE" }, ref lengthSide);
					segment.get(new string[] { "LEN", lengthSide }, ref length);
					segment.get("SIDE", ref side);
					isFirst = idx == 0;
					isLast = idx == segmentKeys.Length - 1;
					isMiddle = !isFirst && !isLast;
					// nextKey is set only when the next sorted key is an int; otherwise the
					// segment falls through to the last-segment or straight branch.
					nextKey = default;
					if (!isLast && segmentKeys[idx + 1].GetType() == typeof(int))
					{
						nextKey = (int)segmentKeys[idx + 1];
					}
					if (nextKey.HasValue)
					{
						nextSegment = segments.get(nextKey);
						// If the next segment is missing, this segment is dropped entirely: no
						// data is stored and the points do not advance.
						if (nextSegment == null || !nextSegment.isDir())
						{
							continue;
						}
						nextSide = "";
						nextDir = 0;
						nextWidth = 0;
						nextSegment.get("SIDE", ref nextSide);
						nextSegment.get("DIR", ref nextDir);
						nextSegment.get("WIDTH", ref nextWidth);
						// A right turn subtracts DIR from the heading and a left turn adds it, and
						// the sum is passed through Main.gAng. For example, heading π/2 with next
						// R and DIR π/2 gives 0 (+x).
						nextDirection = Main.gAng(nextSide == "R" ? direction - nextDir : direction + nextDir);
						leftEnd = new Point3d();
						rightEnd = new Point3d();
						edge = null;
						measureLeft = (lengthSide == "I" && nextSide == "R") || (lengthSide != "I" && nextSide != "R");
						if (isFirst || side == nextSide)
						{
							measureLeft = !measureLeft;
						}
						// The measured end is found by laying off length along the current
						// heading. The opposite end is where the opposite side line meets the next
						// segment's edge, placed nextWidth across from the measured end
						// perpendicular to nextDirection. edge spans that derived side.
						if (measureLeft)
						{
							leftEnd = Main.polar(leftStart, direction, length);
							rightBase = Main.polar(leftEnd, nextDirection - System.Math.PI / 2, nextWidth);
							Main.inters(rightStart, Main.polar(rightStart, direction, 1), rightBase, Main.polar(rightBase, nextDirection, 1), false, ref rightEnd);
							edge = new Vertex(rightStart, rightEnd);
						}
						else
						{
							rightEnd = Main.polar(rightStart, direction, length);
							leftBase = Main.polar(rightEnd, nextDirection + System.Math.PI / 2, nextWidth);
							Main.inters(leftStart, Main.polar(leftStart, direction, 1), leftBase, Main.polar(leftBase, nextDirection, 1), false, ref leftEnd);
							edge = new Vertex(leftStart, leftEnd);
						}
						// otherLength is the derived side's length. It is stored as the LEN of the
						// side not entered.
						otherLength = edge.bulgLen();
						// A with a right turn: a zero edge on the first segment is flagged
						// NO_EDGE. An edge whose tangent at its start departs from the heading by
						// more than tolerance means the derived end lies behind the start, so an
						// error is raised.
						if (lengthSide == "A" && nextSide == "R")
						{
							if (isFirst || side == "R")
							{
								if ((isFirst || isLast) && otherLength == 0)
								{
									segmentData.set(new string[] { "RIGHT", "NO_EDGE" }, 1);
								}
								else if (System.Math.Abs(Main.gAng(edge.wTan(rightStart)) - direction) > tolerance)
								{
									// Suggested length = length + edge length, plus the stairwell
									// for a middle segment, and at least tolerance. Example:
									// length 800, edge running back 200, stairwell 100, middle
									// segment gives 1100.
									rightExtension = otherLength + (isMiddle ? stairwell : 0);
									if (rightExtension < tolerance)
									{
										rightExtension = tolerance;
									}
									error = new DataItem();
									error.set(new object[] { "ERROR", "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide }, length + rightExtension);
								}
								else if (isMiddle && otherLength < stairwell)
								{
									rightGap = stairwell - otherLength;
									if (System.Math.Abs(rightGap) < tolerance)
									{
										rightGap = tolerance;
									}
									error = new DataItem();
									error.set(new object[] { "ERROR", "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide }, length + rightGap);
								}
							}
							else if (otherLength == 0)
							{
								segmentData.set(new string[] { "LEFT", "NO_EDGE" }, 1);
							}
							else if (System.Math.Abs(Main.gAng(edge.wTan(leftStart)) - direction) > tolerance)
							{
								error = new DataItem();
								error.set(new object[] { "ERROR", "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide }, length + otherLength);
							}
							else if (isMiddle && otherLength < stairwell)
							{
								leftGap = stairwell - otherLength;
								if (System.Math.Abs(leftGap) < tolerance)
								{
									leftGap = tolerance;
								}
								error = new DataItem();
								error.set(new object[] { "ERROR", "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide }, length + leftGap);
							}
						}
						else if (lengthSide == "I" && nextSide == "R")
						{
							if (side != "R")
							{
								MessageBox.Show("Stair_calc_course", Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
						}
						else if (lengthSide == "A" && nextSide == "L")
						{
							if (isFirst || side == "L")
							{
								if (otherLength == 0)
								{
									segmentData.set(new string[] { "LEFT", "NO_EDGE" }, 1);
								}
								else if (System.Math.Abs(Main.gAng(edge.wTan(leftStart)) - direction) > tolerance)
								{
									leftExtension = otherLength;
									error = new DataItem();
									error.set(new object[] { "ERROR", "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide }, length + leftExtension);
								}
								else if (isMiddle && otherLength < stairwell)
								{
									leftGap2 = stairwell - otherLength;
									if (leftGap2 < tolerance)
									{
										leftGap2 = tolerance;
									}
									error = new DataItem();
									error.set(new object[] { "ERROR", "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide }, length + leftGap2);
								}
							}
							else if (otherLength == 0)
							{
								segmentData.set(new string[] { "RIGHT", "NO_EDGE" }, 1);
							}
							else if (System.Math.Abs(Main.gAng(edge.wTan(rightStart)) - direction) > tolerance)
							{
								error = new DataItem();
								error.set(new object[] { "ERROR", "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide }, length + otherLength);
							}
							else if (isMiddle && otherLength < stairwell)
							{
								rightGap2 = stairwell - otherLength;
								if (rightGap2 < tolerance)
								{
									rightGap2 = tolerance;
								}
								error = new DataItem();
								error.set(new object[] { "ERROR", "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide }, length + rightGap2);
							}
						}
						if (error != null)
						{
							continue;
						}
						leftInnerEnd = new Point3d();
						rightInnerEnd = new Point3d();
						// Each outer end is offset inward by the string width perpendicular to
						// both the current and the next heading, and the two offset lines are
						// intersected. This mitres the inner line at the bend. The left offset is
						// negative toward direction + π/2; the right offset is positive.
						offsetA = Main.polar(leftEnd, direction + System.Math.PI / 2, -leftStringWidth);
						offsetB = Main.polar(leftEnd, nextDirection + System.Math.PI / 2, -leftStringWidth);
						Main.inters(offsetA, Main.polar(offsetA, direction, 1), offsetB, Main.polar(offsetB, nextDirection, 1), false, ref leftInnerEnd);
						offsetA = Main.polar(rightEnd, direction + System.Math.PI / 2, rightStringWidth);
						offsetB = Main.polar(rightEnd, nextDirection + System.Math.PI / 2, rightStringWidth);
						Main.inters(offsetA, Main.polar(offsetA, direction, 1), offsetB, Main.polar(offsetB, nextDirection, 1), false, ref rightInnerEnd);
						// The outline runs leftInner, rightInner, rightInnerEnd, leftInnerEnd and
						// back. Edge 1 is the right side forward and edge 3 reversed is the left
						// side forward, so both side lines run along the course.
						outline = new VertexArray(new Vertex(leftInner, rightInner));
						outline.append(rightInnerEnd);
						outline.append(leftInnerEnd);
						outline.append(leftInner);
						segmentData.set(new string[] { "LOCAL", "OUTL" }, outline.norm());
						segmentData.set(new string[] { "LEN", "SIDE" }, lengthSide);
						segmentData.set(new string[] { "LEN", lengthSide }, length);
						segmentData.set(new string[] { "LEN", lengthSide == "A" ? "I" : "A" }, otherLength);
						leftLine.append(outline.getVertex(3).revert());
						rightLine.append(outline.getVertex(1));
						// The inner and outer points and the heading advance to this segment's
						// ends, so the next segment starts at the shared bend.
						leftInner = new Point3d(leftInnerEnd);
						rightInner = new Point3d(rightInnerEnd);
						// Both the entered and the derived length are written back into obj's
						// course data.
						obj.set(new object[] { "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide }, length);
						obj.set(new object[] { "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide == "A" ? "I" : "A" }, otherLength);
						outline0 = new VertexArray(new Vertex(leftStart, rightStart));
						outline0.append(rightEnd);
						outline0.append(leftEnd);
						outline0.append(leftStart);
						segmentData.set(new string[] { "LOCAL", "OUTL0" }, outline0.norm());
						leftLine0.append(outline0.getVertex(3).revert());
						rightLine0.append(outline0.getVertex(1));
						leftStart = new Point3d(leftEnd);
						rightStart = new Point3d(rightEnd);
						direction = nextDirection;
					}
					else if (isLast && !isFirst)
					{
						lastLeftEnd = new Point3d();
						lastRightEnd = new Point3d();
						lastLeftInner = new Point3d();
						lastRightInner = new Point3d();
						lastEdge = null;
						lastOtherLength = 0;
						// LEN A: the length is laid off on the outer line opposite the turn side.
						// The end is cut at the inner string point across to the other inner line
						// and then pushed out by that string width. The derived edge gets the
						// backward check without a stairwell.
						if (lengthSide == "A")
						{
							if (side == "R")
							{
								lastLeftEnd = Main.polar(leftStart, direction, length);
								lastLeftInner = Main.polar(lastLeftEnd, direction - System.Math.PI / 2, leftStringWidth);
								Main.inters(lastLeftInner, Main.polar(lastLeftInner, direction + (incisionEnd.HasValue ? incisionEnd.Value : System.Math.PI / 2), 1), rightInner, Main.polar(rightInner, direction, 1), false, ref lastRightInner);
								lastRightEnd = Main.polar(lastRightInner, direction - System.Math.PI / 2, rightStringWidth);
								lastEdge = new Vertex(rightStart, lastRightEnd);
								lastOtherLength = lastEdge.bulgLen();
								if (lastOtherLength == 0)
								{
									segmentData.set(new string[] { "RIGHT", "NO_EDGE" }, 1);
								}
								else if (System.Math.Abs(Main.gAng(lastEdge.wTan(rightStart)) - direction) > tolerance)
								{
									error = new DataItem();
									error.set(new object[] { "ERROR", "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide }, length + lastOtherLength);
								}
							}
							else
							{
								lastRightEnd = Main.polar(rightStart, direction, length);
								lastRightInner = Main.polar(lastRightEnd, direction + System.Math.PI / 2, rightStringWidth);
								Main.inters(lastRightInner, Main.polar(lastRightInner, direction - (incisionEnd.HasValue ? incisionEnd.Value : System.Math.PI / 2), 1), leftInner, Main.polar(leftInner, direction, 1), false, ref lastLeftInner);
								lastLeftEnd = Main.polar(lastLeftInner, direction + System.Math.PI / 2, leftStringWidth);
								lastEdge = new Vertex(leftStart, lastLeftEnd);
								lastOtherLength = lastEdge.bulgLen();
								if (lastOtherLength == 0)
								{
									segmentData.set(new string[] { "LEFT", "NO_EDGE" }, 1);
								}
								else if (System.Math.Abs(Main.gAng(lastEdge.wTan(leftStart)) - direction) > tolerance)
								{
									error = new DataItem();
									error.set(new object[] { "ERROR", "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide }, length + lastOtherLength);
								}
							}
						}
						else if (lengthSide == "I")
						{
							if (side == "R")
							{
								lastRightEnd = Main.polar(rightStart, direction, length);
								Main.inters(lastRightEnd, Main.polar(lastRightEnd, direction + (incisionEnd.HasValue ? incisionEnd.Value : System.Math.PI / 2), 1), leftStart, Main.polar(leftStart, direction, 1), false, ref lastLeftEnd);
								lastEdge = new Vertex(leftStart, lastLeftEnd);
								lastOtherLength = lastEdge.bulgLen();
							}
							else
							{
								lastLeftEnd = Main.polar(leftStart, direction, length);
								Main.inters(lastLeftEnd, Main.polar(lastLeftEnd, direction - (incisionEnd.HasValue ? incisionEnd.Value : System.Math.PI / 2), 1), rightStart, Main.polar(rightStart, direction, 1), false, ref lastRightEnd);
								lastEdge = new Vertex(rightStart, lastRightEnd);
								lastOtherLength = lastEdge.bulgLen();
							}
						}
						if (error != null)
						{
							continue;
						}
						// The inner lines meet perpendiculars raised at the outer end points.
						if (lengthSide == "I")
						{
							Main.inters(leftInner, Main.polar(leftInner, direction, 1), lastLeftEnd, Main.polar(lastLeftEnd, direction + System.Math.PI / 2, 1), false, ref lastLeftInner);
							// The second line starts at lastRightEnd and is anchored there, as
							// the first one is at lastLeftEnd.
							Main.inters(rightInner, Main.polar(rightInner, direction, 1), lastRightEnd, Main.polar(lastRightEnd, direction + System.Math.PI / 2, 1), false, ref lastRightInner);
						}
						lastOutline = new VertexArray(new Vertex(leftInner, rightInner));
						lastOutline.append(lastRightInner);
						lastOutline.append(lastLeftInner);
						lastOutline.append(leftInner);
						segmentData.set(new string[] { "LOCAL", "OUTL" }, lastOutline.norm());
						segmentData.set(new string[] { "LEN", "SIDE" }, lengthSide);
						segmentData.set(new string[] { "LEN", lengthSide }, length);
						segmentData.set(new string[] { "LEN", lengthSide == "A" ? "I" : "A" }, lastOtherLength);
						leftLine.append(lastOutline.getVertex(3).revert());
						rightLine.append(lastOutline.getVertex(1));
						leftInner = new Point3d(lastLeftInner);
						rightInner = new Point3d(lastRightInner);
						obj.set(new object[] { "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide }, length);
						obj.set(new object[] { "C", c, "SEGM", segmentKeys[idx], "LEN", lengthSide == "A" ? "I" : "A" }, lastOtherLength);
						lastOutline0 = new VertexArray(new Vertex(leftStart, rightStart));
						lastOutline0.append(lastRightEnd);
						lastOutline0.append(lastLeftEnd);
						lastOutline0.append(leftStart);
						segmentData.set(new string[] { "LOCAL", "OUTL0" }, lastOutline0.norm());
						leftLine0.append(lastOutline0.getVertex(3).revert());
						rightLine0.append(lastOutline0.getVertex(1));
						leftStart = new Point3d(lastLeftEnd);
						rightStart = new Point3d(lastRightEnd);
					}
					else
					{
						shift = 0;
						if (startShift.HasValue)
						{
							shift += startShift.Value;
						}
						if (endShift.HasValue)
						{
							shift += endShift.Value;
						}
						if (lengthSide == "A")
						{
							shift = -shift;
						}
						shiftLeft = (lengthSide == "I" && side == "R") || (lengthSide != "I" && side != "R");
						endLeft = Main.polar(leftStart, direction, length + (shiftLeft ? shift : 0));
						endRight = Main.polar(rightStart, direction, length + (shiftLeft ? 0 : shift));
						leftEdge = new Vertex(leftStart, endLeft);
						rightEdge = new Vertex(rightStart, endRight);
						// The inner length is the edge on the segment's own SIDE. Both lengths are
						// written to obj, while segmentData gets only LEN/SIDE.
						innerLength = side == "R" ? rightEdge.bulgLen() : leftEdge.bulgLen();
						outerLength = side == "R" ? leftEdge.bulgLen() : rightEdge.bulgLen();
						innerLeft = new Point3d();
						innerRight = new Point3d();
						// The inner ends are where the inner lines meet the end line
						// endLeft–endRight, so the inset outline shares the slanted end.
						Main.inters(leftInner, Main.polar(leftInner, direction, 1), endLeft, endRight, false, ref innerLeft);
						Main.inters(rightInner, Main.polar(rightInner, direction, 1), endLeft, endRight, false, ref innerRight);
						straightOutline = new VertexArray(new Vertex(leftInner, rightInner));
						straightOutline.append(innerRight);
						straightOutline.append(innerLeft);
						straightOutline.append(leftInner);
						segmentData.set(new string[] { "LOCAL", "OUTL" }, straightOutline.norm());
						segmentData.set(new string[] { "LEN", "SIDE" }, lengthSide);
						leftLine.append(straightOutline.getVertex(3).revert());
						rightLine.append(straightOutline.getVertex(1));
						obj.set(new object[] { "C", c, "SEGM", segmentKeys[idx], "LEN", "I" }, innerLength);
						obj.set(new object[] { "C", c, "SEGM", segmentKeys[idx], "LEN", "A" }, outerLength);
						straightOutline0 = new VertexArray(new Vertex(leftStart, rightStart));
						straightOutline0.append(endRight);
						straightOutline0.append(endLeft);
						straightOutline0.append(leftStart);
						segmentData.set(new string[] { "LOCAL", "OUTL0" }, straightOutline0.norm());
						leftLine0.append(straightOutline0.getVertex(3).revert());
						rightLine0.append(straightOutline0.getVertex(1));
						leftStart = new Point3d(endLeft);
						rightStart = new Point3d(endRight);
					}
					result.set(new object[] { "SEGM", segmentKeys[idx] }, segmentData);
				}
			}
			// The error item is returned alone and the partial result is discarded.
			if (error != null)
			{
				return error;
			}
			// startVertex spans the inner start corners from left to right, and endVertex spans
			// the inner end corners from right to left. Both trim the walk line and serve as
			// incision edges.
			startVertex = new Vertex(leftLine.getVertex(0).p1, rightLine.getVertex(0).p1);
			endVertex = new Vertex(rightLine.getVertex(-1).p2, leftLine.getVertex(-1).p2);
			walkRadius = 0;
			obj.lobjGet(new string[] { "DEFAULT", "COURSE", "WALK_R" }, ref walkRadius);
			walkSide = "";
			// A walk side is taken from the segment sides only for a course without LANDING whose
			// segment type is not LIN. Otherwise "" is passed.
			if (obj.get(new object[] { "C", c, "LANDING" }) == null && cpl_stair_segment_ctype(obj, c) != "LIN")
			{
				walkSide = cpl_stair_segment_sides(obj, c);
			}
			walkLine = null;
			if (walkSide == "R" || walkSide == "L")
			{
				walkLine = cpl_stair_calc_course_walkline(obj, c, walkSide == "R" ? "RIGHT" : "LEFT", leftLine0, rightLine0);
			}
			else
			{
				walkLine = cpl_stair_calc_course_walkline(obj, c, "", leftLine0, rightLine0);
			}
			walkStart = new Point3d();
			walkEnd = new Point3d();
			// The walk line's first and last edges are made to meet the inner start and end edges
			// and then filleted with WALK_R. WALK holds the filleted line and WALK0 the trimmed
			// one.
			Main.inters(startVertex.p1, startVertex.p2, walkLine.getVertex(0).p1, walkLine.getVertex(0).p2, false, ref walkStart);
			Main.inters(endVertex.p1, endVertex.p2, walkLine.getVertex(-1).p1, walkLine.getVertex(-1).p2, false, ref walkEnd);
			walkLine.setStartPoint(walkStart);
			walkLine.setEndPoint(walkEnd);
			walkFillet = Main.gVlFillet(walkLine, walkRadius);
			result.set(new string[] { "LEFT", "VL" }, leftLine);
			result.set(new string[] { "RIGHT", "VL" }, rightLine);
			result.set(new string[] { "LEFT", "VL0" }, leftLine0);
			result.set(new string[] { "RIGHT", "VL0" }, rightLine0);
			result.set("WALK", new Vertex2Array(walkFillet));
			result.set("WALK0", walkLine);
			// Incision edges are stored only when the incision survived the first/last course
			// check.
			if (incisionStart.HasValue)
			{
				result.set(new string[] { "INCISION", "START", "VX" }, startVertex);
			}
			if (incisionEnd.HasValue)
			{
				result.set(new string[] { "INCISION", "END", "VX" }, endVertex);
			}
			// A string line is a copy of the outer line offset by the beam width, positive on the
			// left and negative on the right. It is built only when the string width is nonzero
			// and differs from the beam width.
			if (leftStringWidth != 0 && leftStringWidth != beamWidth)
			{
				leftString = new VertexArray(leftLine0);
				leftString.offset(beamWidth);
				result.set(new string[] { "LEFT", "VL_STRING" }, leftString);
			}
			if (rightStringWidth != 0 && rightStringWidth != beamWidth)
			{
				rightString = new VertexArray(rightLine0);
				rightString.offset(-beamWidth);
				result.set(new string[] { "RIGHT", "VL_STRING" }, rightString);
			}
			result.set("RAILING", cpl_stair_calc_course_handrail(obj, c, leftLine0, rightLine0));
			leftMin = new Point3d();
			leftMax = new Point3d();
			rightMin = new Point3d();
			rightMax = new Point3d();
			// Landing or distortion processing runs only when the y extents of the two outer lines
			// overlap. If one lies at or below the other's minimum y, the result is returned as
			// is.
			leftLine0.extents(ref leftMin, ref leftMax);
			rightLine0.extents(ref rightMin, ref rightMax);
			if (leftMax.y <= rightMin.y || rightMax.y <= leftMin.y)
			{
				return result;
			}
			// A course with LANDING gets landing processing and any other course gets distortion.
			// Both update result through ref.
			if (obj.get(new object[] { "C", c, "LANDING" }) != null)
			{
				cpl_stair_calc_course_landing(obj, ref result, c);
			}
			else
			{
				cpl_stair_calc_course_distort(obj, ref result, c);
			}
			return result;
		}
	}
}
