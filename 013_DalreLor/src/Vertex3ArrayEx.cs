namespace DalreLor
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;

  public partial class Vertex3ArrayEx : IDisposable
  {
    /// <summary>
    /// Owning pointer to the native array; it is released by dispose() from either Dispose or the
    /// finalizer.
    /// </summary>
    public unsafe CCplVertex3ArrayEx* m_pRegl = null;

    /// <summary>
    /// String-Konvertierung
    /// </summary>
    /// <returns>String</returns>
    public override string ToString()
    {
      // len() is evaluated on every loop pass, and each element becomes a fresh Vertex2ArrayEx
      // wrapper.
      string str = "(" + "[len=" + len().ToString() + "]";
      for (int i = 0; i < len(); i++)
        str += "\n      " + getVertex2ArrayEx(i).ToString();

      return str + "\n)";
    }

    #region Konstruktor
    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="other">Vertex3ArrayEx</param>
    public unsafe Vertex3ArrayEx(Vertex3ArrayEx other)
    {
      // Builds a separate native array from the other instance, so each wrapper releases only its
      // own pointer.
      m_pRegl = cpl_Vertex3ArrayEx_create(other.m_pRegl);
    }
    /// <summary>
    /// Konstruktor
    /// </summary>
    public unsafe Vertex3ArrayEx()
    {
      m_pRegl = cpl_Vertex3ArrayEx_create();
    }
    #endregion

    #region Destruktor
    /// <summary>
    /// Destruktor
    /// </summary>
    ~Vertex3ArrayEx()
    {
      // Releases the native array when the object is collected without Dispose having been called.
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
		/// <param name="n">einzustellende Länge</param>
    /// <returns>Referenz</returns>
    public unsafe Vertex3ArrayEx setLogicalLength(uint n)
    {
      // Only a uint overload exists here, so callers cannot pass a negative length.
      cpl_Vertex3ArrayEx_setLogicalLength(m_pRegl, n);
      return this;
    }

    /// <summary>
    /// Liefert das Vertex2ArrayEx am angegebenen Index
    /// </summary>
    /// <param name="n">Index</param>
    /// <returns>Vertex2ArrayEx</returns>
    public unsafe Vertex2ArrayEx getVertex2ArrayEx(int n)
    {
      Vertex2ArrayEx res = null;
      // Wraps the native element at index n; res stays null if Sethelp assigns nothing.
      IArray.Sethelp(ref res, cpl_Vertex3ArrayEx_at(m_pRegl, n));
      return res;
    }


    /// <summary>
    /// Hängt ein anderes an dieser Instanz an
    /// </summary>
    /// <param name="regl">Vertex3ArrayEx</param>
    /// <returns>Referenz</returns>
    public unsafe Vertex3ArrayEx append(Vertex3ArrayEx regl)
    {
      cpl_Vertex3ArrayEx_append(m_pRegl, regl.m_pRegl);
      return this;
    }

    /// <summary>
    /// Hängt ein anderes an dieser Instanz an
    /// </summary>
    /// <param name="vll">Vertex2ArrayEx</param>
    /// <returns>Referenz</returns>
    public unsafe Vertex3ArrayEx append(Vertex2ArrayEx vll)
    {
      // Uses the dedicated append function for a single list, not the one that appends a whole
      // array.
      cpl_Vertex3ArrayEx_appendVertex2ArrayEx(m_pRegl, vll.m_pVll);
      return this;
    }

    /// <summary>
    /// Liefert die aktuelles physische Länge des Arrays zurück
    /// </summary>
    /// <returns>physischen Länge des Arrays</returns>
    public unsafe int len()
    {
      // The native count is cast to int, so it must fit in int.
      return (int)cpl_Vertex3ArrayEx_getLogicalLength(m_pRegl);
    }

    /// <summary>
    /// StdbVertex2Array an Index i in die Liste einfügen (falls vorhanden, wird dieser überschrieben)
    /// </summary>
    /// <param name="i">Index wo der Wert eingefügt werden soll</param>
    /// <param name="vll">einzufügender Wert</param>
    /// <returns>Referenz</returns>
    public unsafe Vertex3ArrayEx setVertex2ArrayExAt(int i, Vertex2ArrayEx vll)
    {
      // Overwrites the element at i through the pointer from cpl_Vertex3ArrayEx_at; i must already
      // exist.
      cpl_Vertex3ArrayEx_setVertex2ArrayAt(cpl_Vertex3ArrayEx_at(m_pRegl, i), vll.m_pVll);
      return this;
    }

    /// <summary>
    /// Ressourcen bereinigen, ggf. unmanaged Ressourcen freigeben
    /// </summary>
    /// <param name="disposing">true: native und managed Ressourcen freigeben; false: nur native Ressourcen freigeben </param>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches release the same way, so behaviour does not depend on the disposing flag.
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

      // Prevents the finalizer from running dispose() again later.
      System.GC.SuppressFinalize(this);
    }
  }
}
