namespace DalreLor
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.ExceptionServices;
	using System.Collections;

	public partial class Point3dArray : IDisposable
	{
    /// <summary>
    /// Owning pointer; the implicit conversions below hand out this same raw pointer without
    /// copying.
    /// </summary>
    unsafe public CCplPoint3dArray* m_pArr = null;

    /// <summary>
    /// String-Konvertierung
    /// </summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      string str = "(" + "[len=" + len().ToString() + "]";
      unsafe
      {
        Point3d n;
        for (int i = 0; i < len(); i++)
        {
          // Each point is wrapped from the native element pointer at index i.
          n = new Point3d(cpl_Point3dArray_at(m_pArr, i));

          str += "\n  (" + n.ToString() + ")";
        }
      }

      return str + "\n)";
    }
		#region Konstruktor
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="other">Point3dArray</param>
    unsafe public Point3dArray(Point3dArray other)
		{
			m_pArr = cpl_Point3dArray_create(other.m_pArr);
		}
      
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <remarks>unbeachten</remarks>
    unsafe public Point3dArray()
		{
			m_pArr = cpl_Point3dArray_create();
		}
    #endregion

		#region Destruktor
		/// <summary>
		/// Destruktor
		/// </summary>
		~Point3dArray() { dispose(); }
		#endregion

		/// <summary>
		/// Gibt die nativen Ressourcen frei
		/// </summary>
		private void release()
		{
			dispose();
		}

		#region Funktionen
		/// <summary>
		/// Punkt-Array sortieren
		/// </summary>
		/// <param name="w">Ausrichtungslinie</param>
		/// <returns>Referenz</returns>
    unsafe public Point3dArray sort(double w)
		{
			// Sorts in place and returns this instance, so calls can be chained.
			cpl_Point3dArray_sort(m_pArr, w);
			
      return this;
		}

		/// <summary>
		///Gibt die Länge des Arrays zurück
		/// </summary>
		/// <returns>Länge des Arrays</returns>
    unsafe public int len()
		{
			// Returns the native count directly, with no cast needed.
			return cpl_Point3dArray_len(m_pArr);
		}

    unsafe public Point3d getPt(int i)
    {
      return new Point3d(cpl_Point3dArray_at(m_pArr, i));
    }

   
    /// <summary>
	  /// Wert bei einem Index löschen. Vorhandene Inhalte rücken nach.
	  /// </summary>
	  /// <param name="idx">Index wo der Wert gelöscht werden soll</param>
	  /// <returns>Ergebnis des Löschens</returns>
    unsafe public int removeAt(int idx)
    {
      // Later elements move down one place, so indices taken before this call shift.
      return cpl_Point3dArray_removeAt(m_pArr, idx);
    }

		/// <summary>
		/// Umwandlung in eine System.Collections.ArrayList
		/// </summary>
		/// <returns>ArrayList</returns>
    unsafe public ArrayList toArrayList()
		{
			ArrayList list = null;
			// Sethelp fills the list from the native array; list stays null if Sethelp assigns
			// nothing.
			Sethelp(ref list, m_pArr);
			return list;
		}
		#endregion
		
    #region CCast_to_DataItem
    /// <summary>
    /// The returned pointer stays owned by this instance and becomes invalid after Dispose.
    /// </summary>
    unsafe static public implicit operator CCplPoint3dArray*(Point3dArray p) { return p.m_pArr; }
    unsafe static public implicit operator void*(Point3dArray p) { return p.m_pArr; }

    #endregion

      /// <summary>
      /// Ressourcen bereinigen, ggf. unmanaged Ressourcen freigeben
      /// </summary>
      /// <param name="disposing">true: native und managed Ressourcen freigeben; false: nur native Ressourcen freigeben </param>
      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        if (disposing)
        {
          /* Managed / Unmanaged Ressourcen freigeben, z.B. durch Aufruf von Dispose(), falls vorhanden */
          dispose();
        }
        else
        {
          // The finalizer path releases the native array exactly like the explicit path.
          dispose();
        }
      }

      public void Dispose()
      {
        Dispose(true);
        System.GC.SuppressFinalize(this);
      }
	}
}
