/*
 * Wraps native geometry and data records in managed classes. Each wrapper holds a raw pointer
 * field, and most methods pass it to an NM call and return this, so calls can be chained.
 * Constructors obtain a block, run the matching NM init call on it, and hand the block back
 * through a finally if init throws. Copies and element reads build new wrapper objects through the
 * copy constructors, while setVertexArrayAt and setVertexArrayExAt write into the parent's
 * element. In the pointer-holding wrappers, both branches of Dispose(bool) reach _Dispose_, either
 * directly or through _Closed_.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DalreLor
{
	public partial class Vertex
	{
		/// <summary>
		/// Start and end points of the span. Constructors give each field a new Point3d object, so
		/// the fields never alias the caller's points.
		/// </summary>
		public Point3d p1;
		public Point3d p2;
		/// <summary>
		/// Only the exact value 0.0 makes cen() use mid(). Any other value, however small, goes to
		/// center().
		/// </summary>
		public double bulg;
		// toString
		public override string ToString()
		{
			// Example: bulg 0.5 gives "((<p1>) 0.5 (<p2>))", with the points in Point3d.ToString
			// form. The double follows the current culture, so under a comma culture it prints as
			// 0,5.
			return "((" + this.p1.ToString() + ") " + this.bulg + " (" + this.p2.ToString() + "))";
		}

		public Vertex(Point3d _p1, Point3d _p2, double _bulg)
		{
			this.p1 = new Point3d(_p1);
			this.p2 = new Point3d(_p2);
			this.bulg = _bulg;
		}

		/// <summary>
		/// Leaves bulg at 0.0, so cen() on this vertex takes the mid() path.
		/// </summary>
		public Vertex(Point3d _p1, Point3d _p2)
		{
			this.p1 = new Point3d(_p1);
			this.p2 = new Point3d(_p2);
			this.bulg = 0.0;
		}

		//копир конструктор
		public Vertex(Vertex other)
		{
			// Used by reverse and by VertexArray.Equal, which copy vertices before working on
			// them.
			this.p1 = new Point3d(other.p1);
			this.p2 = new Point3d(other.p2);
			this.bulg = other.bulg;
		}

		public Vertex()
		{
			this.p1 = new Point3d();
			this.p2 = new Point3d();
			this.bulg = 0.0;
		}
		// центр дуги или середина отрезка
		public Point3d cen()
		{
			Point3d result;
			// This is an exact comparison. -0.0 also equals 0.0 and takes mid(), while 1e-12 takes
			// center().
			if (this.bulg == 0.0)
			{
				result = this.mid();
			}
			else
			{
				result = this.center();
			}
			return result;
		}

		// reverse
		public Vertex reverse()
		{
			// revert runs on a copy, so the receiver keeps its orientation and the caller gets the
			// new vertex.
			return new Vertex(this).revert();
		}

		// setStartPoint
		public Vertex setStartPoint(Point3d p)
		{
			// The one-argument setter passes true to the two-argument overload, so true is the
			// default for that flag.
			return this.setStartPoint(p, true);
		}

		// setEndPoint
		public Vertex setEndPoint(Point3d p)
		{
			// Same default as setStartPoint: the flag is always true here.
			return this.setEndPoint(p, true);
		}
	}
	public partial class VertexArray : IDisposable
	{
		/// <summary>
		/// Pointer to the native array, read fresh by every method. It ends up null if NM.@new
		/// returned null in a constructor.
		/// </summary>
		public unsafe CCplVertexArray* m_pVl;
		// toString
		public override unsafe string ToString()
		{
			int n;
			// The length is re-read on every loop test. Two vertices give "([len=2]\n  (...)\n
			// (...)\n)". An empty array skips the do-while through the if and gives "([len=0]\n)".
			string text = "([len=" + NM.ArrayLength((CCplArray*)this.m_pVl).ToString() + "]";
			n = 0;
			if (0 < NM.ArrayLength((CCplArray*)this.m_pVl))
			{
				do
				{
					text = text + "\n  " + this.getVertex(n).ToString();
					n++;
				}
				while (n < NM.ArrayLength((CCplArray*)this.m_pVl));
			}
			return text + "\n)";
		}

		//копир конструктор C#
		public unsafe VertexArray(CCplVertexArray* other)
		{
			// constructed becomes true only after VertexArrayInit returns. If init throws, the
			// finally passes the block to NM.delete with the same size given to NM.@new, the
			// exception propagates, and m_pVl is never assigned. A null block skips init and
			// leaves m_pVl null.
			CCplVertexArray* m_pVl = (CCplVertexArray*)NM.@new(56uL);
			bool constructed = false;
			CCplVertexArray* ptr;
			try
			{
				if (m_pVl != null)
				{
					ptr = NM.VertexArrayInit(m_pVl, other);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.delete((void*)m_pVl, 56uL);
				}
			}
			this.m_pVl = ptr;
		}

		//копир конструктор C#
		public unsafe VertexArray(VertexArray other)
		{
			// Same guard as the pointer constructor, with other.m_pVl as the init source. reverse
			// and getTransformedCopy get their separate array through this constructor.
			CCplVertexArray* m_pVl = (CCplVertexArray*)NM.@new(56uL);
			bool constructed = false;
			CCplVertexArray* ptr;
			try
			{
				if (m_pVl != null)
				{
					ptr = NM.VertexArrayInit(m_pVl, other.m_pVl);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.delete((void*)m_pVl, 56uL);
				}
			}
			this.m_pVl = ptr;
		}

		//конструктор без параметров C#
		public unsafe VertexArray()
		{
			// Same guard, but init runs with no source array.
			CCplVertexArray* m_pVl = (CCplVertexArray*)NM.@new(56uL);
			bool constructed = false;
			CCplVertexArray* ptr;
			try
			{
				if (m_pVl != null)
				{
					ptr = NM.VertexArrayInit(m_pVl);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.delete((void*)m_pVl, 56uL);
				}
			}
			this.m_pVl = ptr;
		}
		// Dispose()
		private void _Closed_()
		{
			// Reached from Dispose(true). Dispose(false) calls _Dispose_ directly, so both paths
			// end in the same place.
			this._Dispose_();
		}

		// norm
		public unsafe VertexArray norm([MarshalAs(UnmanagedType.U1)] bool keepStartp)
		{
			// Works on this array in place and returns it for chaining. The parameterless norm()
			// is this call with keepStartp false.
			NM.VertexArrayNorm(this.m_pVl, keepStartp);
			return this;
		}

		// norm
		public unsafe VertexArray norm()
		{
			NM.VertexArrayNorm(this.m_pVl, false);
			return this;
		}

		// revert
		public unsafe VertexArray revert()
		{
			// Flips this array itself. Use reverse to leave the receiver untouched.
			NM.VertexArrayRevert(this.m_pVl);
			return this;
		}

		// reverse
		public unsafe VertexArray reverse()
		{
			// Runs VertexArrayRevert on a copy made by the copy constructor and returns that copy.
			VertexArray vertexArray = new VertexArray(this);
			NM.VertexArrayRevert(vertexArray.m_pVl);
			return vertexArray;
		}

		// getTransformedCopy
		public VertexArray getTransformedCopy(Matrix3d mtx)
		{
			// transformBy runs on the new copy, not on this array.
			return new VertexArray(this).transformBy(mtx);
		}

		// append
		public unsafe VertexArray append(VertexArray vl)
		{
			// Passing this as vl hands the same pointer in as both arguments.
			NM.VertexArrayAppend(this.m_pVl, vl.m_pVl);
			return this;
		}

		// remove
		public unsafe VertexArray remove(int n)
		{
			// The (uint) cast turns a negative n into a large index, e.g. -1 becomes 4294967295.
			// This overload passes doKorr false.
			NM.VertexArrayRemove(this.m_pVl, (uint)n, false);
			return this;
		}

		// remove
		public unsafe VertexArray remove(int n, [MarshalAs(UnmanagedType.U1)] bool doKorr)
		{
			NM.VertexArrayRemove(this.m_pVl, (uint)n, doKorr);
			return this;
		}

		// len
		public unsafe int len()
		{
			// Vertex count. geomLength returns NM.VertexArrayGeomLength's double instead.
			return NM.ArrayLength((CCplArray*)this.m_pVl);
		}

		// geomLength
		public unsafe double geomLength()
		{
			return NM.VertexArrayGeomLength(this.m_pVl);
		}

		// isClosed
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isClosed()
		{
			return NM.VertexArrayIsClosed(this.m_pVl);
		}

		// normal
		public unsafe Vector3d normal()
		{
			// The NM result is wrapped in a new Vector3d before it is returned.
			return new Vector3d(NM.VertexArrayNormal(this.m_pVl));
		}

		// isContinuous
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isContinuous()
		{
			return NM.VertexArrayIsContinuous(this.m_pVl);
		}

		// close
		public unsafe VertexArray close()
		{
			// close() defaults closeEnd to false, while offset(off) defaults doClose to true. The
			// defaults differ between the two.
			NM.VertexArrayClose(this.m_pVl, false);
			return this;
		}

		// close
		public unsafe VertexArray close([MarshalAs(UnmanagedType.U1)] bool closeEnd)
		{
			NM.VertexArrayClose(this.m_pVl, closeEnd);
			return this;
		}

		// offset
		public unsafe VertexArray offset(double off)
		{
			// The one-argument offset passes doClose true.
			NM.VertexArrayOffset(this.m_pVl, off, true);
			return this;
		}

		// offset
		public unsafe VertexArray offset(double off, [MarshalAs(UnmanagedType.U1)] bool doClose)
		{
			NM.VertexArrayOffset(this.m_pVl, off, doClose);
			return this;
		}

		// Equal
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Equal(VertexArray vl, double tol)
		{
			int i;
			// Arrays with different counts fail at once. Two empty arrays compare equal, because
			// the loop body never runs.
			if (NM.ArrayLength((CCplArray*)this.m_pVl) != NM.ArrayLength((CCplArray*)vl.m_pVl))
			{
				return false;
			}
			Vertex vertex;
			Vertex vertex2;
			for (i = 0; i < NM.ArrayLength((CCplArray*)vl.m_pVl); i++)
			{
				// Both sides go through the Vertex copy constructor before any field is read.
				vertex2 = new Vertex(this.getVertex(i));
				vertex = new Vertex(vl.getVertex(i));
				double num = vertex2.p1.x - vertex.p1.x;
				bool flag;
				// A component passes only if |difference| < |tol| strictly. A negative tol
				// therefore acts like its absolute value, and tol 0 fails every vertex. Example:
				// with tol 0.001, p1.x 1.0 against 1.0004 passes, while 1.0 against 1.002 fails.
				if (NM.fabs(num) < NM.fabs(tol))
				{
					num = vertex2.p1.y - vertex.p1.y;
					if (NM.fabs(num) < NM.fabs(tol))
					{
						num = vertex2.p1.z - vertex.p1.z;
						flag = (NM.fabs(num) < NM.fabs(tol));
					}
					else
					{
						flag = false;
					}
				}
				else
				{
					flag = false;
				}
				bool flag2 = flag;
				// bulg uses the same tolerance as the coordinates, so a bulg difference of 0.0005
				// passes under tol 0.001.
				num = vertex2.bulg - vertex.bulg;
				flag = (NM.fabs(num) < NM.fabs(tol));
				bool flag3 = flag;
				num = vertex2.p2.x - vertex.p2.x;
				bool flag4;
				if (NM.fabs(num) < NM.fabs(tol))
				{
					num = vertex2.p2.y - vertex.p2.y;
					if (NM.fabs(num) < NM.fabs(tol))
					{
						num = vertex2.p2.z - vertex.p2.z;
						flag4 = (NM.fabs(num) < NM.fabs(tol));
					}
					else
					{
						flag4 = false;
					}
				}
				else
				{
					flag4 = false;
				}
				// A vertex fails if any of p1, bulg or p2 fails. All three are computed before
				// this test, so p2 is checked even when p1 has already failed.
				if (!flag2 || !flag3 || !flag4)
				{
					return false;
				}
			}
			return true;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// true goes through _Closed_ and false calls _Dispose_ directly. Both paths reach
			// _Dispose_.
			if (A_0)
			{
				this._Closed_();
				return;
			}
			this._Dispose_();
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Once Dispose has run, the garbage collector is told not to finalize this object.
			GC.SuppressFinalize(this);
		}
	}
	public partial class VertexArrayEx : IDisposable
	{
		/// <summary>
		/// Native pointer for the extended array, handed out raw by op_Implicit and cast to
		/// CCplVertexArray* by getVl.
		/// </summary>
		public unsafe CCplVertexArrayEx* m_pVl;
		// копир конструктор C#
		public unsafe VertexArrayEx(CCplVertexArrayEx* other)
		{
			// Same construction guard as VertexArray, using its own block size for both NM.@new
			// and NM.delete.
			CCplVertexArrayEx* m_pVl = (CCplVertexArrayEx*)NM.@new(88uL);
			bool constructed = false;
			CCplVertexArrayEx* ptr;
			try
			{
				if (m_pVl != null)
				{
					ptr = NM.VertexArrayExInit(m_pVl, other);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.delete((void*)m_pVl, 88uL);
				}
			}
			this.m_pVl = ptr;
		}

		//копир конструктор C#
		public unsafe VertexArrayEx(VertexArrayEx other)
		{
			CCplVertexArrayEx* m_pVl = (CCplVertexArrayEx*)NM.@new(88uL);
			bool constructed = false;
			CCplVertexArrayEx* ptr;
			try
			{
				if (m_pVl != null)
				{
					// Copies from other's pointer. Vertex2ArrayEx.getVertexArrayEx uses the
					// pointer overload instead.
					ptr = NM.VertexArrayExInit(m_pVl, other.m_pVl);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.delete((void*)m_pVl, 88uL);
				}
			}
			this.m_pVl = ptr;
		}

		//конструктор без параметров C#
		public unsafe VertexArrayEx()
		{
			CCplVertexArrayEx* m_pVl = (CCplVertexArrayEx*)NM.@new(88uL);
			bool constructed = false;
			CCplVertexArrayEx* ptr;
			try
			{
				if (m_pVl != null)
				{
					ptr = NM.VertexArrayExInit(m_pVl);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.delete((void*)m_pVl, 88uL);
				}
			}
			this.m_pVl = ptr;
		}
		// Dispose()
		private void _Closed_()
		{
			this._Dispose_();
		}

		// len
		public unsafe int len()
		{
			// ArrayLength receives the pointer cast to CCplArray*, the same way VertexArray.len
			// does.
			return NM.ArrayLength((CCplArray*)this.m_pVl);
		}

		// operator*
		public unsafe CCplVertexArrayEx* op_Implicit()
		{
			// This is an ordinary method despite its name. It returns the stored pointer
			// unchanged, and Vertex2ArrayEx.append and setVertexArrayExAt pass that pointer to NM.
			return this.m_pVl;
		}

		// getVl
		public unsafe VertexArray getVl()
		{
			// Reinterprets this pointer as CCplVertexArray* and passes it to the VertexArray
			// pointer constructor. The result is a new wrapper with its own block, initialised by
			// VertexArrayInit from that source.
			return new VertexArray((CCplVertexArray*)this.m_pVl);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				this._Closed_();
				return;
			}
			this._Dispose_();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Point plus normal. Both fields are public and mutable, and transformBy changes them in
	/// place.
	/// </summary>
	public class Plane
	{
		public Point3d p;
		public Vector3d normal;
		// копир конструктор
		public Plane(Plane other)
		{
			this.p = new Point3d(other.p);
			this.normal = new Vector3d(other.normal);
		}

		public Plane()
		{
			this.p = new Point3d();
			// The default normal comes from Vector3d.kZAxis through new Vector3d, so the plane
			// never shares that static object.
			this.normal = new Vector3d(Vector3d.kZAxis);
		}
		// transformBy
		public Plane transformBy(Matrix3d mtx)
		{
			this.p.transformBy(mtx);
			this.normal.transformBy(mtx);
			// The normal is normalized after the transform so that a scaling matrix cannot leave
			// it at non-unit length. The plane itself is returned for chaining.
			this.normal.normalize();
			return this;
		}
	}
	public partial class DataKey : IDisposable
	{
		private unsafe CCplDataKey* m_pKey;
		// явный конструктор
		public unsafe DataKey(CCplDataKey* pKey)
		{
			// Stores the pointer exactly as given. Unlike the array wrappers, no init or copy runs
			// here.
			this.m_pKey = pKey;
		}
		// Dispose()
		private void _Closed_()
		{
			this._Dispose_();
		}

		// Equals
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool Equals(object obj)
		{
			// Returns false for null or for a different runtime type, even a subclass. Only then
			// are the two native keys compared through NM.DataKeyEquals.
			return obj != null && !(base.GetType() != obj.GetType()) && NM.DataKeyEquals(this.m_pKey, ((DataKey)obj).m_pKey);
		}

		// data() - указатель на структуру Cpl
		public unsafe CCplDataKey* data()
		{
			return this.m_pKey;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				this._Closed_();
				return;
			}
			this._Dispose_();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public partial class DataItem : IDisposable
	{
		// Dispose()
		private void _Closed_()
		{
			this._Dispose_();
		}

		// get
		[return: MarshalAs(UnmanagedType.U1)]
		public bool get(object key, ref object val)
		{
			bool result;
			string text = null;
			Ename ename = null;
			Color c = null;
			string[] arr = null;
			int[] arr2 = null;
			double[] arr3 = null;
			Vertex vertex = null;
			// val only selects a type: its runtime type is examined and its value is never passed
			// on. A null val returns false without looking at key.
			if (val == null)
			{
				result = false;
			}
			else
			{
				result = false;
				int value = 0;
				// Exact type checks run in this order: string, int, DateTime, double, Ename,
				// Color, string[], int[], double[], Vertex. Any other type, such as a boxed long
				// or float, returns false and leaves val unchanged. Example: val = 0 selects the
				// int overload, and on success val is replaced by the boxed result.
				if (val.GetType() == typeof(string))
				{
					text = null;
					result = this.get(key, ref text);
					if (result)
					{
						val = text;
					}
				}
				else
				{
					double value2 = 0.0;
					if (val.GetType() == typeof(int))
					{
						result = this.get(key, ref value);
						if (result)
						{
							val = value;
						}
					}
					else
					{
						DateTime value3;
						if (val.GetType() == typeof(DateTime))
						{
							value3 = default(DateTime);
							result = this.get(key, ref value3);
							if (result)
							{
								val = (object)value3;
							}
						}
						else
						{
							if (val.GetType() == typeof(double))
							{
								result = this.get(key, ref value2);
								if (result)
								{
									val = (object)value2;
								}
							}
							else
							{
								if (val.GetType() == typeof(Ename))
								{
									ename = null;
									result = this.get(key, ref ename);
									if (result)
									{
										val = ename;
									}
								}
								else
								{
									if (val.GetType() == typeof(Color))
									{
										c = null;
										result = this.get(key, ref c);
										if (result)
										{
											val = c;
										}
									}
									else
									{
										if (val.GetType() == typeof(string[]))
										{
											arr = null;
											result = this.get(key, ref arr);
											if (result)
											{
												val = arr;
											}
										}
										else
										{
											if (val.GetType() == typeof(int[]))
											{
												arr2 = null;
												result = this.get(key, ref arr2);
												if (result)
												{
													val = arr2;
												}
											}
											else
											{
												if (val.GetType() == typeof(double[]))
												{
													arr3 = null;
													result = this.get(key, ref arr3);
													if (result)
													{
														val = arr3;
													}
												}
												else
												{
													if (val.GetType() == typeof(Vertex))
													{
														// Only the Vertex branch hands the typed overload a
														// fresh object instead of null or a default value.
														vertex = new Vertex();
														result = this.get(key, ref vertex);
														if (result)
														{
															val = vertex;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		// get
		[return: MarshalAs(UnmanagedType.U1)]
		public bool get(object key, ref int? val)
		{
			// On failure val keeps whatever it held before; it is not set to null. Only a
			// successful read assigns it, so a null val stays null when the key is missing.
			bool flag;
			int num = 0;
			flag = this.get(key, ref num);
			bool result;
			if (flag)
			{
				int? num2 = num;
				val = num2;
				result = flag;
			}
			else
			{
				result = flag;
			}
			return result;
		}

		// get
		[return: MarshalAs(UnmanagedType.U1)]
		public bool get(object key, ref double? val)
		{
			// Same contract as the int? overload, built on the double overload.
			bool flag;
			double num = 0.0;
			flag = this.get(key, ref num);
			bool result;
			if (flag)
			{
				double? num2 = num;
				val = num2;
				result = flag;
			}
			else
			{
				result = flag;
			}
			return result;
		}

		// mergeFrom
		public DataItem mergeFrom(DataItem from)
		{
			// The one-argument merge passes false as the second argument of mergeFrom.
			return this.mergeFrom(from, false);
		}

		// sort
		public unsafe DataItem sort([MarshalAs(UnmanagedType.U1)] bool all)
		{
			// Items that are not directories are returned unchanged. Only a directory item reaches
			// DataDirSort.
			if (!NM.DataItemIsDir(this.m_pItem))
			{
				return this;
			}
			NM.DataDirSort(NM.DataItemGetDir(this.m_pItem), all);
			return this;
		}

		// sort
		public DataItem sort()
		{
			// The parameterless sort passes all false.
			return this.sort(false);
		}

		// isDir
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool isDir()
		{
			return NM.DataItemIsDir(this.m_pItem);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				this._Closed_();
				return;
			}
			this._Dispose_();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		public unsafe CCplDataItem* m_pItem;
		// явный конструктор
		public unsafe DataItem(CCplDataItem* pItem)
		{
			// Stores the pointer as given, with no init call.
			this.m_pItem = pItem;
		}

		// явный конструктор
		public unsafe DataItem()
		{
			// Uses the same guard as the array constructors, but pairs NM.Alloc with NM.Free
			// through NM.___CxxCallUnwindDelDtor instead of NM.@new with NM.delete.
			CCplDataItem* m_pItem = (CCplDataItem*)NM.Alloc(64uL);
			bool constructed = false;
			CCplDataItem* ptr;
			try
			{
				if (m_pItem != null)
				{
					ptr = NM.DataItemInit(m_pItem);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.___CxxCallUnwindDelDtor(&NM.Free, (void*)m_pItem);
				}
			}
			this.m_pItem = ptr;
		}
	}
	public class MatProp : IDisposable
	{
		/// <summary>
		/// Empty body: this class holds no native pointer of its own.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// The PropMode fields start at their default value, because the constructor only sets
		/// phys.
		/// </summary>
		public PropMode is_phys;
		public PropMode is_edge;
		public PropMode is_hatch;
		public PropMode is_lay;
		public PropMode is_omega;
		public PropMode is_form;
		public string name;
		public string top;
		public string label;
		public string[] edge;
		public string[] bot;
		public double[] omega;
		public DataItem phys;
		public int dec;
		public int adec;
		public int dimzin;
		public int dimazin;
		public double rnd;
		public double arnd;
		// явный конструктор
		public MatProp()
		{
			// phys is the only field given a value. The strings and arrays start null and the
			// numbers start at 0.
			this.phys = new DataItem();
		}
	}
	/// <summary>
	/// Plain data holder with no constructor, so every field starts at its type's default value.
	/// </summary>
	public class EdgeTab : IDisposable
	{
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		public double radius;
		public double qbd;
		public lUnit unit;
		public string name;
		public string label;
		public string vers;
		public string ang_mode;
		public double[][] edge;
	}
	public partial class MatMgr : IDisposable
	{
		private unsafe CCplMatMgr* m_pMgr;
		// явный конструктор
		public unsafe MatMgr()
		{
			// Same Alloc/Free construction guard as DataItem.
			CCplMatMgr* m_pMgr = (CCplMatMgr*)NM.Alloc(16uL);
			bool constructed = false;
			CCplMatMgr* ptr;
			try
			{
				if (m_pMgr != null)
				{
					ptr = NM.MatMgrInit(m_pMgr);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.___CxxCallUnwindDelDtor(&NM.Free, (void*)m_pMgr);
				}
			}
			this.m_pMgr = ptr;
		}
		// Dispose()
		private void _Closed_()
		{
			this._Dispose_();
		}

		// matTxt
		public DataItem matTxt(string[] res)
		{
			// The (string)null cast picks the matTxt overload whose second parameter takes a
			// string.
			return this.matTxt(res, (string)null);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Both branches call _Dispose_ directly, so the flag makes no difference here.
			if (A_0)
			{
				this._Dispose_();
				return;
			}
			this._Dispose_();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public partial class LayerProp : IDisposable
	{
		public unsafe BRAVATEC.CLayerProp* m_pLprop;
		// явный конструктор
		public unsafe LayerProp()
		{
			// Same Alloc/Free construction guard, using this class's block size.
			BRAVATEC.CLayerProp* m_pLprop = (BRAVATEC.CLayerProp*)NM.Alloc(168uL);
			bool constructed = false;
			BRAVATEC.CLayerProp* ptr;
			try
			{
				if (m_pLprop != null)
				{
					ptr = NM.LayerPropInit(m_pLprop);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.___CxxCallUnwindDelDtor(&NM.Free, (void*)m_pLprop);
				}
			}
			this.m_pLprop = ptr;
		}
		// Dispose()
		private void _Closed_()
		{
			this._Dispose_();
		}

		// reset
		public unsafe void reset()
		{
			NM.LayerPropReset(this.m_pLprop);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// As in MatMgr, both branches call _Dispose_ directly.
			if (A_0)
			{
				this._Dispose_();
				return;
			}
			this._Dispose_();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public partial class LayerMgr : IDisposable
	{
		private unsafe CCplLayerMgr* m_pMgr;
		// Dispose()
		private void _Closed_()
		{
			this._Dispose_();
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// true goes through _Closed_, false goes straight to _Dispose_, and both end in
			// _Dispose_.
			if (A_0)
			{
				this._Closed_();
				return;
			}
			this._Dispose_();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public partial class Vertex2Array : IDisposable
	{
		public unsafe CCplVertex2Array* m_pVll;
		// toString
		public override unsafe string ToString()
		{
			int n;
			// Each inner array's ToString follows "\n    ". Its vertex lines keep their own
			// two-space indent, so they sit left of the array header. Example: one array with one
			// vertex gives "([len=1]\n    ([len=1]\n  (...)\n)\n)".
			string text = "([len=" + ((int)NM.Vertex2ArrayLength(this.m_pVll)).ToString() + "]";
			n = 0;
			if (0 < (int)NM.Vertex2ArrayLength(this.m_pVll))
			{
				do
				{
					text = text + "\n    " + this.getVertexArray(n).ToString();
					n++;
				}
				while (n < (int)NM.Vertex2ArrayLength(this.m_pVll));
			}
			return text + "\n)";
		}

		// явный конструктор
		public unsafe Vertex2Array(VertexArray vl)
		{
			// Builds an empty array first, then appends vl through Vertex2ArrayAppendVl on the
			// newly assigned pointer.
			CCplVertex2Array* m_pVll = (CCplVertex2Array*)NM.Alloc(24uL);
			bool constructed = false;
			CCplVertex2Array* ptr;
			try
			{
				if (m_pVll != null)
				{
					ptr = NM.Vertex2ArrayInit(m_pVll);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.___CxxCallUnwindDelDtor(&NM.Free, (void*)m_pVll);
				}
			}
			this.m_pVll = ptr;
			NM.Vertex2ArrayAppendVl(ptr, vl.m_pVl);
		}

		//копир конструктор C#
		public unsafe Vertex2Array(Vertex2Array other)
		{
			CCplVertex2Array* m_pVll = (CCplVertex2Array*)NM.Alloc(24uL);
			bool constructed = false;
			CCplVertex2Array* ptr;
			try
			{
				if (m_pVll != null)
				{
					// Init takes other's pointer as its source, and getTransformedCopy relies on
					// this for its separate copy.
					ptr = NM.Vertex2ArrayInit(m_pVll, other.m_pVll);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.___CxxCallUnwindDelDtor(&NM.Free, (void*)m_pVll);
				}
			}
			this.m_pVll = ptr;
		}

		//конструктор без параметров C#
		public unsafe Vertex2Array()
		{
			CCplVertex2Array* m_pVll = (CCplVertex2Array*)NM.Alloc(24uL);
			bool constructed = false;
			CCplVertex2Array* ptr;
			try
			{
				if (m_pVll != null)
				{
					ptr = NM.Vertex2ArrayInit(m_pVll);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.___CxxCallUnwindDelDtor(&NM.Free, (void*)m_pVll);
				}
			}
			this.m_pVll = ptr;
		}
		// Dispose()
		private void _Closed_()
		{
			this._Dispose_();
		}

		// setLogicalLength
		public unsafe int setLogicalLength(int i)
		{
			// Overload choice follows the argument type: the literal 3 picks this int version,
			// which returns the NM result. 3u picks the uint version, which returns this for
			// chaining.
			return (int)NM.Vertex2ArraySetLogicalLength(this.m_pVll, (uint)i);
		}

		// setLogicalLength
		public unsafe Vertex2Array setLogicalLength(uint n)
		{
			NM.Vertex2ArraySetLogicalLength(this.m_pVll, n);
			return this;
		}

		// revert
		public unsafe Vertex2Array revert(Matrix3d mtx)
		{
			// Works on this array in place and returns it. The matrix argument is not passed on.
			NM.Vertex2ArrayRevert(this.m_pVll);
			return this;
		}

		// getTransformedCopy
		public Vertex2Array getTransformedCopy(Matrix3d mtx)
		{
			// transformBy runs on a new Vertex2Array built by the copy constructor, not on this
			// one.
			return new Vertex2Array(this).transformBy(mtx);
		}

		// getVertexArray
		public unsafe VertexArray getVertexArray(int n)
		{
			// Each call creates a new VertexArray with its own block, initialised from the element
			// pointer. Use setVertexArrayAt to write an element back into this array.
			return new VertexArray(NM.Vertex2ArrayAt(this.m_pVll, n));
		}

		// append
		public unsafe Vertex2Array append(Vertex2Array vll)
		{
			NM.Vertex2ArrayAppend(this.m_pVll, vll.m_pVll);
			return this;
		}

		// append
		public unsafe Vertex2Array append(VertexArray vl)
		{
			NM.Vertex2ArrayAppendVl(this.m_pVll, vl.m_pVl);
			return this;
		}

		// removeAt
		public unsafe Vertex2Array removeAt(int n)
		{
			// The (uint) cast maps a negative n to a large index, e.g. -1 becomes 4294967295.
			// insertAt casts its index the same way.
			NM.Vertex2ArrayRemoveAt(this.m_pVll, (uint)n);
			return this;
		}

		// len
		public unsafe int len()
		{
			return (int)NM.Vertex2ArrayLength(this.m_pVll);
		}

		// insertAt
		public unsafe Vertex2Array insertAt(int i, VertexArray vl)
		{
			NM.Vertex2ArrayInsertAt(this.m_pVll, (uint)i, vl.m_pVl);
			return this;
		}

		// setVertexArrayAt
		public unsafe Vertex2Array setVertexArrayAt(int i, VertexArray vl)
		{
			// Assigns into the element that Vertex2ArrayAt returns, so the change lands in this
			// array itself. The index stays an int here, as in getVertexArray.
			NM.VertexArrayAssign(NM.Vertex2ArrayAt(this.m_pVll, i), vl.m_pVl);
			return this;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				this._Closed_();
				return;
			}
			this._Dispose_();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public partial class Vertex2ArrayEx : IDisposable
	{
		// toString
		public override unsafe string ToString()
		{
			int n;
			// Same layout as Vertex2Array.ToString, with each element printed through
			// VertexArrayEx's ToString.
			string text = "([len=" + ((int)NM.Vertex2ArrayExLength(this.m_pVll)).ToString() + "]";
			n = 0;
			if (0 < (int)NM.Vertex2ArrayExLength(this.m_pVll))
			{
				do
				{
					text = text + "\n    " + this.getVertexArrayEx(n).ToString();
					n++;
				}
				while (n < (int)NM.Vertex2ArrayExLength(this.m_pVll));
			}
			return text + "\n)";
		}

		//копир конструктор C#
		public unsafe Vertex2ArrayEx(Vertex2ArrayEx other)
		{
			CCplVertex2ArrayEx* m_pVll = (CCplVertex2ArrayEx*)NM.Alloc(24uL);
			bool constructed = false;
			CCplVertex2ArrayEx* ptr;
			try
			{
				if (m_pVll != null)
				{
					// Same Alloc/Free construction guard as Vertex2Array, copying from other's
					// pointer.
					ptr = NM.Vertex2ArrayExInit(m_pVll, other.m_pVll);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.___CxxCallUnwindDelDtor(&NM.Free, (void*)m_pVll);
				}
			}
			this.m_pVll = ptr;
		}

		//конструктор без параметров C#
		public unsafe Vertex2ArrayEx()
		{
			CCplVertex2ArrayEx* m_pVll = (CCplVertex2ArrayEx*)NM.Alloc(24uL);
			bool constructed = false;
			CCplVertex2ArrayEx* ptr;
			try
			{
				if (m_pVll != null)
				{
					ptr = NM.Vertex2ArrayExInit(m_pVll);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					NM.___CxxCallUnwindDelDtor(&NM.Free, (void*)m_pVll);
				}
			}
			this.m_pVll = ptr;
		}
		// Dispose()
		private void _Closed_()
		{
			this._Dispose_();
		}

		// setLogicalLength
		public unsafe Vertex2ArrayEx setLogicalLength(uint n)
		{
			NM.Vertex2ArrayExSetLogicalLength(this.m_pVll, n);
			return this;
		}

		// getVertexArrayEx
		public unsafe VertexArrayEx getVertexArrayEx(int n)
		{
			// Each call wraps the element in a new VertexArrayEx through its pointer copy
			// constructor.
			return new VertexArrayEx(NM.Vertex2ArrayExAt(this.m_pVll, n));
		}

		// append
		public unsafe Vertex2ArrayEx append(Vertex2ArrayEx vll)
		{
			NM.Vertex2ArrayExAppend(this.m_pVll, vll.m_pVll);
			return this;
		}

		// append
		public unsafe Vertex2ArrayEx append(VertexArrayEx vl)
		{
			// op_Implicit supplies vl's raw pointer to the native append.
			NM.Vertex2ArrayExAppendVl(this.m_pVll, vl.op_Implicit());
			return this;
		}

		// len
		public unsafe int len()
		{
			return (int)NM.Vertex2ArrayExLength(this.m_pVll);
		}

		// setVertexArrayExAt
		public unsafe Vertex2ArrayEx setVertexArrayExAt(int i, VertexArrayEx vl)
		{
			// Writes vl's content into the element in place through VertexArrayExAssign.
			NM.VertexArrayExAssign(NM.Vertex2ArrayExAt(this.m_pVll, i), vl.op_Implicit());
			return this;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				this._Closed_();
				return;
			}
			this._Dispose_();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Declared last but used by every member above. A field's position in the class does not
		/// affect its availability.
		/// </summary>
		public unsafe CCplVertex2ArrayEx* m_pVll;
	}
}
