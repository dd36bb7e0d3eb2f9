using System;
using System.Runtime.InteropServices;
using DalreLor;
namespace DalreLor {
	/// <summary>
	/// Klasse zur temporaeren Speicherung von Farbwerten.
	/// </summary>
	public partial class Color : IDisposable {
		unsafe private  CCplColor *m_pColor; 
		#region Constructors
		/// <summary>
		/// Mit Farbe initialiseren.
		/// </summary>
		///
		/// <remarks>
		/// Initialisiert die Klasse mit einer RGB Farbe.
		/// </remarks>
		/// 
		/// <param name="other">Farbe.</param>

		unsafe  public Color(CCplColor *other)
		{
			// The native object is built inside a fixed 72-byte block. If the constructor throws,
			// the block is freed before rethrowing, so nothing leaks. If allocation returns null,
			// the constructor is skipped and m_pColor stays null.
			CCplColor *mem = (CCplColor*)allocate(72);
			CCplColor *p = null;
			try {
				if (mem != null)
					p = NewColor(mem, other);
			} catch {
				deallocate(mem);
				throw;
			}
			this.m_pColor = p;
		}
		/// <summary>
		/// Mit Farbe initialiseren.
		/// </summary>
		///
		/// <remarks>
		/// Initialisiert die Klasse mit einer RGB Farbe.
		/// </remarks>
		/// 
		/// <param name="other">Farbe.</param>
		unsafe  public Color(Color other)
		{
			// A null argument gives the same default colour as the parameterless constructor
			// instead of failing.
			if (other == null) {
				CCplColor *mem = (CCplColor*)allocate(72);
				CCplColor *p = null;
				try {
					if (mem != null)
						p = NewColor(mem);
				} catch {
					deallocate(mem);
					throw;
				}
				this.m_pColor = p;
			}
			else {
				CCplColor *mem = (CCplColor*)allocate(72);
				CCplColor *p = null;
				try {
					if (mem != null) {
						// The copy is built from the other wrapper's native colour, so both
						// wrappers own separate native objects afterwards.
						CCplColor *q = other.m_pColor;
						p = NewColor(mem, q);
					}
				} catch {
					deallocate(mem);
					throw;
				}
				this.m_pColor = p;
			}
		}
		/// <summary>
		/// Mit Farbe initialiseren.
		/// </summary>
		/// <remarks>
		/// Initialisiert die Klasse mit "undefined" Farbe.
		/// </remarks>
		unsafe  public Color()
		{
			CCplColor *mem = (CCplColor*)allocate(72);
			CCplColor *p = null;
			try {
				if (mem != null)
					p = NewColor(mem);
			} catch {
				deallocate(mem);
				throw;
			}
			this.m_pColor = p;
		}
		#endregion
		#region IDisposable Members
		private void disposeManaged()
		{
			disposeNative();
		}
		#endregion
		/// <summary>
		/// Funktionalitaet implizit.
		/// </summary>
		///
		/// <remarks>
		/// Konvertiert Pointer auf geometrische Klasse auf Pointer auf 
		///	Implementierung (Quelle).
		///	</remarks>
		///	<returns>
		///	Pointer auf Implementierung (Quelle).
		///	</returns>
		unsafe  public CCplColor* op_Implicit() {
			return this.m_pColor;
		}



		unsafe  public  void setColorIndex(int aci)
		{
			// The value is narrowed to short, so indices outside -32768..32767 wrap; for example
			// 32768 becomes -32768.
			CCplColor_SetColorIndex(this.m_pColor, (short)aci);
		}

		unsafe  public  void setOleColor(int color)
		{
			// The cast to uint keeps the bit pattern, so a negative int reaches the native side as
			// a large unsigned value.
			CCplColor_SetOleColor(this.m_pColor, (uint)color);
		}

		unsafe  public  void setColor(int color)
		{
			CCplColor_SetColor(this.m_pColor, (uint)color);
		}

		unsafe  public  int colorIndex()
		{
			return CCplColor_ColorIndex(this.m_pColor);
		}

		unsafe  public  int oleColor()
		{
			// This is the reverse cast of setOleColor, so values above int.MaxValue come back
			// negative.
			return (int)CCplColor_OleColor(this.m_pColor);
		}

		unsafe  public  int color()
		{
			return (int)CCplColor_Color(this.m_pColor);
		}

		unsafe  public  void invert()
		{
			CCplColor_Invert(this.m_pColor);
		}

		unsafe  public  System.Drawing.Color asColor()
		{
			// FromArgb with three arguments always gives alpha 255. It throws ArgumentException if
			// any native channel lies outside 0..255.
			return System.Drawing.Color.FromArgb((int)CCplColor_Red(this.m_pColor), (int)CCplColor_Green(this.m_pColor), (int)CCplColor_Blue(this.m_pColor));
		}


