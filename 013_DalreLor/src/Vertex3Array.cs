namespace DalreLor
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;

  public partial class Vertex3Array : IDisposable
  {
    /// <summary>
    /// Owning pointer to the native array; dispose() releases it, so it must not be shared between
    /// two wrappers.
    /// </summary>
    public unsafe CCplVertex3Array* m_pRegl = null;

    /// <summary>
    /// String-Konvertierung
    /// </summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      // len() is called again on each loop pass, so every iteration crosses into native code; each
      // element is built into a new Vertex2Array wrapper.
      string str = "(" + "[len=" + len().ToString() + "]";
      for (int i = 0; i < len(); i++)
        str += "\n      " + getVertex2Array(i).ToString();

      return str + "\n)";
    }
    #region Konstruktor
    /// <summary>
    /// Konstruktor mit Vertex2Array
    /// </summary>
    /// <param name="vll">Vertex2Array</param>
    public unsafe Vertex3Array(Vertex2Array vll)
    {
      // Creates an empty native array and then appends the given list, so the result holds exactly
      // one element.
      m_pRegl = cpl_Vertex3Array_create();
      cpl_Vertex3Array_append(m_pRegl, vll.m_pVll);
    }

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="other">Vertex3Array</param>
    public unsafe Vertex3Array(Vertex3Array other)
    {
      // Builds a separate native array from the other instance's pointer, so the two wrappers
      // never share one pointer and each frees its own.
      m_pRegl = cpl_Vertex3Array_create(other.m_pRegl);
    }

    /// <summary>
    /// Konstruktor
    /// </summary>
    public unsafe Vertex3Array()
    {
      m_pRegl = cpl_Vertex3Array_create();
    }
    #endregion

    #region Destruktor
    /// <summary>
    /// Destruktor
    /// </summary>
    ~Vertex3Array()
    {
      // The finalizer frees the native array when Dispose was not called; Dispose suppresses it,
      // so the release runs only once on that path.
      dispose();
    }
    #endregion

    /// <summary>
    /// Gibt die nativen Ressourcen frei
    /// </summary>
    private void release()
    {
      dispose();
    }

    /// <summary>
    /// aktuelles physische Länge vom Array einstellen
    /// </summary>
    /// <param name="i">eingestellter Wert</param>
    /// <returns>Ergebnis der Einstellung</returns>
    public unsafe int setLogicalLength(int i)
    {
      // The int is cast to uint, so a negative value becomes a very large length, e.g. -1 becomes
      // 4294967295.
      return (int)cpl_Vertex3Array_setLogicalLength(m_pRegl, (uint)i);
    }

    /// <summary>
    /// aktuelles physische Länge vom Array einstellen
    /// </summary>
		/// <param name="n">einzustellende Länge</param>
    /// <returns>Referenz</returns>
    public unsafe Vertex3Array setLogicalLength(uint n)
    {
      // Same native call as the int overload, but the result is dropped and the instance is
      // returned for chaining.
      cpl_Vertex3Array_setLogicalLength(m_pRegl, n);
      return this;
    }

    /// <summary>
    /// Umkehrung der Reihenfolge im Array
    /// </summary>
    /// <returns>Referenz</returns>
    public unsafe Vertex3Array revert()
    {
      cpl_Vertex3Array_revert(m_pRegl);
      return this;
    }

    /// <summary>
    /// Liefert eine transformierte Kopie
    /// </summary>
    /// <param name="mtx">Transformationsmatrix</param>
    /// <returns>transformierte Kopie</returns>
    public Vertex3Array getTransformedCopy(Matrix3d mtx)
    {
      // Copies first and then transforms the copy, so this instance stays unchanged.
      return new Vertex3Array(this).transformBy(mtx);
    }

    /// <summary>
    /// Liefert das Vertex2Array am angegebenen Index
    /// </summary>
    /// <param name="n">Index</param>
    /// <returns>Vertex2Array</returns>
    public unsafe Vertex2Array getVertex2Array(int n)
    {
      Vertex2Array res = null;
      // The result wraps the element pointer returned by cpl_Vertex3Array_at; it stays null if
      // Sethelp assigns nothing.
      IArray.Sethelp(ref res, cpl_Vertex3Array_at(m_pRegl, n));
      return res;
    }


    /// <summary>
    /// Hängt ein anderes an dieser Instanz an
    /// </summary>
    /// <param name="regl">Vertex3Array</param>
    /// <returns>Referenz</returns>
    public unsafe Vertex3Array append(Vertex3Array regl)
    {
      cpl_Vertex3Array_append(m_pRegl, regl.m_pRegl);
      return this;
    }

    /// <summary>
    /// Hängt ein anderes an dieser Instanz an
    /// </summary>
    /// <param name="vll">Vertex2Array</param>
    /// <returns>Referenz</returns>
    public unsafe Vertex3Array append(Vertex2Array vll)
    {
      cpl_Vertex3Array_append(m_pRegl, vll.m_pVll);
      return this;
    }

    /// <summary>
    /// Liefert die aktuelles physische Länge des Arrays zurück
    /// </summary>
    /// <returns>physischen Länge des Arrays</returns>
    public unsafe int len()
    {
      // The native length is cast to int, so the element count must stay below int.MaxValue.
      return (int)cpl_Vertex3Array_getLogicalLength(m_pRegl);
    }

    /// <summary>
    /// Eine Vertex2Array bei einem Index in das Array einfügen. Vorhandene Inhalte
    /// rücken um n nach.
    /// </summary>
    /// <param name="i">Position</param>
    /// <param name="vll">UWert</param>
    /// <returns>Referenz</returns>
    public unsafe Vertex3Array insertAt(int i, Vertex2Array vll)
    {
      // A negative position becomes a very large uint after the cast.
      cpl_Vertex3Array_insertAt(m_pRegl, (uint)i, vll.m_pVll);
      return this;
    }

    /// <summary>
    /// StdbVertex2Array an Index i in die Liste einfügen (falls vorhanden, wird dieser überschrieben)
    /// </summary>
    /// <param name="i">Index wo der Wert eingefügt werden soll</param>
    /// <param name="vll">einzufügender Wert</param>
    /// <returns>Referenz</returns>
    public unsafe Vertex3Array setVertex2ArrayAt(int i, Vertex2Array vll)
    {
      // Writes into the slot that cpl_Vertex3Array_at returns, so i must already be a valid index;
      // this overwrites and does not insert.
      cpl_Vertex3Array_setVertex2ArrayAt(cpl_Vertex3Array_at(m_pRegl, i), vll.m_pVll);
      return this;
    }

    /// <summary>
    /// Liefert dessen Daten
    /// </summary>
    /// <returns>dessen Daten</returns>
    private unsafe CCplVertex3Array* data()
    {
      return m_pRegl;
    }

    /// <summary>
    /// Ressourcen bereinigen, ggf. unmanaged Ressourcen freigeben
    /// </summary>
    /// <param name="disposing">true: native und managed Ressourcen freigeben; false: nur native Ressourcen freigeben </param>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches call dispose(), so finalizer and explicit disposal release the native array
      // the same way.
      if (disposing)
      {
        /* Managed / Unmanaged Ressourcen freigeben, z.B. durch Aufruf von Dispose(), falls vorhanden */
        dispose();
      }
      else
      {
        dispose();
      }
    }

    public void Dispose()
    {
      Dispose(true);

      // Stops the finalizer from calling dispose() a second time after an explicit Dispose.
      System.GC.SuppressFinalize(this);
    }
  }
}
