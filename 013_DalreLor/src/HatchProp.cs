namespace DalreLor
{
	using System;
	using System.Runtime.InteropServices;
	
	public partial class HatchProp : IDisposable
	{
		/// <summary>
		/// Owning pointer to the native hatch settings, created in the constructor.
		/// </summary>
		unsafe private BRAVATEC.CHatchProp* m_pHatch; //Pointer to unmanaged code
		
		#region Konstruktor
    /// <summary>
    /// Konstruktor
    /// </summary>
		unsafe public HatchProp()
		{
			m_pHatch = cpl_HatchProp_create();
    }
		#endregion

		#region Funktionen
		/// <summary>
		/// Setzt alle Eigenschaften auf den Default-Wert zurück
		/// </summary>
    public unsafe void reset()
    {
      cpl_HatchProp_reset(m_pHatch);
    }
		#endregion

    /// <summary>
    /// Native memory is released only when disposing is true.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        /* Managed / Unmanaged Ressourcen freigeben, z.B. durch Aufruf von Dispose(), falls vorhanden */
        dispose();
      }
    }

    public void Dispose()
    {
      Dispose(true);

      // Skips finalization once Dispose has run.
      System.GC.SuppressFinalize(this);
    }
  }
}
