namespace DalreLor
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;

  public partial class DisplayItemInterface : IDisposable
  {
    /// <summary>
    /// The [out] fields are output values that describe a native display item.
    /// </summary>
    public int type;                //[out] Type (s. DisplayItemType)
    public int[] stack;             //[out] Befehlsstack
    public UInt32 flag;             //[out] spezielle Zusatzinformationen
    public double[] line_type;      //[out] LType
    public double lt_scale;         //[out] LType-Scale
    public int pdMode;              //[out] PtDisplay Mode
    public double pdSize;           //[out] PtDisplay Size
    public Matrix3d mtx;            //[out] Transformationsmatrix
    public UInt32 l_thickn;         //[out] Linienstärke (K_WEIGHT_XX s. lineDefs.h)
    public double hpAng;            //[out] Winkel der Schraffur
    public bool hpDouble;           //[out] Bezugslinie um 90° gedreht ?
    public double hpSpace;          //[out] Lininenabstand
    public string hpMode;           //[out] ASCII
    public string txt;              //[out] ASCII
    public string txtAlign;         //[out] ASCII
    public Point3d geomPt;          //[out] Punktset
    public VertexArray geomVl;      //[out] Vektorset
    public Vertex2Array geomReg;    //[out] Vertex2Array
    public Vertex3Array geomTxt;    //[out] Textinformation
    public Color color;             //[out] die zu verwendende Linienfarbe
    public Color fcolor;            //[out] die zu verwendende Flächenfarbe
    /// <summary>
    /// Raw native item; data() calls setData() before returning it.
    /// </summary>
    unsafe public CCplDisplayItem* pItem; //der Zeiger auf das CCplDisplayItem
      
    #region Destruktor
    /// <summary>
    /// Destruktor
    /// </summary>
    ~DisplayItemInterface() { dispose(); }
    #endregion

    /// <summary>
    /// Gibt die nativen Ressourcen frei
    /// </summary>
    private void release()
    {
      dispose();
    }

		#region interne Funktionen
		/// <summary>
		/// Liefert die DLL-Referenz auf dessen Daten
		/// </summary>
		/// <returns>DLL-Referenz</returns>
    unsafe public CCplDisplayItem* data()
    {
      // setData() runs before the pointer is returned so the native item reflects the current
      // field values.
      setData();
      return pItem;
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
        // Both branches call dispose(), so the result is the same either way.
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
