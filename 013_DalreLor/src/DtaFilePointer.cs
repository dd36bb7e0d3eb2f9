namespace DalreLor
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;

  public partial class DtaFilePointer : IDisposable
  {
    /// <summary>
    /// DtaFileFlag::Read
    /// </summary>
    public static int kRead = 1;
    /// <summary>
    /// DtaFileFlag::Write
    /// </summary>
    public static int kWrite =2;
    /// <summary>
    /// [shorthand for (DtaFileFlag::Read | DtaFileFlag::Write)]
    /// </summary>
    public static int kReadWrite = 3;

    /// <summary>
    /// Null means no open store; every lobj method returns false or null when it is null.
    /// </summary>
    unsafe public BRAVATEC.CDtaFilePointer* m_pFilePtr = null;      //Zugriff auf unmanaged Code

    #region Konstruktor / Destruktor
    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="pFilePtr">nativer Dateizeiger</param>
    unsafe public DtaFilePointer(BRAVATEC.CDtaFilePointer* pFilePtr)
    {
      // Wraps the given pointer without copying it.
      m_pFilePtr = pFilePtr;
    }
    /// <summary>
    /// Konstruktor
    /// </summary>
    unsafe public DtaFilePointer()
    {
      m_pFilePtr = null;
    }
    /// <summary>
    /// Datensatz setzen
    /// </summary>
    /// <param name="pFilePtr">nativer Dateizeiger</param>
    unsafe public void setData(BRAVATEC.CDtaFilePointer* pFilePtr)
    {
      m_pFilePtr = pFilePtr;
    }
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
      // release() forwards to dispose(), so both branches end in the same cleanup.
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
      GC.SuppressFinalize(this);
    }
    #region spezielle Funktionen
    /// <summary>
    /// Öffnet eine Datendatei des angegebenen Typs
    /// </summary>
    /// <param name="type">Typ der Datendatei</param>
    /// <param name="flag">Schalter</param>
    /// <param name="def">Vorgabe</param>
    /// <returns>DtaFilePointer</returns>
    public static DtaFilePointer open(DtaType type, int flag, object def)
    {
      // Passes null for the last argument of the four-argument open.
      return open(type, flag, def, null);
    }
    public static DtaFilePointer open(DtaType type, int flag)
    {
      return open(type, flag, null, null);
    }
    #endregion
    #region öffentliche Funtionen
    /// <summary>
    /// Öffnet die Objektdaten eines DataItem
    /// </summary>
    /// <param name="d">StdbDataItem</param>
    /// <param name="path">Pfad</param>
    /// <param name="flag">Schalter</param>
    /// <returns>DtaFilePointer</returns>
    unsafe public static DtaFilePointer lobjOpen(DataItem d, object path, int flag)
    {
      if (d == null)
        return null;
      else
      {
        // An object is always created; when the native open fails the pointer is null and the
        // caller gets null instead.
        DtaFilePointer d1 = new DtaFilePointer(d, path, flag);
        if (d1.m_pFilePtr == null)
          return null;
        else
          return d1;
      }
    }
    /// <summary>
    /// "Landesobjekt-Daten-Öffnung" mit der Objektanbindung in der DB über Text
    /// </summary>
    /// <param name="str">Text</param>
    /// <param name="path">Pfad</param>
    /// <param name="flag">Schalter</param>
    /// <returns>dtaFilePointer</returns>
    unsafe public static DtaFilePointer lobjOpen(string str, object path, int flag)
    {
      // Null or empty text returns null before any native call is made.
      if (str == null || str.Length == 0)
        return null;
      DtaFilePointer d1 = new DtaFilePointer(str, path, flag);
      if (d1.m_pFilePtr == null)
        return null;
      else
       return d1;
    }

    unsafe public static DtaFilePointer lobjOpen(Ename e, object path, int flag)
    {
      // A null Ename or one with e0 equal to 0 is rejected before opening.
      if (e == null || e.e0 == 0)
        return null;
      DtaFilePointer d1 = new DtaFilePointer(e, path, flag);
      if (d1.m_pFilePtr == null)
        return null;
      return d1;
    }

    unsafe public static DtaFilePointer lobjOpen(DataItem d, object path)
    {
      if (d==null)
        return null;
      // A flag of 3 equals kReadWrite.
      DtaFilePointer d1 = new DtaFilePointer(d, path, 3);
      if (d1.m_pFilePtr == null)
        return null;
      else
        return d1;
    }

    public static DtaFilePointer lobjOpen(string str, object path)
    {
      // Defaults to read/write access (3, which is kRead | kWrite).
      return lobjOpen(str, path, 3);
    }

    public static DtaFilePointer lobjOpen(Ename e, object path)
    {
      return lobjOpen(e, path, 3);
    }
    unsafe public static DtaFilePointer lobjOpen(DataItem d)
    {
      if (d == null)
        return null;
      // Opens with no path and read/write access.
      DtaFilePointer d1 = new DtaFilePointer(d, null, 3);
      if (d1.m_pFilePtr == null)
        return null;
      return d1;
    }

    public static DtaFilePointer lobjOpen(string str)
    {
      return lobjOpen(str, null,3);
    }

    public static DtaFilePointer lobjOpen(Ename e)
    {
      return lobjOpen(e,null, 3);
    }
  
    /// <summary>
    /// Schliesst eine des CDtaFilePointer
    /// </summary>
    /// <param name="dta">CDtaFilePointer</param>
    /// <returns>true wenn der CDtaFilePointer geschlossen wurde</returns>
    /// <remarks>unbeachten</remarks>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool close(ref DtaFilePointer dta)
    {
      // Null returns false and leaves the reference untouched; otherwise the store is released and
      // the caller's reference is set to null.
      DtaFilePointer d=dta as DtaFilePointer;
      if (d == null)
        return false;

      d.dispose();

      dta = null;
      
      return true;
    }
    #endregion
    #region Daten lesen
    /// <summary>
    /// Realize a "read" of a value from the data store (e.g., key = “color”, val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>succeeded (true if succeeded in reading value)</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool get(object key, ref DataItem val)
    {
      bool res;
      DataItem d = get(key);
      // A missing value gives false and leaves val unchanged.
      res = d == null ? false : true;
      if (res)
        val = d;

      return res;
    }
    
    /// <summary>
    /// Realize a "read" of a value from the data store (e.g., key = “color”, val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>succeeded (true if succeeded in reading value)</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool get(object key, ref int? val)
    {
      bool res;
      // The local starts at 0, but val is only assigned on success, so a failed read leaves val as
      // it was.
      int o = 0;
      res = this.get(key, ref o);
      if (res)
      {
        int? n = o;
        val = n;
      }

      return res;
    }

    /// <summary>
    /// Realize a "read" of a value from the data store (e.g., key = “color”, val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>succeeded (true if succeeded in reading value)</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool get(object key, ref double? val)
    {
      bool res;
      // The local starts at 0.0, but on failure val keeps its previous value.
      double o = 0.0;
      res = get(key, ref o);
      if (res)
      {
        double? n = o;
        val = n;
      }

      return res;
    }


    /// <summary>
    /// "Landesobjekt-Daten-Entnahme".
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>true, wenn der Wert gelesen wurde</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjGet(object key, ref DataItem val)
    {
      DtaFilePointer dta;
      bool res;

      if (m_pFilePtr == null)
        return false;

      // When sto(0,false) is logical, the read goes to this store directly; otherwise a sub-store
      // is opened through lobjGet(null,false).
      if (this.sto(0, false) != null &&
          this.sto(0, false).isLogical())
      {
        DataItem d = get(key);
        res = d == null ? false : true;
        if (res)
          val = d;

        return res;
      }

      // The sub-store is temporary and is released after the read.
      dta = lobjGet(null, false);
      if (dta == null)
        return false;

      DataItem d2 = dta.get(key);
      res = d2 == null ? false : true;
      if (res)
        val = d2;
      // dispose() is called directly, so the temporary store is released even when the key was not
      // found.
      dta.dispose();

      return res;
    }

    /// <summary>
    /// "Landesobjekt-Daten-Entnahme". Realize a "read" of a value from the logical file (e.g.,
    /// key = "color", val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>ein String-Array</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjGet(object key, ref string[] val)
    {
      DtaFilePointer dta;
      bool res;

      if (m_pFilePtr == null)
        return false;

      // Same dispatch as the other lobjGet overloads: a logical store is read directly.
      if (this.sto(0, false) != null &&
          this.sto(0, false).isLogical())
        return this.get(key, ref val);

      dta = this.lobjGet(null, false);
      if (dta == null)
        return false;

      // The result is saved before the temporary store is disposed.
      res = dta.get(key, ref val);
      dta.dispose();
      return res;
    }

    /// <summary>
    /// "Landesobjekt-Daten-Entnahme". Realize a "read" of a value from the logical file (e.g.,
    /// key = "color", val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>ein Integer-Array</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjGet(object key, ref int[] val)
    {
      DtaFilePointer dta;
      bool res;

      if (m_pFilePtr == null)
        return false;

      if (this.sto(0, false) != null &&
        this.sto(0, false).isLogical())
        return this.get(key, ref val);

      dta = this.lobjGet(null, false);
      if (dta == null)
        return false;

      res = dta.get(key, ref val);
      dta.dispose();
      return res;
    }

    /// <summary>
    /// "Landesobjekt-Daten-Entnahme". Realize a "read" of a value from the logical file (e.g.,
    /// key = "color", val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>ein Double-Array</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjGet(object key, ref double[] val)
    {
      DtaFilePointer dta;
      bool res;

      if (m_pFilePtr == null)
        return false;

      if (this.sto(0, false) != null &&
          this.sto(0, false).isLogical())
        return this.get(key, ref val);


      dta = this.lobjGet(null, false);
      if (dta == null)
        return false;

      res = dta.get(key, ref val);
      dta.dispose();
      return res;
    }

    /// <summary>
    /// "Landesobjekt-Daten-Entnahme". Realize a "read" of a value from the logical file (e.g.,
    /// key = "color", val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>ein String</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjGet(object key, ref string val)
    {
      DtaFilePointer dta;
      bool res;

      if (m_pFilePtr == null)
        return false;

      if (this.sto(0, false) != null &&
          this.sto(0, false).isLogical())
        return get(key, ref val);

      dta = this.lobjGet(null, false);
      if (dta == null)
        return false;

      res = dta.get(key, ref val);
      dta.dispose();
      return res;
    }

    /// <summary>
    /// "Landesobjekt-Daten-Entnahme". Realize a "read" of a value from the logical file (e.g.,
    /// key = "color", val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>ein Bool</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjGet(object key, ref bool val)
    {
      DtaFilePointer dta;
      bool res;

      if (m_pFilePtr == null)
        return false;

      if (this.sto(0, false) != null &&
          this.sto(0, false).isLogical())
        return get(key, ref val);

      dta = lobjGet(null, false);
      if (dta == null)
        return false;

      res = dta.get(key, ref val);
      dta.dispose();
      return res;
    }

    /// <summary>
    /// "Landesobjekt-Daten-Entnahme". Realize a "read" of a value from the logical file (e.g.,
    /// key = "color", val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>ein Integer?</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjGet(object key, ref int? val)
    {
      DtaFilePointer dta;
      bool res;

      if (m_pFilePtr == null)
        return false;

      if (this.sto(0, false) != null &&
          this.sto(0, false).isLogical())
        return this.get(key, ref val);

      dta = this.lobjGet(null, false);
      if (dta == null)
        return false;

      res = dta.get(key, ref val);
      dta.dispose();
      return res;
    }

    /// <summary>
    /// "Landesobjekt-Daten-Entnahme". Realize a "read" of a value from the logical file (e.g.,
    /// key = "color", val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>ein DateTime</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjGet(object key, ref DateTime val)
    {
      DtaFilePointer dta;
      bool res;

      if (m_pFilePtr == null)
        return false;

      if (this.sto(0, false) != null &&
          this.sto(0, false).isLogical())
        return this.get(key, ref val);

      dta = this.lobjGet(null, false);
      if (dta == null)
        return false;

      res = dta.get(key, ref val);
      dta.dispose();
      return res;
    }

    /// <summary>
    /// "Landesobjekt-Daten-Entnahme". Realize a "read" of a value from the logical file (e.g.,
    /// key = "color", val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>ein lUnit</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjGet(object key, ref lUnit val)
    {
      DtaFilePointer dta;
      bool res;

      if (m_pFilePtr == null)
        return false;

      if (this.sto(0, false) != null &&
          this.sto(0, false).isLogical())
        return this.get(key, ref val);

      dta = this.lobjGet(null, false);
      if (dta == null)
        return false;

      res = dta.get(key, ref val);
      dta.dispose();
      return res;
    }

    /// <summary>
    /// "Landesobjekt-Daten-Entnahme". Realize a "read" of a value from the logical file (e.g.,
    /// key = "color", val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>ein Integer</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjGet(object key, ref int val)
    {
      DtaFilePointer dta;
      bool res;

      if (m_pFilePtr == null)
        return false;

      if (this.sto(0, false) != null &&
          this.sto(0, false).isLogical())
        return this.get(key, ref val);

      dta = this.lobjGet(null, false);
      if (dta == null)
        return false;

      res = dta.get(key, ref val);
      dta.dispose();
      return res;
    }

    /// <summary>
    /// "Landesobjekt-Daten-Entnahme". Realize a "read" of a value from the logical file (e.g.,
    /// key = "color", val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>ein Double?</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjGet(object key, ref double? val)
    {
      DtaFilePointer dta;
      bool res;

      if (m_pFilePtr == null)
        return false;

      if (this.sto(0, false) != null &&
          this.sto(0, false).isLogical())
        return this.get(key, ref val);

      dta = this.lobjGet(null, false);
      if (dta == null)
        return false;

      res = dta.get(key, ref val);
      dta.dispose();
      return res;
    }

    /// <summary>
    /// "Landesobjekt-Daten-Entnahme". Realize a "read" of a value from the logical file (e.g.,
    /// key = "color", val = 5)
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">Zurckzugebender Wert</param>
    /// <returns>ein Double</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjGet(object key, ref double val)
    {
      DtaFilePointer dta;
      bool res;

      if (m_pFilePtr == null)
        return false;

      if (this.sto(0, false) != null &&
          this.sto(0, false).isLogical())
        return get(key, ref val);

      dta = lobjGet(null, false);
      if (dta == null)
        return false;

      res = dta.get(key, ref val);
      dta.dispose();
      return res;
    }

    /// <summary>
    /// "Landesobjekt-Daten-Entnahme". Returns a list of the keys which are current in the data record.
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="keyLst">Liste der Keys</param>
    /// <returns>true, wenn die Liste der Keys gelesen wurde</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjDir(object key, ref object[] keyLst)
    {
     
      DtaFilePointer dta;
      bool res;

      // A null pointer returns false and leaves keyLst unchanged.
      if (m_pFilePtr == null)
        return false;

      if (this.sto(0, false) != null &&
          this.sto(0, false).isLogical())
        return this.dir(key, ref keyLst);

      dta = lobjGet(null, false);
      if (dta == null)
        return false;

      // The key list comes from the sub-store, which is released afterwards.
      res = dta.dir(key, ref keyLst);
      dta.dispose();
      return res;
    }
    #endregion

    #region Daten schreiben
    /// <summary>
    /// "Landesobjekt-Daten-Speicherung"
    /// </summary>
    /// <param name="key">Name des Keys</param>
    /// <param name="val">zu speichernder Wert</param>
    /// <returns>true, wenn der Wert gespeichert wurde</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool lobjSet(object key, object val)
    {
      // Without an open store nothing is written and the method returns false.
      if (m_pFilePtr == null)
        return false;
      DtaFilePointer dta;
      bool res;

      // A logical store is written directly; otherwise the write goes to a temporary sub-store
      // that is released afterwards.
      if (this.sto(0, false) != null &&
        this.sto(0, false).isLogical())
        return this.set(key, val);

      dta = lobjGet(null, false);
      if (dta == null)
        return false;

      res = dta.set(key, val);
      dta.dispose();
      return res;
    }
    #endregion
    /// <summary>
    /// String-Konvertierung
    /// </summary>
    /// <returns>String</returns>
    unsafe public override string ToString()
    {
      // A null pointer returns a fixed text; otherwise the text comes from get(null).
      if (m_pFilePtr == null)
        return "m_pFilePtr ist NULL";
      else
      {
        object d = this.get(null);
        return d == null ? string.Empty : d.ToString();
      }
    }
  }
	
  public class AppPtr
  {
    public AppPtr()
    {
    }
  }
}
