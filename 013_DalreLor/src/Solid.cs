namespace DalreLor
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;

  public partial class Solid : IDisposable
  {
    /// <summary>
    /// Owning native pointer; dispose() destroys it and sets it to null.
    /// </summary>
    unsafe CCpl_Solid* m_pSolid;

    #region Konstruktor
    /// <summary>
    /// Konstruktor
    /// </summary>
    unsafe public Solid()
    {
      m_pSolid = cpl_Solid_create();
    }

    #endregion
    #region Destruktor
    /// <summary>
    /// Destruktor
    /// </summary>
    ~Solid()
    {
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
      /// Rufe den Destruktor für die Struktur CCpl_Solid über einem Referenz-Pointer auf eine 
      /// Instanz auf
      /// </summary>
      unsafe void dispose()
      {
        // A local copy is checked, so a second dispose() call finds null and destroys nothing.
        CCpl_Solid* pSolid = m_pSolid;
        if (pSolid != null)
        {
          cpl_Solid_destroy(pSolid);
        }
        // Clearing the field makes repeated disposal harmless and makes data() return null
        // afterwards.
        m_pSolid = null;
      }
    #region Funktionen

    /// <summary>
    /// Extrudiert ein Vertex2Array um die angegebene Höhe
    /// </summary>
    /// <param name="reg">Vertex2Array</param>
    /// <param name="height">Höhe</param>
    /// <returns>success</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool extrude(Vertex2Array reg, double height)
    {
      // Forwards to the three-argument overload with 0.0 as the third value.
      return this.extrude(reg, height, 0.0);
    }

    #endregion
    #region öffentliche Funktionen
    /// <summary>
    /// Liefert dessen Daten
    /// </summary>
    /// <returns>Zeiger auf die nativen Daten</returns>
    unsafe public CCpl_Solid* data()
    {
      // The pointer stays owned by this instance and becomes invalid after Dispose.
      return m_pSolid;
    }

    #endregion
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
          dispose();
        }
      }

      public void Dispose()
      {
        Dispose(true);
        // dispose() already ignores a null pointer; this only skips the finalizer run.
        System.GC.SuppressFinalize(this);
      }
  }
}