		/// <summary>
		/// Disposing and finalizing both end in disposeNative. The explicit path goes through
		/// disposeManaged, which adds nothing but that call.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				
				disposeManaged();
			}
			else {
				disposeNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Once the native object has been released here, the finalizer must not release it a
			// second time.
			System.GC.SuppressFinalize(this);
		}

	}
	/// <summary>
	/// Entspricht struct Vertex aus CPL
	/// </summary>
	public partial class Vertex{
		/// <summary>
		/// Startpunkt
		/// </summary>
		public Point3d p1;
		/// <summary>
		/// Endpunkt
		/// </summary>
		public Point3d p2;
		/// <summary>
		/// BULG
		/// </summary>
		public double bulg;
		
		/// <summary>
		/// ToString Funktion
		/// </summary>
		/// <returns>Vertex als String</returns>
		public override string ToString(){
			// The output has the form "((p1) bulg (p2))", for example "((0,0,0) 0.5 (1,0,0))",
			// depending on Point3d.ToString.
			return (string) ("((" + p1.ToString() + ") "+ bulg+" (" + p2.ToString() + "))");
		}
		/// <summary>
		/// Konstruktor aus 3d Punkten und Bulg
		/// </summary>
		/// <param name="_p1">Startpunkt</param>
		/// <param name="_p2">Endpunkt</param>
		/// <param name="_bulg">Bulg</param>
		public Vertex(Point3d _p1, Point3d _p2, double _bulg){
			
			// The points are copied so that this vertex never shares a Point3d instance with the
			// caller.
			p1 = new Point3d(_p1);
			p2 = new Point3d(_p2);
			bulg = _bulg;
		}
		/// <summary>
		/// Konstruktor ohne Bulg
		/// </summary>
		/// <param name="_p1">Startpunkt</param>
		/// <param name="_p2">Endpunkt</param>
		public Vertex(Point3d _p1, Point3d _p2){
			
			p1 = new Point3d(_p1);
			p2 = new Point3d(_p2);
			bulg = 0;
		}
		/// <summary>
		/// Copy-Konstruktor
		/// </summary>
		/// <param name="other">Vertex</param>
		public Vertex(Vertex other){
			
			p1 = new Point3d(other.p1);
			p2 = new Point3d(other.p2);
			bulg = other.bulg;
		}
		/// <summary>
		/// Leerer Konstruktor
		/// </summary>
		public Vertex(){
			this.p1 = new Point3d();
			this.p2 = new Point3d();
			this.bulg = 0;
		}
		/// <summary>
		/// 	Berechnet vom aktuellen Vertex den Mittelpunkt.
		///		Liefert den Anfangspunkt bei Bulg = 0
		/// </summary>
		///
		///	<remarks>
		///	Berechnet den Mittelpunkt des aktuellen Vertex fuer Vertices mit 
		///	Bulg != 0.
		///	Bei Bulg == 0 wird der Anfangspunkt des Vertex geliefert.
		///	</remarks>
		///
		///	<returns>
		///	Ausgabe des Mittelpunktes bzw. Anfangspunktes des Vertex.
		///	</returns>
		public Point3d cen() {
			Point3d ret;
			
			// The exact comparison means a bulge of 1e-12 is still treated as an arc and goes to
			// center().
			if (this.bulg == 0.0)
			ret = this.mid();
			else
			ret = this.center();
			
			return ret;
		}
		/// <summary>
		/// 	Erzeugt eine invertierte Kopie des aktuellen Vertex.
		/// </summary>
		///
		///	<remarks>
		///	Invertiert den Vertex.
		///	Liefert einen Vertex mit gleichem Mittelpunktsbogen 
		///	(Winkel, Mittelpunkt und Radius), der jedoch in 
		///	entgegengesetzter Drehrichtung verläuft.
		///	</remarks>
		///
		///	<returns>
		///	Inverser Vertex
		///	</returns>
		public Vertex reverse() {
			// The work is done on a copy, so this vertex stays unchanged; revert() alone would
			// change it in place.
			return new Vertex(this).revert();
		}
		/// <summary>
		/// 	Setzt den Anfangspunkt des Vertex aber behalten Mittelpunkt und 
		///		Durchlaufrichtung.
		/// </summary>
		///
		///	<remarks>
		///	Setzt den Anfangspunkt des Vertex um. Mittelpunkt und 
		///	Durchlaufrichtung bleiben bestehen.
		///	</remarks>
		///
		///	<param name="p">
		///	neuer Anfangspunkt
		///	</param>
		///
		///	<returns>
		///	Gibt sich selbst zurueck
		///	</returns>
		public Vertex setStartPoint(Point3d p) {
			// This forwards with true as the second argument; the two-argument overload holds the
			// logic.
			return setStartPoint(p, true);
		}
		/// <summary>
		/// 	Setzt den Endpunkt des Vertex aber behalten Mittelpunkt und 
		///		Durchlaufrichtung
		/// </summary>
		///
		///	<remarks>
		///	Setzt den Endpunkt des Vertex um. Mittelpunkt und 
		///	Durchlaufrichtung bleiben bestehen.
		///	</remarks>
		///
		///	<param name="p">
		///	neuer Endpunkt
		///	</param>
		///
		///	<returns>
		///	Gibt sich selbst zurueck
		///	</returns>
		public Vertex setEndPoint(Point3d p) {
			// This forwards with true as the second argument, in the same way as setStartPoint.
			return setEndPoint(p, true);
		}
	}
	/// <summary>
	/// Klasse implementiert Geometrieelement VertexArray (Vertex array mit kontinuierlich verbundenen Elementen
	/// (Segmenten)) class.
	/// </summary>
	///
	///	<remarks>
	///	Klasse implementiert Geometrieelement VertexArray (VertexArray).
	///	VertexArray ist ein VertexArray mit kontinuierlich verbundenen 
	///	Elementen (zusammenhaengende Strecken und Bogensegmente).
	/// Sinnvollerweise sollten die in den in den Vertices vorhandenen 
	/// Anfangs- und Endpunkte kontinuierlich verbunden sein.
	///	Insbesondere sollten die in den in den Vertices vorhandenen Anfangs- 
	///	und Endpunkte kontinuierlich verbunden sein.
	///	</remarks>
	public partial class VertexArray : IDisposable{
		/// <summary>
		/// This public pointer is the native array owned by this wrapper. Other wrappers pass it
		/// straight to native calls, for example in append and in the Vertex2Array constructor.
		/// </summary>
		unsafe  public CCplVertexArray *m_pVl;

		public override string ToString() {
			int i;
			
			int n = this.len();

			string buf = "([len=" + n.ToString() + "]";

			// len() is called again on every pass through the loop. Two vertices give "([len=2]\n
			// (...)\n  (...)\n)".
			for (i = 0; i < this.len(); i++)
				buf += ("\n  " + this.getVertex(i).ToString() );
			 
			return (buf + "\n)");
		}
		#region Constructors
		/// <summary>
		/// Konstruktor.
		/// </summary>
		///
		///	<remarks>
		///	Konstruktor: von Vertex-Array auf freien Speicher.
		///	</remarks>
		///
		///	<param name="other">
		///	Pointer auf das CPL VertexArray.
		///	</param>
		unsafe  public VertexArray(CCplVertexArray *other)
		{
			// The same fixed-size construction pattern is used here with @new/delete and a 56-byte
			// block. The native array is copied from the pointer, and the caller keeps ownership
			// of the source.
			CCplVertexArray *mem = (CCplVertexArray*)@new(56);
			CCplVertexArray *p = null;
			try {
				if (mem != null)
					p = NewVertexArray(mem, other);
			} catch {
				delete(mem);
				throw;
			}
			this.m_pVl = p;
		}
		/// <summary>
		/// Konstruktor.
		/// </summary>
		///
		///	<remarks>
		///	Konstruktor: von Vertex-Array auf freien Speicher.
		///	</remarks>
		///
		///	<param name="other">
		///	Pointer auf das Net VertexArray.
		///	</param>
		unsafe  public VertexArray(VertexArray other)
		{
			CCplVertexArray *mem = (CCplVertexArray*)@new(56);
			CCplVertexArray *p = null;
			try {
				if (mem != null)
					p = NewVertexArray(mem, other.m_pVl);
			} catch {
				delete(mem);
				throw;
			}
			this.m_pVl = p;
		}

		/// <summary>
		/// Mit VertexArray initialsieren
		/// </summary>
		///
		///	<remarks>
		///	Mit VertexArray initialisieren.
		///	</remarks>
		unsafe  public VertexArray()
		{
			CCplVertexArray *mem = (CCplVertexArray*)@new(56);
			CCplVertexArray *p = null;
			try {
				if (mem != null)
					p = NewVertexArray(mem);
			} catch {
				delete(mem);
				throw;
			}
			this.m_pVl = p;
		}
		#endregion
		#region IDisposable Members
		private void disposeManaged()
		{
			disposeNative();
		}
		#endregion
		/// <summary>
		/// Normiert die Vertex-Elemente.
		/// </summary>
		///
		///	<remarks>
		///	Normiert die Vertex-Elemente. Das geschieht durch Eliminierung von 
		///	degenerierten Arcen, Korrektur der Anfangs- und Endpunkte 
		///	(kontinuierlicher Anschluss), Korrektur des Bulg-Faktors 
		///	(-1 &lt;= Bulg &lt;= 1) und Normierung der Winkel (Kreisbogen: 0 &lt; Betrag 
		///	Winkel &lt;= 360).
		///	</remarks>
		///
		/// <param name="keepStartp">
		/// Bool, die bestimmt, ob der Anfang geändert wird oder nicht.
		///	</param>
		///	<returns>
		///	Normiertes VertexArray
		///	</returns>
		unsafe  public VertexArray norm([MarshalAs(UnmanagedType.U1)] bool keepStartp)
		{
			// The array changes in place and this is returned, so calls can be chained.
			CCplVertexArray_Norm(this.m_pVl, keepStartp);
			return this;
		}
		/// <summary>
		/// 	Normiert die Vertex-Elemente mit "keepStartP" = false.;
		/// </summary>
		///
		///	<remarks>
		///	Normiert die Vertex-Elemente. Das geschieht durch Eliminierung von 
		///	degenerierten Arcen, Korrektur der Anfangs- und Endpunkte 
		///	(kontinuierlicher Anschluss), Korrektur des Bulg-Faktors 
		///	(-1 &lt;= Bulg &lt;= 1) und Normierung der Winkel (Kreisbogen: 0 &lt; Betrag 
		///	Winkel &lt;= 360).
		///	keepStartp ist "false".
		///	</remarks>
		///
		///	<returns>
		///	Normiertes VertexArray
		///	</returns>
		unsafe  public VertexArray norm()
		{
			// Same as norm(false).
			CCplVertexArray_Norm(this.m_pVl, false);
			return this;
		}
		/// <summary>
		/// 	Invertiert VertexArray selbst.
		/// </summary>
		///
		///	<remarks>
		///	Invertiert VertexArray selbst.
		///	</remarks>
		///	<returns>
		///	Inverser VertexArray
		///	</returns>
		unsafe  public VertexArray revert()
		{
			CCplVertexArray_Revert(this.m_pVl);
			return this;
		}
		/// <summary>
		/// 	Erzeugt eine invertierte Kopie von VertexArray.
		/// </summary>
		///
		///	<remarks>
		///	Invertiert VertexArray.
		///	</remarks>
		///
		///	<returns>
		///	Inverser VertexArray
		///	</returns>
		public VertexArray reverse()
		{
			// The copy is reversed, so the original array keeps its order.
			return new VertexArray(this).revert();
		}

		/// <summary>
		/// Ergibt eine transformierte Kopie 
		/// </summary>
		/// <param name="mtx">
		/// 3d-Matrix
		/// </param>
		/// <returns>
		/// VertexArray
		/// </returns>
		public VertexArray getTransformedCopy(Matrix3d mtx)
		{
			// The transform is applied to a fresh copy, and the original is left alone.
			return new VertexArray(this).transformBy(mtx);
		}

		/// <summary>
		/// 	Count number of Vertices.
		/// </summary>
		/// 
		/// <remarks>
		/// 	Berechnet die Anzahl der erhaltenen Vertices.
		/// </remarks>
		///
		/// <returns>
		/// 	Anzahl der im Vertexarray gefunden Vertices.
		/// </returns>
		unsafe  public int len()
		{
			// The vertex array is handed to the native generic length call as its CCplArray base.
			return CCplArray_Len((CCplArray*)this.m_pVl);
		}

		unsafe  public double geomLength()
		{
			return CCplVertexArray_GeomLength(this.m_pVl);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe  public bool isClosed()
		{
			return CCplVertexArray_IsClosed(this.m_pVl);
		}

		unsafe  public Vector3d normal()
		{
            return new Vector3d(CCplVertexArray_Normal(this.m_pVl));
        }

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe  public bool isContinuous()
		{
			return CCplVertexArray_IsContinuous(this.m_pVl);
		}

		unsafe  public VertexArray close()
		{
			// The parameterless overload passes false for closeEnd.
			CCplVertexArray_Close(this.m_pVl, false);
			return this;
		}

		unsafe  public VertexArray close([MarshalAs(UnmanagedType.U1)] bool closeEnd)
		{
			CCplVertexArray_Close(this.m_pVl, closeEnd);
			return this;
		}

		unsafe  public VertexArray offset(double off)
		{
			// The one-argument overload closes the result; pass false explicitly to keep it open.
			CCplVertexArray_Offset(this.m_pVl, off, true);
			return this;
		}

		unsafe  public VertexArray offset(double off, [MarshalAs(UnmanagedType.U1)] bool doClose)
		{
			CCplVertexArray_Offset(this.m_pVl, off, doClose);
			return this;
		}

		unsafe  public VertexArray append(VertexArray vl)
		{
			CCplVertexArray_Append(this.m_pVl, vl.m_pVl);
			return this;
		}

		unsafe  public VertexArray remove(int n)
		{
			// A negative n wraps to a large unsigned index through the uint cast. The one-argument
			// overload passes false for doKorr.
			CCplVertexArray_Remove(this.m_pVl, (uint)n, false);
			return this;
		}

		unsafe  public VertexArray remove(int n, [MarshalAs(UnmanagedType.U1)] bool doKorr)
		{
			CCplVertexArray_Remove(this.m_pVl, (uint)n, doKorr);
			return this;
		}
		/// <summary>
		/// Equal
		/// </summary>
		///
		///	<param name="vl">
		///	VertexArray um verglichen zu werden
		///	</param>
		///	<param name="tol">
		///	Toleranz
		///	</param>
		///
		/// <returns>
		/// True wenn gleich, else wenn ungleich
		/// </returns>
		///
		///	<remarks>
		///	Equal.
		///	</remarks>

		[return: MarshalAs(UnmanagedType.U1)]
        public bool Equal(VertexArray vl, double tol)
		{
				
			// Arrays of different length are never equal. Two empty arrays are equal for any tol.
			if (this.len() != vl.len())
				return false;
				
			for (int i = 0; i < vl.len(); i++)
			{
				Vertex tmp = new Vertex(this.getVertex(i));
				Vertex tmp2 = new Vertex(vl.getVertex(i));
				
				
				
				// Every coordinate of both end points and the bulge must differ by strictly less
				// than |tol|. So with tol = 0, two non-empty arrays never compare equal. With tol
				// = 0.01, a difference of exactly 0.01 fails.
				if ((( Math.Abs(tmp.p1.x- tmp2.p1.x) < Math.Abs(tol) )&& (Math.Abs(tmp.p1.y-tmp2.p1.y) < Math.Abs(tol)) && (Math.Abs(tmp.p1.z-tmp2.p1.z) < Math.Abs(tol))) && (Math.Abs(tmp.bulg - tmp2.bulg) < Math.Abs(tol)) && (Math.Abs(tmp.p2.x - tmp2.p2.x) < Math.Abs(tol)) && (Math.Abs(tmp.p2.y - tmp2.p2.y) < Math.Abs(tol)) && (Math.Abs(tmp.p2.z - tmp2.p2.z) < Math.Abs(tol)))
					;
				else
					return  false;
			}	
			return true;
		}


		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				disposeManaged();
			}
			else {
				disposeNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

	}
    /// <summary>
    /// Entspricht struct CCplVertexArrayEx.
    /// </summary>
    ///
    ///	<remarks>
    /// 	Entspricht struct CCplVertexArrayEx.
    ///	</remarks>
    public partial class VertexArrayEx : IDisposable
    {
        /// <summary>
        /// Zeiger auf die zugehörige VertexArrayEx-Struktur in der dll
        /// </summary>
        unsafe  public CCplVertexArrayEx *m_pVl;
        
		/// <summary>
        /// VertexArrayEx-Konstruktor
        /// </summary>
        /// <param name="other">VertexArrayEx*</param>
        unsafe  public VertexArrayEx(CCplVertexArrayEx *other)
        {
            // The extended array uses an 88-byte block, with the same cleanup rule if the native
            // constructor throws.
            CCplVertexArrayEx *mem = (CCplVertexArrayEx*)@new(88);
            CCplVertexArrayEx *p = null;
            try {
                if (mem != null)
                    p = NewVertexArrayEx(mem, other);
            } catch {
                delete(mem);
                throw;
            }
            this.m_pVl = p;
        }
        /// <summary>
        /// VertexArray-Konstruktor
        /// </summary>
        /// <param name="other">VertexArrayEx</param>
        unsafe  public VertexArrayEx(VertexArrayEx other)
        {
            CCplVertexArrayEx *mem = (CCplVertexArrayEx*)@new(88);
            CCplVertexArrayEx *p = null;
            try {
                if (mem != null)
                    p = NewVertexArrayEx(mem, other.m_pVl);
            } catch {
                delete(mem);
                throw;
            }
            this.m_pVl = p;
        }
        /// <summary>
        /// leerer VertexArrayEx-Konstruktor
        /// </summary>
        unsafe  public VertexArrayEx()
        {
            CCplVertexArrayEx *mem = (CCplVertexArrayEx*)@new(88);
            CCplVertexArrayEx *p = null;
            try {
                if (mem != null)
                    p = NewVertexArrayEx(mem);
            } catch {
                delete(mem);
                throw;
            }
            this.m_pVl = p;
        }
        #region IDisposable Members
        private void disposeManaged()
        {
            disposeNative();
        }
        #endregion
        /// <summary>
        /// 	Zählt die Anzahl der gefundenen VertexArray-Elemente im 
        ///		VertexArrayEx.
        /// </summary>
        /// <remarks>
        /// 	liefert Anzahl der VertexArray-Elemente.
        /// </remarks>
        /// <returns>
        /// 	Anzahl der Vertexarray-Elemente.
        /// </returns>
        unsafe  public int len()
        {
            // The extended array is also treated as its CCplArray base when counting.
            return CCplArray_Len((CCplArray *) this.m_pVl);
        }
        /// <summary>
        /// Funktionalität implizit.
        /// </summary>
        ///
        ///	<remarks>
        ///	Konvertiert Pointer auf geometrische Klasse auf Pointer auf Implementierung (Quelle)
        ///	</remarks>
        ///
        ///	<returns>
        ///	Pointer auf Implementierung (Quelle)
        ///	</returns>
        unsafe  public CCplVertexArrayEx* op_Implicit()
        {
            return this.m_pVl;
        }

        unsafe  public VertexArray getVl()
        {
            // The extended array pointer is read as a plain vertex array and copied. The result is
            // independent of this object and must be disposed separately.
            return new VertexArray((CCplVertexArray *) this.m_pVl);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                disposeManaged();
            }
            else {
                disposeNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Plane-Klasse ähnl. C++-Struct
    /// </summary>
    public class Plane
    {    
		/// <summary>
		/// Punkt der Ebene
		/// </summary>
		public Point3d p;

		/// <summary>
		/// Normale der Ebene
		/// </summary>
		public Vector3d normal;
    
		/// <summary>
		/// Konstruktor mit Kopie
		/// </summary>
		/// <param name="other">Plane</param>
		public Plane(Plane other)
		{
			// Point and normal are copied, so the two planes never share instances.
			this.p = new Point3d(other.p);
			this.normal = new Vector3d(other.normal);
		}
		/// <summary>
		/// Leerer Konstruktor
		/// </summary>
		public Plane( )
		{
			this.p = new Point3d();
			// A default plane passes through the default point, with the Z axis as its normal.
			this.normal = new Vector3d(Vector3d.kZAxis);
		}


		/// <summary>
		/// Transform
		/// </summary>
		public Plane transformBy (
			Matrix3d mtx) {
				
			// The point and the normal are transformed in place, so this plane changes.
			this.p.transformBy(mtx);
			this.normal.transformBy(mtx);
			// A scaling matrix changes the normal's length, so it is made unit length again.
			this.normal.normalize();
			return this;
		}
    
    }
    /// <summary>
    /// Entspricht struct CCplDataKey
    /// </summary>
    public partial class DataKey : IDisposable
    {


	/**
	 * CCplDataKey.
	 */
	unsafe private CCplDataKey* m_pKey;

/// <summary>
/// The pointer is stored as given, without copying; this wrapper's dispose path acts on that same
/// native key.
/// </summary>
public unsafe DataKey(CCplDataKey* pKey) {
		m_pKey = pKey;
	}
        #region IDisposable Members
        private void disposeManaged()
        {
            disposeNative();
        }
        #endregion
        [return: MarshalAs(UnmanagedType.U1)]
	public override unsafe bool Equals (object obj)
	{
		// Only objects of exactly the same runtime type are compared, and the comparison is done
		// natively. Null or other types give false.
		if(obj != null && this.GetType() == obj.GetType())
			return CCplDataKey_Equals((CCplDataKey*)m_pKey, ((DataKey)obj).m_pKey);
		return false;
	}

	unsafe public CCplDataKey* data() {
		return m_pKey;
	}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				disposeManaged();
			}
			else {
				disposeNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
    }
    /// <summary>
    /// Entspricht CPL-Struct DataItem.
    /// </summary>
    public partial class DataItem : IDisposable
    {
        /// <summary>
        /// Zeiger auf die Struktur in der dll.
        /// </summary>
        unsafe public CCplDataItem* m_pItem;
        /// <summary>
        /// DataItem-Konstruktor.
        /// </summary>
        /// <param name="pItem">CCplDataItem*</param>
        unsafe public DataItem(CCplDataItem* pItem)
        {
            // The given native item is wrapped without being copied.
            m_pItem = pItem;
        }
        /// <summary>
        /// leerer DataItem-Konstruktor.
        /// </summary>
        unsafe public DataItem()
        {
            // A 64-byte block holds the new native item. It is freed again if the native
            // constructor throws.
            CCplDataItem *mem = (CCplDataItem*)allocate(64);
            CCplDataItem *p = null;
            try {
                if (mem != null)
                    p = NewDataItem(mem);
            } catch {
                deallocate(mem);
                throw;
            }
            this.m_pItem = p;
        }
        #region IDisposable Members
        private void disposeManaged()
        {
            disposeNative();
        }
        #endregion

		#region Get/Set
        /// <summary>
        /// allgemeine get.
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="val">val</param>
        /// <returns>
        /// Bool, die besagt, ob die Zuweisung erfolgreich war.
        /// </returns>
		[return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref object val)
        {
			bool ret;
			double[] tmpdb = null; 
			int[] tmpint = null;
			string[] tmpstr = null; 
			
			int  _int = 0;
			double _double = 0;
			DateTime _date = new DateTime(),
				_date2 = new DateTime();
			
			Ename _en;
			
			Vertex _vertex;
			
			
			 //Does the "object" has a value assigned
			if (val == null)
				return false;
			// initialize variables and return value
			
			ret = false;
			
			// The runtime type of val selects the typed overload. Types not listed here leave ret
			// false and val unchanged.
			if (val.GetType() == typeof(string)) {
				string tmp = null;
				// val is replaced only when the typed read succeeds; otherwise the caller keeps
				// the original value.
				ret = this.get(key, ref tmp);
				if (ret)
					val = tmp;
			}
			else if (val.GetType() == typeof(int)){
				ret = this.get(key, ref _int);
				if (ret)
					val = _int;
			} 
			else if (val.GetType() == typeof(DateTime)){
				ret = this.get(key, ref _date );
				if (ret){
					val = _date2;
					val = _date;
				}
			} 
			else if (val.GetType() == typeof(double)){
				ret = this.get(key, ref _double); 
				if (ret)
					val = _double;
			}
			else if (val.GetType() == typeof(Ename)){
				_en = null;
				ret = this.get(key, ref _en);
				if (ret)
					val = _en;
			}
			else if (val.GetType() == typeof(string[])){
				tmpstr = null;
				ret = this.get(key, ref tmpstr);
				if (ret)
					val = tmpstr;
			}
			else if (val.GetType() == typeof(int[])){
				tmpint = null;
				ret = this.get(key, ref tmpint);
				if (ret)
					val = tmpint;
			}
			else if (val.GetType() == typeof(double[])){
				tmpdb = null;
				ret = this.get(key, ref tmpdb);
				if (ret)
					val = tmpdb;
			}
			else if (val.GetType() == typeof(Vertex)){
				// A fresh vertex is handed in, so the caller's vertex is never overwritten in
				// place.
				_vertex = new Vertex();
				ret = this.get(key, ref _vertex);
				if (ret)
					val = _vertex;
			}
			
			return ret;
		}

        /// <summary>
        /// get-Methode für int
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="val">Nullable&lt;int&gt;</param>
        /// <returns>
        /// Bool, die besagt, ob die Zuweisung erfolgreich war.
        /// </returns>
		[return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref int? val){
			int tmp = new int();
			bool ret;

			// On failure val keeps its previous value, which may be null.
			ret = this.get(key, ref tmp);
			if (ret){
				int? tmp2 = tmp;									//val ist ein CLR-Nullable
				val = tmp2;
			}
			
			return ret;
		}


        /// <summary>
        /// get-Methode für double
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="val">Nullable&lt;double&gt;</param>
        /// <returns>Bool, die besagt, ob die Zuweisung erfolgreich war.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref double? val){
			double tmp = new double();
			bool ret;
			
			// As with the int overload, a failed read leaves val untouched.
			ret = this.get(key, ref tmp);
			if (ret){
				double? tmp2 = tmp;									//val ist ein CLR-Nullable
				val = tmp2;
			}
			
			return ret;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Mischt 2 Items, wobei alles zuvor in this noch vorhandene 
		/// überschrieben wird.
		/// </summary>
		///<param name="from">
		///DataItem, mit dem der aufrufende DataItem gemischt werden soll.
		///</param>
		///<returns>
		///Das DataItem, das den gemischten DataItem enthält.
		///</returns>
		public DataItem mergeFrom(DataItem from)
        {
            // The one-argument overload passes false as the second argument.
            return this.mergeFrom(from, false);
        }
   
   
		/// <summary>
		/// Methode, die den Eintrag sortiert.
		/// </summary>
		///<param name="all">
		/// <para>
		/// Variable vom Typ: bool
		/// </para>
		/// <para>
		/// Wenn true, werden alle im Eintrag vorhandenen Items sortiert.
		/// Wenn false, wird nur der im Eintrag vorhandene Anfang sortiert.
		/// </para>
		///</param>
		///<returns>
		/// DataItem mit sortierten Einträgen.
		///</returns>
		unsafe public DataItem sort([MarshalAs(UnmanagedType.U1)] bool all){

			// Only directory items are sorted; any other item is returned unchanged.
			if (!this.isDir())
				return this;

			// The native sort works on the data item obtained through DataItemEx from this
			// pointer.
			CCplDataItem_Sort(DataItemEx.getDataItem(this.m_pItem), all);
			return this;
		}
		public DataItem sort()
		{
			// By default all is false, so only the first part of the entry is sorted.
			return this.sort(false);
		}
		#endregion
		#region Helpers
		/// <summary>
		/// Analysiert, ob das DataItem ein Directory-Item ist.
		/// </summary>
		///<returns>
		/// Variable vom Typ: bool
		///</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool isDir(){
			return CCplDataItem_IsDir(this.m_pItem);
		}
		#endregion
		#region IDisposable members
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				disposeManaged();
			}
			else {
				disposeNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
	public class MatProp : IDisposable
	{
		


		/*
		 * enum PropMode
		 */

		public PropMode is_phys;

		public PropMode is_edge;

		public PropMode is_hatch;

		public PropMode is_lay;

		public PropMode is_omega;

		public PropMode is_form;

		/*
		 * char *
		 */

		public string name;

		/*
		 * char *
		 */

		public string top;

		/*
		 * char *
		 */

		public string label;

		/*
		 * char **
		 */

		public string[] edge;

		/*
		 * char **
		 */

		public string[] bot;

		public double[] omega;

		/*
		 * class DataItem *
		 */

		public DataItem phys;

		/*
		 * int
		 */

		public int dec;

		/*
		 * int
		 */

		public int adec;

		/*
		 * int
		 */

		public int dimzin;

		/*
		 * int
		 */

		public int dimazin;

		/*
		 * double
		 */

		public double rnd;

		/*
		 * double
		 */

		public double arnd;

		public MatProp( ) {
			// Each material property starts with its own empty physics data item.
			this.phys = new DataItem();
		}

		private void disposeManaged() {
		}

		#region IDisposable members
		protected virtual void Dispose([MarshalAs (UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				disposeManaged();
			}
		}

		public void Dispose() {
			Dispose (true);
			System.GC.SuppressFinalize (this);
		}
		#endregion
	}

	public class EdgeTab : IDisposable
	{
		


		/*
		 * double
		 */

		public double radius;

		/*
		 * double
		 */

		public double qbd;

		/*
		 * enum lUnit
		 */

		public lUnit unit;

		/*
		 * char *
		 */

		public string name;

		/*
		 * char *
		 */

		public string label;

		/*
		 * char *
		 */

		public string vers;

		/*
		 * char *
		 */

		public string ang_mode;

		/*
		 * double(*)[3]
		 */

		public double[][] edge;

		public EdgeTab() {
		}

		private void disposeManaged() {
		}

		#region IDisposable members
		protected virtual void Dispose([MarshalAs (UnmanagedType.U1)] bool disposing) {
			if (disposing) {
				disposeManaged();
			}
		}

		public void Dispose() {
			Dispose (true);
			System.GC.SuppressFinalize (this);
		}
		#endregion
	}

	public partial class MatMgr : IDisposable
	{
		unsafe  private CCplMatMgr *m_pMgr; 

		///<summary>
		/// <para>
		/// Matmanager-Konstruktor.
		/// </para>
		///</summary>
		///<remarks>
		/// <para>
		/// Matmanager-Konstruktor.
		/// </para>
		/// <para>
		/// Fehlermeldung keine in Visual Basic.
		/// </para>
		/// <para>
		/// Fehlermeldung keine in c++.
		/// </para>
		/// </remarks>
		unsafe public MatMgr() {
			// The native material manager lives in a 16-byte block and is freed if construction
			// throws.
			CCplMatMgr *mem = (CCplMatMgr*)allocate(16);
			CCplMatMgr *p = null;
			try {
				if (mem != null)
					p = NewMatMgr(mem);
			} catch {
				deallocate(mem);
				throw;
			}
			this.m_pMgr = p;
		}


		#region IDisposable Members
		private void disposeManaged()
		{
			disposeNative();
		}
		#endregion

		public DataItem matTxt(string[] res)
		{
			// The one-argument overload passes a null string as the second argument.
			return this.matTxt(res,(string) null); 
		}

		#region IDisposable members
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) { 
				disposeManaged();
			}
			else {
				disposeNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
	/// <summary>
	/// 	Klasse zum Laden von Objekteigenschaften
	/// </summary>
	public partial class LayerProp : IDisposable
	{


		unsafe  public BRAVATEC.CLayerProp *m_pLprop;

		#region Constructors
		/// <summary>
		/// leerer Konstruktor der CPL Layerprop
		/// </summary>
		///
		///	<remarks>
		///	Neues CPL Layerprop initialisieren.
		///	</remarks>
		unsafe  public LayerProp() {
			// The native layer settings occupy a 168-byte block, with the same free-on-throw rule.
			BRAVATEC.CLayerProp *mem = (BRAVATEC.CLayerProp*)allocate(168);
			BRAVATEC.CLayerProp *p = null;
			try {
				if (mem != null)
					p = NewLayerProp(mem);
			} catch {
				deallocate(mem);
				throw;
			}
			this.m_pLprop = p;
		}
		#endregion
		#region IDisposable Members
		private void disposeManaged()
		{
			disposeNative();
		}
		#endregion
		/// <summary>
		/// 	Setzt die Datenklasse "CLayerProp" zurück.
		/// </summary>
		unsafe  public void reset() {
			// The native settings are reset in place; the wrapper keeps the same pointer.
			CLayerProp_reset(this.m_pLprop);
		}

		#region IDisposable members
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				disposeManaged();
			}
			else {
				disposeNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		#endregion
	}
	public partial class LayerMgr : IDisposable
	{
		unsafe  private CCplLayerMgr *m_pMgr;

		#region IDisposable Members
		private void disposeManaged()
		{
			disposeNative();
		}
		#endregion

		#region IDisposable members
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) { 
				disposeManaged();
			}
			else {
				disposeNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
	/// <summary>
	/// 	Klasse implementiert ein Array aus VertexArray.
	/// </summary>
	///
	///	<remarks>
	///	Klasse implementiert ein Array aus VertexArray.
	///	</remarks>
	public partial class Vertex2Array : IDisposable
	{
		unsafe  public CCplVertex2Array *m_pVll;
		
		
		public override string ToString(){
			int i;
			string buf;
			
			int n = this.len();
			
			buf = "([len=" + n + "]";
			
			// len() is evaluated on every pass, and each sub-array is shown on its own indented
			// line.
			for (i=0; i < this.len(); i++)
				buf += ("\n    " + this.getVertexArray(i).ToString());
			
			return  (buf + "\n)");
		}
		#region Constructors
		///<summary>
		/// 	Konstruktor: Anlegen und zuweisung.
		///</summary>
		///
		///<remarks>
		/// 	Konstruktor: Anlegen und zuweisung zu einem VertexArray.
		///</remarks>
		///
		///<param name="vl">
		///VertexArray
		///</param>
		unsafe  public Vertex2Array(VertexArray vl) {
			// The collection is built empty first, and then the given array is appended. So the
			// result holds exactly one element taken from vl.
			CCplVertex2Array *mem = (CCplVertex2Array*)allocate(24);
			CCplVertex2Array *p = null;
			try {
				if (mem != null)
					p = NewVertex2Array(mem);
			} catch {
				deallocate(mem);
				throw;
			}
			this.m_pVll = p;
			// This runs even when allocation returned null, in which case p is null.
			CCplVertex2Array_Append(p, vl.m_pVl);
		}
		///<summary>
		/// Konstruktor: Anlegen und Kopie.
		///</summary>
		///
		///<remarks>
		/// Konstruktor: Anlegen und Kopie von einem Vertex-Array-Array.
		///</remarks>
		///
		///<param name="other">
		///Vertex2Array
		///</param>
		unsafe  public Vertex2Array(Vertex2Array other) {
			CCplVertex2Array *mem = (CCplVertex2Array*)allocate(24);
			CCplVertex2Array *p = null;
			try {
				if (mem != null)
					p = NewVertex2Array(mem, other.m_pVll);
			} catch {
				deallocate(mem);
				throw;
			}
			this.m_pVll = p;
		}
		unsafe public Vertex2Array() {
			CCplVertex2Array *mem = (CCplVertex2Array*)allocate(24);
			CCplVertex2Array *p = null;
			try {
				if (mem != null)
					p = NewVertex2Array(mem);
			} catch {
				deallocate(mem);
				throw;
			}
			this.m_pVll = p;
		}
		#endregion
		#region IDisposable Members
		private void disposeManaged()
		{
			disposeNative();
		}
		#endregion

		/// <summary>
		/// Setzt die logische Länge der Datenkontainer-Klasse.
		/// </summary>
		///
		/// <remarks>
		/// <para>
		/// Die physikalische Länge des Datenkontainers wird entsprechend angepaßt.
		/// </para>
		/// <para>
		/// Eine zur physikalischen Länge gegenideitge Länge wird mit entsprechendem Pad unitialisiert aufgefüllt.
		/// </para>
		/// </remarks>
		///
		///<param name="i">
		///Die zu setzende logische Länge
		///</param>
		///
		/// <returns>
		/// Die physikalische Länge.
		/// </returns>
		unsafe  public int setLogicalLength(int i) {
			// This overload returns the native physical length. A negative i wraps to a huge
			// unsigned length through the cast.
			return (int) CCplVertex2Array_SetLogicalLength(this.m_pVll, (uint) i);
		}
		/// <summary>
		/// This overload gives up the returned length and returns this, so calls can be chained.
		/// </summary>
		unsafe  public Vertex2Array setLogicalLength(uint n) {
			CCplVertex2Array_SetLogicalLength(this.m_pVll, n);
			return this;
		}
		///<summary>
		/// Allgemeine Akzessormethoden für den geschützen Vertex-Array-Array 
		/// reverrt.
		///</summary>
		///<para>
		/// 
		/// Reverrt die Richtigkeit aller Elemente des Vertex-Array-Arrays.
		/// </para>
		///
		///<param name="mtx">
		///3DMatrix mtx, welche letztendlich leer ist.
		///</param>
		///
		///<returns>
		/// Vertex2Array
		///</returns>
		unsafe  public Vertex2Array revert(Matrix3d mtx) {
			// The whole collection is reverted in place, and mtx is not passed on.
			CCplVertex2Array_Revert(this.m_pVll);
			return this;
		}
		/// <summary>
		/// Ergibt eine transformierte Kopie 
		/// </summary>
		/// <param name="mtx">
		/// 3d-Matrix
		/// </param>
		/// <returns>
		/// Vertex2Array
		/// </returns>
		public Vertex2Array getTransformedCopy(Matrix3d mtx)
		{
			// The copy is transformed, and this collection stays as it is.
			return new Vertex2Array(this).transformBy(mtx);
		}
		unsafe  public VertexArray getVertexArray(int n) {
			VertexArray vl = null;
			// The native element is handed to wrap, which fills vl.
			wrap(ref vl, CCplVertex2Array_GetVertexArray(this.m_pVll, n));
			return vl;
		}
		///<summary>
		/// Appenden eines Vertex2ArrayArray
		///</summary>
		///
		///<remarks>
		///Die Daten des Parameters werden hinter das aktuelle Array gehängt.
		///</remarks>
		///<param name="vll">
		///Vertex2Array
		///</param>
		///
		///<returns>
		///Vertex2Array
		///</returns>
		unsafe public Vertex2Array append(Vertex2Array vll) {
			CCplVertex2Array_Append(m_pVll,vll.m_pVll);
			return this;
		}
		///<summary>
		 /// Appenden eines VertexArray an ein existierendes Vertex2Array
        ///</summary>

        ///<remarks>
		///Das VertexArray wird hinter das aktuelle Array gehängt.
        ///</remarks>
		///
		///<param name="vl">
		///VertexArray
		///</param>
        ///
		///<returns>
		///Vertex2Array
		///</returns>

		unsafe public Vertex2Array append(VertexArray vl){
		    CCplVertex2Array_Append(this.m_pVll, vl.m_pVl);
		    return this;
		}

		///<summary>
		/// Entfernt einen ARRay-Eintrag an Stelle i
		///</summary>
        ///
        ///<remarks>
        ///Leert den Inhalt im VertexArray an einer bestimmten Stelle
        ///</remarks>
        ///
		///<param name="n">
		///"z"-Wert
		///</param>
		///
		///<returns>
		///Vertex2Array
		///</returns>
		unsafe public Vertex2Array removeAt(int n) {
			// A negative n wraps through the uint cast to a large index.
			CCplVertex2Array_Remove(this.m_pVll, (uint) n); 
			return this;
		}
		///<summary>
		/// Länge berechnen
		///</summary>
        ///
        ///<remarks>
        ///Gibt die Anzahl der VertexArray an, die im VertexArray-Array gefunden wurden.
        ///</remarks>
        ///
		///<returns>
		///Anzahl der gefundenen VertexArray
		///</returns>
		unsafe  public int len() {
			return (int) CCplVertex2Array_Len(this.m_pVll);
		}
		///<summary>
		/// Einfügen eines VertexArray an die i-te Position.
		///</summary>
        ///
        ///<remarks>
        ///Falls eine kleinere Position i übergeben wird, als möglich vorhanden ist, wird ein Fehler ausgegeben.
        ///</remarks>
        ///
		///<param name="i">
		///Integer, Position des VertexArray
		///</param>
		///<param name="vl">
		///VertexArray
		///</param>
		///<returns>
		///Vertex2Array
		///</returns>
		unsafe public Vertex2Array insertAt(int i, VertexArray vl) {
			// A negative i wraps through the uint cast to a large position.
			CCplVertex2Array_InsertAt(this.m_pVll, (uint) i, vl.m_pVl);
			return this;
		}
		///<summary>
		/// Zuweisung eines VertexArray an die i-te Position.
		///</summary>
        ///
        ///<remarks>
        /// Dabei bleibt die Länge des Vertex2Array-Arrays konstant.
        /// VertexArray-Daten sind im Vertex-Array-Array der aktuellen (i-ten) Position abgelegt.
        ///</remarks>
        ///
		///<param name="i">
		///Position des VertexArray
		///</param>
		///
		///<param name="vl">
		///VertexArray
		///</param>
		///
		///<returns>
		///Vertex2Array
		///</returns>
		unsafe  public Vertex2Array setVertexArrayAt(int i, VertexArray vl) {
			// The array already stored at position i is overwritten with a copy of vl's contents.
			// The count stays the same, so i must already exist.
			CCplVertexArray_Set(CCplVertex2Array_GetVertexArray(this.m_pVll, i), vl.m_pVl);
			return this;
		}

        ///<summary>
        /// Destruktor
        ///</summary>
		#region IDisposable members
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				disposeNative();
			}
			else {
				disposeNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}

	public partial class Vertex2ArrayEx : IDisposable
	{
		unsafe  public CCplVertex2ArrayEx *m_pVll;
		/// <summary>
		///  toString Methode
		/// </summary>
		/// <returns>
		/// Gibt einen String zurück
		/// </returns>

		public override string ToString(){
			 int i;
			 string buf;
			
			 int n = this.len();
			
			 buf = "([len=" + n + "]";
			
			 for (i=0; i < this.len(); i++)
			 buf += ("\n    " + this.getVertexArrayEx(i).ToString());
			
	    	return  (buf + "\n)");
		}
		#region Constructors
		/// <summary>
		/// Copy-Konstruktor
		/// </summary>
		/// <param name="other">Vertex2ArrayEx</param>
		unsafe  public Vertex2ArrayEx(Vertex2ArrayEx other){
			// The extended collection uses a 24-byte block with the same free-on-throw rule.
			CCplVertex2ArrayEx *mem = (CCplVertex2ArrayEx*)allocate(24);
			CCplVertex2ArrayEx *p = null;
			try {
				if (mem != null)
					p = NewVertex2ArrayEx(mem, other.m_pVll);
			} catch {
				deallocate(mem);
				throw;
			}
			this.m_pVll = p;
		}
		unsafe public Vertex2ArrayEx() {
			CCplVertex2ArrayEx *mem = (CCplVertex2ArrayEx*)allocate(24);
			CCplVertex2ArrayEx *p = null;
			try {
				if (mem != null)
					p = NewVertex2ArrayEx(mem);
			} catch {
				deallocate(mem);
				throw;
			}
			this.m_pVll = p;
		}
		#endregion
		#region IDisposable Members
		private void disposeManaged()
		{
			disposeNative();
		}
		#endregion
		/// <summary>
		/// Setzt logische Länge.
		/// </summary>
		/// <param name="n">
		/// Soll logische Länge sein.
		/// </param>
		/// <returns>
		/// Vertex2ArrayEx
		/// </returns>
		unsafe  public Vertex2ArrayEx setLogicalLength(uint n) {
			CCplVertex2ArrayEx_SetLogicalLength(this.m_pVll, n);
			return this;
		}
		/// <summary>
		/// Gibt VertexArrayEx am Index n aus Vertex2ArrayEx.
		/// </summary>
		/// <param name="n">Wert.</param>
		/// <returns>
		/// VertexArray
		/// </returns>
		unsafe  public VertexArrayEx getVertexArrayEx(int n) {
			VertexArrayEx vl = null;
			// The native element at n is handed to wrap, which fills vl.
			wrap(ref vl, CCplVertex2ArrayEx_GetVertexArrayEx(this.m_pVll, n));
			return vl;
		}
		/// <summary>
		/// Kombiniert Vertex2ArrayEx mit Vertex2ArrayEx.
		/// </summary>
		/// <param name="vll">Vertex2ArrayEx</param>
		/// <returns>
		/// Vertex2ArrayEx
		/// </returns>
		unsafe public Vertex2ArrayEx append(Vertex2ArrayEx vll) {
			CCplVertex2ArrayEx_Append(this.m_pVll, vll.m_pVll);
			return this;
		}
		/// <summary>
		/// Kombiniert Vertex2ArrayEx mit VertexArrayEx.
		/// </summary>
		/// <param name="vl">VertexArrayEx</param>
		/// <returns>
		/// Vertex2ArrayEx
		/// </returns>
		unsafe public Vertex2ArrayEx append(VertexArrayEx vl) {
			// op_Implicit yields the raw native pointer of vl for the append.
			CCplVertex2ArrayEx_Append(this.m_pVll, vl.op_Implicit());
			return this;
		}
		/// <summary>
		/// Aktuelle logische Länge.
		/// </summary>
		/// <returns>Länge.</returns>
		unsafe  public int len() {
			return (int) CCplVertex2ArrayEx_Len(this.m_pVll);
		}


		/// <summary>
		/// Zuweisung eines VertexArrayEx an einen Index i.
		/// </summary>
		/// <param name="i">Index</param>
		/// <param name="vl">VertexArrayEx</param>
		/// <returns>
		/// Vertex2ArrayEx
		/// </returns>
		unsafe  public Vertex2ArrayEx setVertexArrayExAt(int i, VertexArrayEx vl) {
			// Position i must already exist; its contents are replaced and the length stays the
			// same.
			CCplVertexArrayEx_Set(CCplVertex2ArrayEx_GetVertexArrayEx(this.m_pVll, i), vl.op_Implicit());
			return this;
		}


		#region IDisposable members
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				disposeNative();
			}
			else {
				disposeNative();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
}
