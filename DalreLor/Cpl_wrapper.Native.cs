/*
 * Gives the smaller wrappers their native release: each disposeNative hands its engine block to
 * deallocate and then nulls the pointer. After that the wrapper no longer refers to the freed
 * block.
 */
using System;
using System.Runtime.InteropServices;
using DalreLor;
namespace DalreLor {
	// Native release of the wrappers of Cpl_wrapper.cs: the engine block goes back to the engine.
	public partial class Color {
		unsafe private void disposeNative() { deallocate(m_pColor); m_pColor = null; }
	}
	public partial class VertexArray {
		/// <summary>
		/// VertexArray and VertexArrayEx both release their block through m_pVl.
		/// </summary>
		unsafe private void disposeNative() { deallocate(m_pVl); m_pVl = null; }
	}
	public partial class VertexArrayEx {
		unsafe private void disposeNative() { deallocate(m_pVl); m_pVl = null; }
	}
	public partial class Vertex2Array {
		unsafe private void disposeNative() { deallocate(m_pVll); m_pVll = null; }
		/// <summary>
		/// Wrapper ueber eine Kopie des Elements.
		/// </summary>
		unsafe private static void wrap(ref VertexArray vl, CCplVertexArray* p) { vl = new VertexArray(p); }
	}
	public partial class Vertex2ArrayEx {
		unsafe private void disposeNative() { deallocate(m_pVll); m_pVll = null; }
		/// <summary>
		/// Replaces vl with a new VertexArrayEx built on the element pointer p, as the other wrap
		/// does for VertexArray.
		/// </summary>
		unsafe private static void wrap(ref VertexArrayEx vl, CCplVertexArrayEx* p) { vl = new VertexArrayEx(p); }
	}
	public partial class DataKey {
		unsafe private void disposeNative() { deallocate(m_pKey); m_pKey = null; }
	}
	public partial class DataItem {
		unsafe private void disposeNative() { deallocate(m_pItem); m_pItem = null; }
	}
	public partial class MatMgr {
		unsafe private void disposeNative() { deallocate(m_pMgr); m_pMgr = null; }
	}
	public partial class LayerProp {
		unsafe private void disposeNative() { deallocate(m_pLprop); m_pLprop = null; }
	}
	public partial class LayerMgr {
		unsafe private void disposeNative() { deallocate(m_pMgr); m_pMgr = null; }
	}
}
