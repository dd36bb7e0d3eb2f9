/*
 * Wraps a native GDX pointer whose cleanup runs through dispose() from the finalizer, from
 * Dispose() and from Dispose(bool). Statics is a plain holder for a point and eight doubles, which
 * its constructor sets to zero.
 */
namespace DalreLor
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;

  public partial class GdxInterface : IDisposable
  {
		unsafe public CCplGDX* m_pGdx;//Dll-Referenz
		
    #region Destruktor
    /// <summary>
    /// Destruktor
    /// </summary>
    ~GdxInterface() { dispose(); }
		#endregion

    /// <summary>
    /// Gibt die nativen Ressourcen frei
    /// </summary>
    private void release()
    {
      dispose();
    }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        // Both branches reach dispose(): true goes through release(), false calls it directly, so
        // finalizer cleanup matches explicit disposal.
        if (disposing)
        {
          /* Managed / Unmanaged Ressourcen freigeben, z.B. durch Aufruf von Dispose(), falls vorhanden */
          release();
        }
        else
        {
          dispose();
        }
      }

      public void Dispose()
      {
        Dispose(true);
        // After Dispose(true) this stops the finalizer from calling dispose() a second time.
        System.GC.SuppressFinalize(this);
      }
	}
		
	unsafe public class Statics
  {
    public Point3d ps;

    public double fl;
    public double ix;
    public double iy;
    public double ixy;
    public double imax;
    public double imin;
    public double rot;
    public double ea;

    /// <summary>
    /// ps is not assigned here and keeps its field default.
    /// </summary>
    public Statics()
    {
      this.ea = 0.0;
      this.rot = 0.0;
      this.imin = 0.0;
      this.imax = 0.0;
      this.ixy = 0.0;
      this.iy = 0.0;
      this.ix = 0.0;
      this.fl = 0.0;
    }
	}
}
