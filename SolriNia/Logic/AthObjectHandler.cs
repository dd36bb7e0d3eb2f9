/*
 * Loads object libraries of one type (LibType) from library files into the in-memory configuration
 * tree, writes them back, and manages the matching drawing dictionaries. Loading and saving both
 * stage whole files in the shared "*TMP*" tree, so each such call clears "*TMP*" and may overwrite
 * what an earlier call left there. Loaded objects land under "*OBJ_LIB*"/LibType/"LIB", and folder
 * labels are merged with "*LIB_FOLDER*"/"TREE". Add and LoadLibrary fill the tree; Save, SaveAs
 * and Close write it out and reset it. The flags LBR, LBR_CHG and OWRITE under "*OBJ_LIB*" carry
 * state between these calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalreLor;

using Dlg = DalreLor.Dlg;
using SolriNia.Dialoge;

namespace SolriNia.Logic
{

  // ===============================================================================================
  internal class AthObjectHandler
  {
    /// <summary>
    /// Type key that selects this handler's branch under "*OBJ_LIB*" and "*LIB_TREE*"; loaders and
    /// savers also compare it with each object's TYPE attribute, so only objects of this type are
    /// imported, purged or written.
    /// </summary>
    string LibType = string.Empty;
    public AthObjectHandler(string libType)
    {
      LibType = libType;
    }

    // -------------------------------------------------------------------------------------------------------
    internal int LoadLibrary(string olbFileName)
    {
      // Reads an .olb/.olbx file into "*TMP*", merges its objects of LibType into the library
      // branch and returns how many such objects were found. Clearing OWRITE first means the
      // overwrite question is asked fresh for each load rather than reusing an answer from an
      // earlier file.
      Main.cfgSet("*TMP*", null);
      Main.cfgSet(CFG.Path("*OBJ_LIB*", "OWRITE"), null);
      Main.cfgBread(olbFileName, "*TMP*");

      object[] dir = new object[] { };
      // A file without a header node ("" under "*TMP*") gets one made up here: FORMAT "2003", and
      // CREATE/CHANGE from the file's timestamps. CountLoadedObjects later uses these as default
      // attributes and to pick the 2003 layout rules.
      if (Main.cfgDir(CFG.Path("*TMP*", ""), ref dir) == false || dir == null || dir.Length <= 0)
      {
        DateTime acreat = System.IO.File.GetCreationTime(olbFileName);
        DateTime alasch = System.IO.File.GetLastWriteTime(olbFileName);
        Main.cfgSet(CFG.Path("*TMP*", "", "TYPE"), "LIBRARY");
        Main.cfgSet(CFG.Path("*TMP*", "", "FORMAT"), "2003");
        Main.cfgSet(CFG.Path("*TMP*", "", "CREATE"), acreat.ToString("yyyyMMdd.hhmm"));
        Main.cfgSet(CFG.Path("*TMP*", "", "CHANGE"), alasch.ToString("yyyyMMdd.hhmm"));
      }
      // Only the first loaded file supplies the stored header; later loads into the same type keep
      // it.
      if (Main.cfgGet(CFG.Path("*OBJ_LIB*", LibType, "HEADER")) == null)
      {
        DataItem data = Main.cfgGet(CFG.Path("*TMP*", ""));
        Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "HEADER"), data);
      }

      // Objects are merged first and folder labels synced afterwards, so UpdateLibFolder sees
      // folders that the merge just added to "*LIB_FOLDER*".
      int objcount = CountLoadedObjects(null, 0);
      UpdateLibFolder(null);

      // Cleared again afterwards so that a "3" answer stored during this load can't silently apply
      // to the next one.
      Main.cfgSet(CFG.Path("*OBJ_LIB*", "OWRITE"), null);

      return objcount;
    }

    /// <summary>
    /// Walks "*TMP*" from path downwards and returns i plus the number of LibType objects met. i is
    /// threaded through the recursive calls as a running total. Each node gets a default TYPE,
    /// CREATE and CHANGE before it is classified as type directory, object or folder. OWRITE is
    /// reread on every call, so an answer stored deeper in the walk also holds for later siblings.
    /// </summary>
    private int CountLoadedObjects(string[] path, int i)
    {
      object[] root = CFG.Path("*TMP*");
      object[] libRoot = CFG.Path("*OBJ_LIB*", LibType, "LIB");
      // FORMAT "2003" switches on the older layout, in which object names and folder names must be
      // rewritten with strLib before entering the library.
      bool is3dFormat = "2003" == CFG.cfgGet<string>(root, "", "FORMAT");
      string att1 = CFG.cfgGet<string>(root, "", "CREATE");
      string att2 = CFG.cfgGet<string>(root, "", "CHANGE");
      // OWRITE holds the last overwrite answer. 3 reuses the stored answer without asking again.
      int lbr_chg = CFG.cfgGet<int>("*OBJ_LIB*", "OWRITE");

      // The "" child holds a node's attributes, not a sub-entry, so it is skipped here.
      foreach (object o in CplArray.Remove<object>(CFG.cfgDir(root, path), ""))
      {
        object index = o;
        // In the 2003 layout each child of a second-level folder is a type directory. Example:
        // path ["A","B"] with child "X" becomes TYPEDIR, and the walk continues into
        // ["A","B","X"].
        if (is3dFormat && path != null && path.Length == 2)
        {
          Main.cfgSet(CFG.Path(root, path, index, "", "TYPE"), "TYPEDIR");
        }
        else
        {
          if (is3dFormat && path != null && path.Length == 3)
          {
            // One level deeper, a child with no TYPE of its own takes the name of its type
            // directory. Under ["A","B","X"] that is "X", so with LibType "X" these children are
            // imported.
            if (CFG.cfgGet<string>(root, path, index, "", "TYPE") == null)
            {
              Main.cfgSet(CFG.Path(root, path, index, "", "TYPE"), path[path.Length - 1]);
            }
          }
          else if (CFG.cfgGet<string>(root, path, index, "", "TYPE") == null)
          {
            Main.cfgSet(CFG.Path(root, path, index, "", "TYPE"), "FOLDER");
          }
        }
        // Missing timestamps are filled from the file header values read above, so every object
        // carries CREATE and CHANGE once it is imported.
        if (CFG.cfgGet<DataItem>(root, path, index, "", "CREATE") == null)
        {
          Main.cfgSet(CFG.Path(root, path, index, "", "CREATE"), att1);
        }
        if (CFG.cfgGet<DataItem>(root, path, index, "", "CHANGE") == null)
        {
          Main.cfgSet(CFG.Path(root, path, index, "", "CHANGE"), att2);
        }

        string objectType = CFG.cfgGet<string>(root, path, index, "", "TYPE");
        if (objectType == "TYPEDIR")
        {
          Main.cfgSet(CFG.Path(root, path, index, "", "TYPE"), "TYPEDIR");
          i = CountLoadedObjects(CFG.PathAsStrArr(path, index), i);
        }
        else if (objectType == LibType)
        {
          // In the 2003 layout the type directory is not kept as a library folder. The path is
          // trimmed with lst_cut(path, -1), each remaining folder gets the "FOLDER" prefix via
          // strLib, and the object key gets the LibType prefix.
          object[] libPath = is3dFormat ? cpl.lst_cut(path, -1) : path;
          if (is3dFormat)
          {
            string[] pathList = null;
            foreach (string s in libPath)
            {
              pathList = CFG.PathAsStrArr(pathList, Main.strLib("FOLDER", s));
            }
            libPath = pathList;
            index = Main.strLib(LibType, (string)index);
          }
          bool exists = CFG.cfgDir(libRoot, libPath, index) != null;
          // An existing target leads to the overwrite prompt. An
          // existing entry is never replaced without that prompt.
          if (exists)
          {
            lbr_chg = (int)(lbr_chg == 3 ? (MsgBoxResult)lbr_chg : MsgBox.Show(Main.libFolderPath(CFG.PathAsStrArr(libPath, index)) + "\n" + Main.msgGet("ATH_OBJ024", "Name vorhanden") + "\n" + Main.msgGet("ATH_OBJ019", "Daten ueberschreiben"), Main.msgGet("CPL_DCL_154", "Bestätigen"), MsgBoxType.OKCancel));
            Main.cfgSet(CFG.Path("*OBJ_LIB*", "OWRITE"), lbr_chg);
          }
          // Import happens when the target is new, or when the stored or just-given answer equals
          // Yes or YesAll; any other answer leaves the existing entry as it is.
          if (!exists || lbr_chg == (int)MsgBoxResult.Yes || lbr_chg == (int)MsgBoxResult.YesAll)
          {
            // In the 2003 layout the source key in "*TMP*" is the unprefixed name, recovered with
            // strLibName from the prefixed index.
            DataItem data = CFG.cfgGet<DataItem>(root, path, is3dFormat ? Main.strLibName(Convert.ToString(index)) : index);
            Main.cfgSet(CFG.Path(libRoot, libPath, index), libImportedData(LibType, index, data));
            // Registers the new object's cross references so the XREF map stays in step with the
            // LIB branch.
            libMapAdd(LibType, Main.libRef(LibType, CFG.PathAsStrArr(libPath, index)));
          }
          // Counted whether or not it was imported, so a load that skips every existing object
          // still returns a non-zero count.
          i++;
        }
        else if (objectType == "FOLDER")
        {
          string[] pathForAll = CFG.PathAsStrArr(path, index);
          DataItem rootData = CFG.cfgGet<DataItem>(root, pathForAll, "");
          DataItem folderData = CFG.cfgGet<DataItem>(root, pathForAll, "");
          // The folder's LABEL is merged with the shared folder tree and written back before
          // recursing, so child folders are handled after their parent is present in
          // "*LIB_FOLDER*".
          folderData = libFolderMap(pathForAll, rootData, folderData);
          Main.cfgSet(CFG.Path(root, pathForAll, ""), folderData);
          i = CountLoadedObjects(CFG.PathAsStrArr(path, index), i);

          rootData = CFG.cfgGet<DataItem>(root, pathForAll, "");
          string[] libFolderPath = new string[] { };
          if (is3dFormat)
          {
            foreach (string s in pathForAll)
            {
              libFolderPath = CplArray.Append<string>(libFolderPath, Main.strLib("FOLDER", s));
            }
          }
          else
          {
            libFolderPath = pathForAll;
          }
          // Folder attributes are copied only when the library already has that folder and lacks a
          // "" node; otherwise nothing is added here.
          if (CFG.cfgDir(libRoot, libFolderPath) != null)
          {
            if (CFG.cfgDir(libRoot, libFolderPath, "") == null)
            {
              object[] tmpPath = CFG.Path(libRoot, libFolderPath, "");
              Main.cfgSet(tmpPath, CFG.cfgGet<DataItem>(root, pathForAll, ""));
            }
          }
        }
      }

      return i;
    }

    /// <summary>
    /// Merges a loaded folder's LABEL with the label stored for the same path in
    /// "*LIB_FOLDER*"/"TREE", then writes the result to both places. Path segments pass through
    /// strLibName first, so prefixed and plain folder names meet at the same tree key. KIND and
    /// REFX are dropped from the folder data that is returned.
    /// </summary>
    private DataItem libFolderMap(string[] path, DataItem root_data, DataItem folder_data)
    {
      path = Methods.MapCar<string, string>(path, (string item) => { return Main.strLibName(item); });
      string label = "";
      folder_data.get("LABEL", ref label);
      label = String.IsNullOrEmpty(label) ? "" : label;
      folder_data.set("KIND", null);
      folder_data.set("REFX", null);
      string pathLabel = CFG.cfgGet<string>("*LIB_FOLDER*", "TREE", path, "", "LABEL");
      pathLabel = String.IsNullOrEmpty(pathLabel) ? "" : pathLabel;
      // Labels hold per-country texts read with bezGet; when the two differ, each country with a
      // non-empty text in the tree label overwrites that country in the loaded label. Countries
      // missing from the tree label keep the loaded text.
      if (label != pathLabel)
      {
        object[] country_keys = new object[] { };
        Dlg.countrys().getKeyList(ref country_keys);
        foreach (object country in country_keys)
        {
          if (Main.bezGet(pathLabel, System.Convert.ToString(country)) != "")
          {
            Main.bezSet(ref label, Main.bezGet(pathLabel, System.Convert.ToString(country)), System.Convert.ToString(country));
          }
        }
      }

      // Checked before the LABEL write below, because that write creates the tree node and would
      // make every folder look old.
      bool folder_is_new = CFG.cfgGet<DataItem>("*LIB_FOLDER*", "TREE", path, "") == null;
      Main.cfgSet(CFG.Path("*LIB_FOLDER*", "TREE", path, "", "LABEL"), label);
      folder_data.set("LABEL", label);
      // "*FOLDER_TREE*" is reset only when a folder was added to the tree.
      if (folder_is_new) { Main.cfgSet(CFG.Path("*FOLDER_TREE*"), null); }

      return folder_data;
    }

    /// <summary>
    /// Adds refObj to the reverse index "*OBJ_LIB*"/LibType/"XREF"/&lt;key&gt; for every key this
    /// library object refers to; only "BAR" objects are scanned. lst_cons_uniq merges refObj into
    /// the existing list for that key.
    /// </summary>
    private void libMapAdd(string LibType, string refObj)
    {
      string[] refObjPath = new string[] { };
      Main.libPath(refObj, ref refObjPath, true);
      DataItem dataItem = Main.cfgGet(refObjPath);
      DtaFilePointer dtaFilePointer = DtaFilePointer.lobjOpen(dataItem);
      // A new empty pointer stands in when lobjOpen yields null, so the close call at the end
      // still gets a pointer.
      if (dtaFilePointer == null)
      {
        dtaFilePointer = new DtaFilePointer();
      }
      if (LibType == "BAR")
      {
        foreach (object o in ((object[])Main.lobjDir(dtaFilePointer, new DataKey("BT"))))
        {
          string xref = string.Empty;
          dtaFilePointer.get(CFG.Path("BT", o, "XREF"), ref xref);
          if (!string.IsNullOrEmpty(xref))
          {
            // Keys come from the XREF attribute of each "BT" entry; empty values are skipped.
            string[] currentRefPathData = CFG.cfgGet<string[]>("*OBJ_LIB*", LibType, "XREF", xref);
            Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "XREF", xref), cpl.lst_cons_uniq(refObj, currentRefPathData));
          }
        }
        object[] glazingTypes = new object[0];
        dtaFilePointer.lobjDir(CFG.Path("GLAZING", "GD"), ref glazingTypes);
        foreach (object glazingKey in glazingTypes)
        {
          object[] glasKeys = new object[0];
          dtaFilePointer.lobjDir(CFG.Path("GLAZING", "GD", glazingKey), ref glasKeys);
          foreach (object glasKey in glasKeys)
          {
            string xref_glas = string.Empty;
            if (dtaFilePointer.get(CFG.Path("GLAZING", "GD", glazingKey, glasKey, "XREF"), ref xref_glas))
            {
              // The two keys "*GLAS1*" and "*GLAS2*" are excluded from the index.
              if (!CplArray.Contains<string>(new string[] { "*GLAS1*", "*GLAS2*" }, xref_glas))
              {
                string[] currentRefPathData = CFG.cfgGet<string[]>("*OBJ_LIB*", LibType, "XREF", xref_glas);
                Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "XREF", xref_glas), cpl.lst_cons_uniq(refObj, currentRefPathData));
              }
            }
          }
        }
        object[] glazingExchgTyps = new object[0];
        dtaFilePointer.dir(CFG.Path("GLAZING", "EXCHG"), ref glazingExchgTyps);
        foreach (object glazingType in glazingExchgTyps)
        {
          object[] glazingKeyPair = new object[0];
          dtaFilePointer.dir(CFG.Path("GLAZING", "EXCHG", glazingType), ref glazingKeyPair);
          foreach (object glazingExchgKey in glazingKeyPair)
          {
            object[] glazingKeyAssg = new object[0];
            dtaFilePointer.dir(CFG.Path("GLAZING", "EXCHG", glazingType, glazingExchgKey), ref glazingKeyAssg);
            foreach (object glasKey in glazingKeyAssg)
            {
              string xref_glasPair = string.Empty;
              dtaFilePointer.get(CFG.Path("GLAZING", "EXCHG", glazingType, glazingExchgKey, glasKey, "XREF"), ref xref_glasPair);
              // Exchange glazing entries count only when their glass key passes libRefp and they
              // carry a non-empty XREF.
              if (Main.libRefp((string)glasKey) && !string.IsNullOrEmpty(xref_glasPair))
              {
                string[] currentRefPathData = CFG.cfgGet<string[]>("*OBJ_LIB*", LibType, "XREF", xref_glasPair);
                Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "XREF", xref_glasPair), cpl.lst_cons_uniq(refObj, currentRefPathData));
              }
            }
          }
        }
        object[] explg = new object[0];
        dtaFilePointer.lobjDir("EXCHG", ref explg);
        foreach (object obj2 in explg)
        {
          object[] exchgTypeKeys = new object[0];
          dtaFilePointer.lobjDir(CFG.Path("EXCHG", obj2), ref exchgTypeKeys);
          // For "EXCHG" the child keys themselves are the referenced keys; "NUL" is dropped first.
          exchgTypeKeys = CplArray.Remove<object>(exchgTypeKeys, "NUL");
          foreach (object exchg in exchgTypeKeys)
          {
            string[] currentRefPathData = CFG.cfgGet<string[]>("*OBJ_LIB*", LibType, "XREF", exchg);
            Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "XREF", exchg), cpl.lst_cons_uniq(refObj, currentRefPathData));
          }
        }
      }
      DtaFilePointer.close(ref dtaFilePointer);
    }

    /// <summary>
    /// Hands the loaded data to Main.libImportData together with a small item holding the object
    /// name; a non-string key gives an empty name. The incoming data item is what is returned and
    /// stored, not the name item.
    /// </summary>
    private DataItem libImportedData(string LibType, object obj, DataItem data)
    {
      string objStr = obj.GetType() == typeof(string) ? (string)obj : string.Empty;
      DataItem dataItem = new DataItem();
      dataItem.set(null, objStr);
      Main.libImportData(LibType, dataItem, data);
      return data;
    }

    /// <summary>
    /// Recursively walks "*LIB_FOLDER*"/"TREE" from path and pushes each labelled folder's
    /// per-country texts into three copies of its label: the library folder of every type that has
    /// a loaded LIB branch, the folder data found via ateRef/atePath, and the drawing dictionary
    /// under "CPL_OBJ".
    /// </summary>
    private void UpdateLibFolder(string[] path)
    {
      object[] treeFolder = CFG.Path("*LIB_FOLDER*", "TREE");
      List<object> folders = new List<object>(CFG.cfgDir(treeFolder, path));
      folders.Remove("");

      foreach (object folderObj in folders)
      {
        string folderLabel = CFG.cfgGet<string>(treeFolder, path, folderObj, "", "LABEL");
        if (!string.IsNullOrEmpty(folderLabel))
        {
          // At the top level path is null, so "" takes its place when building the folder
          // reference.
          string folderRef = Main.ateRef("FOLDER", CFG.PathAsStrArr(path == null ? (object)"" : path, folderObj));
          string[] folderPath = new string[] { };
          Main.atePath(folderRef, ref folderPath, true);

          // The dictionary path is "CPL_OBJ" followed by the folder path trimmed with
          // lst_cut(folderPath, 1).
          List<string> folderNamePath = new List<string>(cpl.lst_cut(folderPath, 1));
          folderNamePath.Insert(0, "CPL_OBJ");

          string libRef = Main.libRef("FOLDER", CFG.PathAsStrArr(path, folderObj));
          string[] libFolderPath = new string[] { };
          Main.libPath(libRef, ref libFolderPath, true);

          var consts = Main.atetypes();
          object[] atetypesKeys = new object[] { };
          if (consts != null)
          {
            consts.getKeyList(ref atetypesKeys);
          }
          // Only types with a non-empty "LIB" branch are touched, and only where that type's
          // folder already has a non-empty LABEL.
          foreach (string key in atetypesKeys)
          {
            object[] tmpObj = CFG.cfgDir("*OBJ_LIB*", key, "LIB");
            if (tmpObj != null && tmpObj.Length > 0)
            {
              libRef = Main.libRef(key, CFG.PathAsStrArr(path, folderObj));
              Main.libPath(libRef, ref libFolderPath, false);
              string libFolderLabel = CFG.cfgGet<string>(libFolderPath, "", "LABEL");
              if (!string.IsNullOrEmpty(libFolderLabel))
              {
                var consts1 = Dlg.countrys();
                object[] country_keys = new object[] { };
                if (consts1 != null)
                {
                  consts1.getKeyList(ref country_keys);
                }
                foreach (string country in country_keys)
                {
                  // Unlike libFolderMap, every country is written here, even when the tree label
                  // has no text for it.
                  Main.bezSet(ref libFolderLabel, Main.bezGet(folderLabel, country), country);
                }
                Main.cfgSet(CFG.Path(libFolderPath, "", "LABEL"), libFolderLabel);
              }
            }
          }

          string folderDatLabel = CFG.cfgGet<string>(folderPath, "", "LABEL");
          if (!string.IsNullOrEmpty(folderDatLabel))
          {
            var consts2 = Dlg.countrys();
            object[] country_keys = new object[] { };
            if (consts2 != null) { consts2.getKeyList(ref country_keys); }
            foreach (string country in country_keys)
            {
              Main.bezSet(ref folderDatLabel, Main.bezGet(folderLabel, country), country);
            }
            Main.cfgSet(CFG.Path(folderPath, "", "LABEL"), folderDatLabel);
          }

          // The dictionary is opened read-write only when dictDir finds entries at that path; its
          // LABEL is updated and the pointer closed again.
          string[] dictFolders = Main.dictDir(folderNamePath.ToArray());
          if (dictFolders != null && dictFolders.Length > 0)
          {
            Ename folderDict = Main.dictObj(folderNamePath.ToArray());
            DtaFilePointer data = DtaFilePointer.open(DtaType.ddDictionary, DtaFilePointer.kReadWrite, folderDict, null);
            data.get(CFG.Path("", "LABEL"), ref folderDatLabel);
            var consts3 = Dlg.countrys();
            object[] country_keys = new object[] { };
            if (consts3 != null) { consts3.getKeyList(ref country_keys); }
            foreach (string country in country_keys)
            {
              Main.bezSet(ref folderDatLabel, Main.bezGet(folderLabel, country), country);
            }
            data.set(CFG.Path("", "LABEL"), folderDatLabel);
            DtaFilePointer.close(ref data);
          }
        }
        // Recursion runs for every folder, with or without a label, so labels deeper in the tree
        // are still reached. A null path is turned into an empty array first so Append has
        // something to extend.
        if (path == null) { path = new string[] { }; }
        UpdateLibFolder(CplArray.Append<string>(path, (string)folderObj));
      }
    }
    // -------------------------------------------------------------------------------------------------------
    internal bool Close()
    {
      // LBR_CHG -> Library wurde verändert
      bool lbrChanged = CFG.cfgGet<bool>("*OBJ_LIB*", LibType, "LBR_CHG");
      // Close asks to save only when LBR_CHG is set; answering No discards the changes. Either way
      // the type's whole library state is cleared afterwards and true is returned.
      if (lbrChanged)
      {
        // Abfrage zwischen speichern oder nicht nach dem entfernen der Library
        String stringQuestion = Main.msgGet("ATH_OBJ022", "Bibliothek wurde geändert") + "\n" +
          Main.msgGet("ATH_OBJ023", "Speichern");
        DialogResult result = MessageBox.Show(stringQuestion, Main.MsgBoxTitle(),
          MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (lbrChanged && result == DialogResult.Yes)
        {
          string olbx = CFG.cfgGet<string>("*OBJ_LIB*", LibType, "LBR");
          String sysmsg = System.IO.Path.GetFileName(olbx);

          String ext = olbx.Length > 0 ? System.IO.Path.GetExtension(olbx) : "";
          if (olbx.Length > 0 && ext == ".olbx")
          {
            Save();
            Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LBR_CHG"), null);
          }
          else if (olbx.Length > 0 && ext == ".olb")
          {
            // For .olb targets cpl.libDwgIsTree() is called before saving; its result is not used
            // here.
            cpl.libDwgIsTree();
            Save();
            Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LBR_CHG"), null);
          }
          else
          {
            Save(); Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LBR_CHG"), null);
          }
        }
      }

      // These entries are cleared whatever the user answered, so after Close no file, objects,
      // name, XREF map or tree remain loaded for this type.
      Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LBR"), null);
      Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LIB"), null);
      Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LBR_NAM"), null);
      Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "XREF"), null);
      Main.cfgSet(CFG.Path("*LIB_TREE*", LibType), null);
      Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LBR_CHG"), null);

      return true;
    }
    // -------------------------------------------------------------------------------------------------------
    internal bool Save()
    {
      // Writes the loaded library back to its own file, picking the writer by extension. An empty
      // LBR does nothing. An extension other than .olb or .olbx calls no writer, yet LBR_CHG is
      // still cleared and the confirmation still shown. Returns true on every path.
      String olbx = CFG.cfgGet<string>("*OBJ_LIB*", LibType, "LBR");
      if (olbx.Length > 0)
      {
        string ext = olbx.Length > 0 ? System.IO.Path.GetExtension(olbx) : "";
        if (ext == ".olbx")
        {
          libOlbxSave(olbx);
        }
        else if (ext == ".olb")
        {
          libOlbSave(olbx);
        }
        Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LBR"), olbx);
        Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LBR_CHG"), null);

        // Datei erstellt
        String stringConfirm = olbx + "\n" + Main.msgGet("ATH_OBJ030", "Daten gespeichert");
        MessageBox.Show(stringConfirm, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }

      return true;
    }

    private void libOlbSave(string fnam)
    {
      // *TMP* is emptied and filled from the existing file, so entries of other types are kept.
      Main.cfgSet("*TMP*", null);
      // The existing file is reloaded only when cpl_file_find finds it; otherwise the file is
      // built from an empty "*TMP*".
      string fnam_obj = "";
      if (Main.cpl_file_find(fnam, ref fnam_obj)) { Main.cfgBread(fnam, "*TMP*"); }

      object[] o1 = new object[] { };
      object[] empty_arr0 = new object[] { };
      object[] empty_arr1 = new object[] { };
      Main.cfgDir("*TMP*", ref o1);

      // Old layout is top folder / subfolder / type / object. Top folders that have no counterpart
      // in the library lose this type's branch in every subfolder, and subfolders or top folders
      // left empty are removed.
      foreach (object o in o1)
      {
        string path0 = Main.strLib("FOLDER", (string)o);
        object[] folder00 = new object[] { };
        if (!Main.cfgDir(CFG.Path("*OBJ_LIB*", LibType, "LIB", path0), ref folder00))
        {
          Main.cfgDir(CFG.Path("*TMP*", o), ref empty_arr0);
          foreach (string s in empty_arr0)
          {
            Main.cfgSet(CFG.Path("*TMP*", o, s, LibType), null);
            if (!Main.cfgDir(CFG.Path("*TMP*", o, s), ref empty_arr1)) { Main.cfgSet(CFG.Path("*TMP*", o, s), null); }
          }
        }
        empty_arr0 = new object[] { };
        if (!Main.cfgDir(CFG.Path("*TMP*", o), ref empty_arr0)) { Main.cfgSet(CFG.Path("*TMP*", o), null); }
      }

      object[] o2 = new object[] { };
      Main.cfgDir(CFG.Path("*OBJ_LIB*", LibType, "LIB"), ref o2);
      // Each library top folder s is written under its plain name (strLibName), and its attributes
      // replace the file's.
      foreach (string s in o2)
      {
        string path0 = Main.strLibName(s);
        DataItem path0_data = CFG.cfgGet<DataItem>("*OBJ_LIB*", LibType, "LIB", s, "");
        Main.cfgSet(CFG.Path("*TMP*", path0, ""), path0_data);

        empty_arr0 = new object[] { };
        Main.cfgDir(CFG.Path("*TMP*", path0), ref empty_arr0);
        // Subfolders kept from the file but missing in the library lose only this type's branch;
        // other types stay.
        foreach (string o in empty_arr0)
        {
          object[] folder10 = new object[] { };
          if (!Main.cfgDir(CFG.Path("*OBJ_LIB*", LibType, "LIB", s, Main.strLib("FOLDER", o)), ref folder10))
          {
            Main.cfgSet(CFG.Path("*TMP*", path0, o, LibType), null);
          }
        }

        object[] folder1 = new object[] { };
        Main.cfgDir(CFG.Path("*OBJ_LIB*", LibType, "LIB", s), ref folder1);
        foreach (string f1 in folder1)
        {
          string path1 = Main.strLibName(f1);
          // The type branch of each subfolder present in the library is cleared and rebuilt, so
          // objects deleted from the library vanish from the file.
          Main.cfgSet(CFG.Path("*TMP*", path0, path1, LibType), null);
          DataItem path1_data = CFG.cfgGet<DataItem>("*OBJ_LIB*", LibType, "LIB", s, f1, "");
          Main.cfgSet(CFG.Path("*TMP*", path0, path1, ""), path1_data);

          object[] objs = new object[] { };
          Main.cfgDir(CFG.Path("*OBJ_LIB*", LibType, "LIB", s, f1), ref objs);
          foreach (string objTMP in objs)
          {
            string obj = Main.strLibName(objTMP);
            DataItem objdata = CFG.cfgGet<DataItem>("*OBJ_LIB*", LibType, "LIB", s, f1, objTMP);
            if (objdata == null)
            {
              objdata = new DataItem();
            }
            // In this layout each object records its top and sub folder names in its PROD and SYS
            // attributes. Example: object "D1" in FOLDER-prefixed "P"/"S" is stored at
            // "*TMP*"/P/S/LibType/D1 with PROD "P" and SYS "S".
            objdata.set(new object[] { "", "PROD" }, path0);
            objdata.set(new object[] { "", "SYS" }, path1);
            Main.cfgSet(CFG.Path("*TMP*", path0, path1, LibType, obj), objdata);
          }
        }
      }
      // The rebuilt "*TMP*" replaces the file, and LBR now names it.
      Main.cfgBwrite(fnam, "*TMP*");
      Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LBR"), fnam);
      Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LBR_CHG"), null);
    }

    /// <summary>
    /// Writes the library in the folder layout with FORMAT "2014". The target file is reloaded,
    /// this type's entries are purged and the current library copied in, so other types' objects in
    /// the same file survive. The order matters: copying before purging would delete the new
    /// objects.
    /// </summary>
    private void libOlbxSave(string fnam)
    {
      Main.cfgSet("*TMP*", null);
      Main.cfgBread(fnam, "*TMP*");
      libOlbxTypePurge(null);
      libOlbxObjSave(null);
      Main.cfgSet(CFG.Path("*TMP*", "", "CHANGE"), DateTime.Now);
      Main.cfgSet(CFG.Path("*TMP*", "", "TYPE"), "LIBRARY");
      Main.cfgSet(CFG.Path("*TMP*", "", "FORMAT"), "2014");
      
        string att_create = CFG.cfgGet<string>("*TMP*", "", "CREATE");
        // When the file header has an empty CREATE, the file's creation time is used; for a new
        // file, the CHANGE value is used instead.
        if (att_create == "")
        {
          string fnam_obj = "";
          if (Main.cpl_file_find(fnam, ref fnam_obj))
          {
            DateTime acreat = System.IO.File.GetCreationTime(fnam);
            Main.cfgSet(CFG.Path("*TMP*", "", "CREATE"), acreat.ToString("yyyyMMdd.hhmm"));
          }
          else
          {
            string att_writ = CFG.cfgGet<string>("*TMP*", "", "CHANGE");
            if (att_writ.Length > 0)
            {
              Main.cfgSet(CFG.Path("*TMP*", "", "CREATE"), att_writ);
            }
          }
        }
        Main.cfgBwrite(fnam, "*TMP*"); 
    }

    /// <summary>
    /// Removes every node whose TYPE is LibType from "*TMP*" below path. A FOLDER is purged
    /// recursively first and removed when only its "" attribute node is left. Example: a folder
    /// holding only two objects of this type ends up with just "" and is deleted.
    /// </summary>
    private void libOlbxTypePurge(object[] path)
    {
      object[] root = CFG.Path("*TMP*");
      foreach (object o in CplArray.Remove<object>(CFG.cfgDir(root, path), ""))
      {
        string type = CFG.cfgGet<string>(root, path, o, "", "TYPE");
        if ("FOLDER" == type)
        {
          libOlbxTypePurge(CFG.Path(path, o));
          if (CplArray.Remove<object>(CFG.cfgDir(root, path, o), "").Length == 0)
          {
            Main.cfgSet(CFG.Path(root, path, o), null);
          }
        }
        else if (LibType == type)
        {
          Main.cfgSet(CFG.Path(root, path, o), null);
        }
      }
    }

    /// <summary>
    /// Copies the library branch of this type into "*TMP*". Folders are created as needed and
    /// objects copied whole.
    /// </summary>
    private void libOlbxObjSave(object[] path)
    {
      object[] libRoot = CFG.Path("*OBJ_LIB*", LibType, "LIB");
      object[] tmpRoot = CFG.Path("*TMP*");
      foreach (object o in CplArray.Remove<object>(CFG.cfgDir(libRoot, path), ""))
      {
        string type = CFG.cfgGet<string>(libRoot, path, o, "", "TYPE");
        if ("FOLDER" == type)
        {
          // A folder that is new in "*TMP*" (no children besides "") takes all attributes from the
          // library; an existing one keeps its other attributes.
          if (CplArray.Remove<object>(CFG.cfgDir(tmpRoot, path, o), "").Length == 0)
          {
            object[] tmpPath = CFG.Path(tmpRoot, path, o, "");
            Main.cfgSet(tmpPath, Main.cfgGet(CFG.Path(libRoot, path, o, "")));
          }
          // CHANGE and LABEL always come from the library, so renames and edits reach the file
          // even for folders that already existed.
          string att_writ = CFG.cfgGet<string>(CFG.Path(libRoot, path, o, "", "CHANGE"));
          string att_labl = CFG.cfgGet<string>(CFG.Path(libRoot, path, o, "", "LABEL"));
          Main.cfgSet(CFG.Path(tmpRoot, path, o, "", "CHANGE"), att_writ);
          Main.cfgSet(CFG.Path(tmpRoot, path, o, "", "LABEL"), att_labl);
          libOlbxObjSave(CFG.Path(path, o));
        }
        else
        {
          object[] tmpPath = CFG.Path(tmpRoot, path, o);
          Main.cfgSet(tmpPath, Main.cfgGet(CFG.Path(libRoot, path, o)));
        }
      }
    }

    /// <summary>
    /// Asks for a target .olbx and writes the library there. Returns the chosen file name, or ""
    /// when the dialog returns nothing.
    /// </summary>
    internal string SaveAs()
    {
      String olbx = CFG.cfgGet<String>("*OBJ_LIB*", LibType, "LBR");
      // olbx becomes the name without its extension; the .olb and .olbx candidate names are built
      // from it.
      String ext = System.IO.Path.GetExtension(olbx); if (!string.IsNullOrEmpty(ext)) { olbx = olbx.Replace(ext, ""); }
      String olb = olbx.Length > 0 ? olbx + ".olb" : "";
      String olb_new = olb.Length > 0 ? olbx + ".olbx" : "";
      string fnam_obj = "";
      // When an .olb version exists but no .olbx beside it, libOlbToOlbx is called first with the
      // extension-free name.
      if (olb.Length > 0 && Main.cpl_file_find(olb, ref fnam_obj))
      {
        if (!Main.cpl_file_find(olb_new, ref fnam_obj))
        {
          libOlbToOlbx(olbx, true);
        }
      }
      // The dialog starts at the .olbx name, or at the drawing folder (DWGPREFIX with forward
      // slashes) when no library file is known.
      olbx = olbx.Length > 0 ? olb_new : "";
      if (olbx.Length == 0)
      {
        olbx = (string)Main.acadGetVar("DWGPREFIX");
        olbx = olbx.Replace("\\", "/");
      }

      String fnam = "";
      string[] trg = Main.dlFileSelect(Main.msgGet("ATH_OBJ031", "Sichern als"),
        "olbx", olbx, (int)(1 + 64 + 128 + 512 + 1024));

      if (trg.Length > 0)
      {
        fnam = trg[0];

        // After writing, LBR points to the new file, so later Save calls go there.
        libOlbxSave(fnam);
        Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LBR"), fnam);
        Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LBR_CHG"), null);

        // Datei erstellt
        String stringConfirm = fnam + "\n" + Main.msgGet("ATH_OBJ030", "Daten gespeichert");
        MessageBox.Show(stringConfirm, Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      return fnam;
    }

    /// <summary>
    /// Rewrites an old-layout tree in "*TMP*" into the folder layout and returns the .olbx name, or
    /// "" if nothing is left. Top and sub folders are renamed with the "FOLDER" prefix and given
    /// TYPE, CREATE, CHANGE and an ensured LABEL. Objects under type nodes move up one level under
    /// strLib(type, name). With save set, the result is written to fnam + ".olbx" and "*TMP*" is
    /// cleared.
    /// </summary>
    private string libOlbToOlbx(string fnam, bool save)
    {
      String name = fnam;
      if (name.Length > 0) { name = name + ".olbx"; }
      object[] root = CFG.Path("*TMP*");
      DateTime acreat = System.IO.File.GetCreationTime(fnam);
      // With save the change time is now; otherwise it equals the creation time. FORMAT is "2014"
      // or "2006" accordingly.
      DateTime awrit = save ? System.DateTime.Now : acreat;

      Main.cfgSet("*TMP*", null);
      Main.cfgBread(fnam, "*TMP*");
      Main.cfgSet(CFG.Path(root, "", "FORMAT"), save ? "2014" : "2006");
      Main.cfgSet(CFG.Path("*TMP*", "", "CREATE"), acreat.ToString("yyyyMMdd.hhmm"));
      Main.cfgSet(CFG.Path("*TMP*", "", "CHANGE"), awrit.ToString("yyyyMMdd.hhmm"));

      object[] folder0 = new object[] { };
      object[] folder1 = new object[] { };
      object[] folder2 = new object[] { };
      object[] objectTypes = new object[] { };
      Main.cfgDir(root, ref folder0);
      foreach (object o in folder0)
      {
        //  *TMP*-o
        string path0 = Main.strLib("FOLDER", (string)o);
        string data0 = "";
        // The old key is copied to the prefixed key only when cfgGet yields a value, but it is
        // deleted either way.
        if (Main.cfgGet(CFG.Path(root, o), ref data0))
        {
          Main.cfgSet(CFG.Path(root, path0), data0);
        }
        Main.cfgSet(CFG.Path(root, o), null);
        string label0 = "";
        if (!Main.cfgGet(CFG.Path(root, path0, "", "LABEL"), ref label0)) { Main.cfgSet(CFG.Path(root, path0, "", "LABEL"), ""); }
        Main.cfgSet(CFG.Path(root, path0, "", "CREATE"), acreat.ToString("yyyyMMdd.hhmm"));
        Main.cfgSet(CFG.Path(root, path0, "", "CHANGE"), awrit.ToString("yyyyMMdd.hhmm"));
        Main.cfgSet(CFG.Path(root, path0, "", "TYPE"), "FOLDER");
        Main.cfgSet(CFG.Path(root, path0, "", "REFX"), null);
        Main.cfgDir(CFG.Path(root, path0), ref folder1);
        foreach (object f1 in folder1)
        {
          //  *TMP*-o-f1
          string path1 = Main.strLib("FOLDER", (string)f1);
          data0 = "";
          if (Main.cfgGet(CFG.Path(root, path0, f1), ref data0))
          {
            Main.cfgSet(CFG.Path(root, path0, path1), data0);
          }
          Main.cfgSet(CFG.Path(root, path0, f1), null);
          string label1 = "";
          if (!Main.cfgGet(CFG.Path(root, path0, path1, "", "LABEL"), ref label1)) { Main.cfgSet(CFG.Path(root, path0, path1, "", "LABEL"), ""); }
          Main.cfgSet(CFG.Path(root, path0, path1, "", "CREATE"), acreat.ToString("yyyyMMdd.hhmm"));
          Main.cfgSet(CFG.Path(root, path0, path1, "", "CHANGE"), awrit.ToString("yyyyMMdd.hhmm"));
          Main.cfgSet(CFG.Path(root, path0, path1, "", "TYPE"), "FOLDER");
          Main.cfgSet(CFG.Path(root, path0, path1, "", "REFX"), null);

          Main.cfgDir(CFG.Path(root, path0, path1), ref folder2);
          foreach (object f2 in folder2)
          {
            //  *TMP*-o-f1-f2
            Main.cfgDir(CFG.Path(root, path0, path1, f2), ref objectTypes);
            foreach (object f3 in objectTypes)
            {
              //  *TMP*-o-f1-f2-f3
              string path2 = Main.strLib((string)f2, (string)f3);
              Main.cfgSet(CFG.Path(root, path0, path1, path2), Main.cfgGet(CFG.Path(root, path0, path1, f2, f3)));
              
              string type = "";
              if (!Main.cfgGet(CFG.Path(root, path0, path1, path2, "", "TYPE"), ref type)) { Main.cfgSet(CFG.Path(root, path0, path1, path2, "", "TYPE"), f2); }
              
              Main.cfgSet(CFG.Path(root, path0, path1, path2, "", "CREATE"), acreat.ToString("yyyyMMdd.hhmm"));
              Main.cfgSet(CFG.Path(root, path0, path1, path2, "", "CHANGE"), awrit.ToString("yyyyMMdd.hhmm"));
              Main.cfgSet(CFG.Path(root, path0, path1, path2, "", "PROD"), null);
              Main.cfgSet(CFG.Path(root, path0, path1, path2, "", "SYS"), null);
            }
            // The emptied type node is removed after its objects have moved up.
            Main.cfgSet(CFG.Path(root, path0, path1, f2), null);
          }
        }
      }

      object[] folder_tmp = new object[] { };
      Main.cfgDir(root, ref folder_tmp);
      
      // Nothing is written when conversion left "*TMP*" empty.
      if (folder_tmp.Length > 0)
      {
        if (save)
        {
          Main.cfgBwrite(name, "*TMP*");
          Main.cfgSet("*TMP*", null);
        }
      }

      return folder_tmp.Length > 0 ? name : "";
    }
    // -------------------------------------------------------------------------------------------------------
    internal bool Add()
    {
      // Picks an .olb file and loads it into this type's library. Loading happens only for the
      // ".olb" extension. False is returned when the user cancels, picks another extension or the
      // file holds no LibType objects; on success LBR_CHG is set to 1 so that Close offers to
      // save.
      string olbx = CFG.cfgGet<string>("*OBJ_LIB*", LibType, "LBR");
      if (string.IsNullOrEmpty(olbx))
      {
        olbx = (string)Main.acadGetVar("dwgprefix");
        olbx = olbx.Replace("\\", "/");
      }
      string[] trg = Main.dlFileSelect(Main.msgGet("ATH_OBJ027", "Öffnen"),
        "olb", olbx, (int)(64 + 128 + 512 + 1024));
      if (trg.Length > 0)
      {
        string fnam = trg[0];
        string ext = System.IO.Path.GetExtension(fnam);
        if (ext == ".olb")
        {
          // "*TMP*" is cleared here even though LoadLibrary clears it again.
          Main.cfgSet("*TMP*", null);
          int objcount = 0;
          objcount = LoadLibrary(fnam);
          if (objcount == 0)
          {
            MessageBox.Show(
              Main.msgGet("ATH_OBJ028", "Keine Objekte gefunden"), Main.MsgBoxTitle(),
              MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
          }
          Main.cfgSet(CFG.Path("*OBJ_LIB*", LibType, "LBR_CHG"), 1);
          return true;
        }
      }
      return false;
    }
    // -------------------------------------------------------------------------------------------------------
    internal void Remove(bool treeNodeIsFolder)
    {
      // The confirmation text depends on CUR_SRC. For "DWG" it names the drawing object via
      // lobjLabel. For "LBR" it names the last segment of the path derived from LBR_NAM when a
      // folder is selected, and otherwise shows the remove text.
      String sflag = "";
      Main.cfgGet(new object[] { "*OBJ_LIB*", LibType, "CUR_SRC" }, ref sflag);
      if ("DWG" == sflag)
      {
        String sysmsg = Main.msgGet("ATH_DCL_0000_064", "Aktuelle Zeichnung");
        sysmsg = sysmsg + "\n";
        Ename obj = new Ename();
        Main.cfgGet(new object[] { "*OBJ_LIB*", LibType, "DWG_OBJ" }, ref obj);
        sysmsg = sysmsg + Main.lobjLabel(obj, null);
        sysmsg = sysmsg + "\n";
        sysmsg = sysmsg + Main.msgGet("ATH_OBJ025", "Objekt entfernen");

        DialogResult result = MessageBox.Show(sysmsg, Main.MsgBoxTitle(),
          MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        // In the DWG branch a Yes answer returns at once.
        if (result == DialogResult.Yes) { return; }
      }
      else if ("LBR" == sflag)
      {
        String sname = "";
        string[] path = new string[] { };
        Main.cfgGet(new object[] { "*OBJ_LIB*", LibType, "LBR_NAM" }, ref sname);
        
        String sysmsg = Main.msgGet("ATH_DCL_0000_074", "Aktuelle Bibliothek");
        sysmsg = sysmsg + "\n";

        if (treeNodeIsFolder)
        {
          Main.libPath(sname, ref path, false);
          if (path.Length > 0)
          {
            sysmsg = sysmsg + Main.strLibName(path[path.Length - 1]);
          }
        }
        else
        {
          sysmsg = sysmsg + Main.msgGet("ATH_OBJ025", "Objekt entfernen");
        }
        DialogResult result = MessageBox.Show(sysmsg, Main.MsgBoxTitle(),
          MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        if (result == DialogResult.Yes)
        {
          path = new string[] { };
          // On Yes the path is resolved again with the last flag set to the inverse of
          // treeNodeIsFolder.
          Main.libPath(sname, ref path, !treeNodeIsFolder);
        }
      }
    }
    // -------------------------------------------------------------------------------------------------------
    internal bool Purge(Ename libObj, string libtype)
    {
      // Empties drawing objects that nothing references, counting the entries under
      // "CPL_LOBJ"/"REF" and "XREF" for each object. In tree mode the walk starts at libObj, or at
      // the "CPL_OBJ" dictionary when libObj is empty, and recurses into nested dictionaries.
      // Otherwise it scans the flat dictionary of libtype, or of every type from atetypes when
      // libtype is empty. Returns true on every path.
      if (cpl.libDwgIsTree())
      {
        if (Ename.isNullOrEmpty(libObj))
        {
          String[] libs = Main.dictDir("CPL_OBJ");
          if (libs.Length > 0)
          {
            libObj = Main.dictObj(new string[] { "CPL_OBJ" });
          }
        }
        if (!Ename.isNullOrEmpty(libObj))
        {
          foreach (Ename enam in Main.objDictDir(libObj))
          {
            DtaFilePointer obj = DtaFilePointer.lobjOpen(enam);
            string typ = "";
            Main.objectType(enam, ref typ);
            string objtype = "";
            obj.lobjGet(new object[] { "", "TYPE" }, ref objtype);

            Ename[] refs = new Ename[] { };
            // A reference store is opened and closed per object, once for REF and once for XREF;
            // both counts must be zero before the object is emptied.
            DtaFilePointer data = DtaFilePointer.open(DtaType.ddText, DtaFilePointer.kReadWrite,
              new object[] { "CPL_LOBJ", "REF" }, null);
            data.get(enam, ref refs);
            int refdim = refs.Length;
            DtaFilePointer.close(ref data);
            data = DtaFilePointer.open(DtaType.ddText,
              DtaFilePointer.kReadWrite, new object[] { "CPL_LOBJ", "XREF" }, null);
            data.get(enam, ref refs);
            int xrefdim = refs.Length;
            DtaFilePointer.close(ref data);

            if (typ == "DICTIONARY")
            {
              Purge(enam, libtype);
              // After the recursive purge the nested dictionary gets a new CREATE time while
              // libObj still lists entries; otherwise it is deleted with entDel.
              if (Main.objDictDir(libObj).Length > 0)
              {
                obj.lobjSet(new object[] { "", "CREATE" }, DateTime.Now);
              }
              else
              {
                Main.entDel(enam);
              }
            }
            else if (libtype.Length == 0 || libtype == objtype)
            {
              if (refdim == 0 && xrefdim == 0)
              {
                obj.set(null, null);
              }
            }
            DtaFilePointer.close(ref obj);
          }
        }
      }
      else
      {
        object[] types = new object[] { };
        if (libtype.Length > 0)
        {
          types = new object[] { libtype };
        }
        else
        {
          var consts = Main.atetypes();
          if (consts != null)
          {
            consts.getKeyList(ref types);
          }
        }
        foreach (string type0 in types)
        {
          string dict = Main.objDict(type0);
          foreach (Ename enam in Main.objDictDir(dict))
          {
            DtaFilePointer obj = DtaFilePointer.lobjOpen(enam);

            Ename[] refs = new Ename[] { };
            DtaFilePointer data = DtaFilePointer.open(
              DtaType.ddText, DtaFilePointer.kReadWrite,
              new object[] { "CPL_LOBJ", "REF" }, null);
            data.get(enam, ref refs);
            int refdim = refs.Length;
            DtaFilePointer.close(ref data);
            data = DtaFilePointer.open(DtaType.ddText,
              DtaFilePointer.kReadWrite, new object[] { "CPL_LOBJ", "XREF" }, null);
            data.get(enam, ref refs);
            int xrefdim = refs.Length;
            DtaFilePointer.close(ref data);

            if (refdim == 0 && xrefdim == 0)
            {
              obj.set(null, null);
            }
            DtaFilePointer.close(ref obj);
          }
        }
      }
      return true;
    }
    // -------------------------------------------------------------------------------------------------------
    internal bool Rename(TreeNode tn, string oldStr, ref string newStr)
    {
      // Renames the drawing object stored in DWG_OBJ when CUR_SRC is "DWG". Returns true only
      // after dictRename succeeds. A name that is empty after strName shows a warning and returns
      // false, and an "LBR" source returns false without changing anything.
      String sflag = "";
      Main.cfgGet(new object[] { "*OBJ_LIB*", LibType, "CUR_SRC" }, ref sflag);
      newStr = Main.strName(newStr);

      if (String.IsNullOrEmpty(newStr))
      {
        MessageBox.Show(
          Main.msgGet("ATH_OBJ026", "Eintragung ungültig"),
          Main.MsgBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return false;
      }
      else if ("LBR" == sflag) { }
      else if ("DWG" == sflag)
      {
        Ename enam = new Ename();
        bool exist = Main.cfgGet(new object[] { "*OBJ_LIB*", LibType, "DWG_OBJ" }, ref enam);
        DtaFilePointer obj = new DtaFilePointer();
        DtaFilePointer refObj = new DtaFilePointer();
        if (exist)
        {
          // Both a text pointer and an entity pointer are opened on the same object, so the new
          // NAME can be written to each.
          obj = DtaFilePointer.open(DtaType.ddText, DtaFilePointer.kReadWrite, enam, null);
          refObj = DtaFilePointer.open(DtaType.ddEntity, DtaFilePointer.kReadWrite, enam, null);
        }
        int refs = 0;
        obj.get("REF", ref refs);
        string ty = "";
        Main.objectType(enam, ref ty);
        bool isdict = ty == "DICTIONARY";
        String key = Main.objDictName(enam, true);
        String dname = newStr;
        // In tree mode the dictionary key carries the "FOLDER" or LibType prefix, while NAME keeps
        // the plain new name.
        if (cpl.libDwgIsTree())
        {
          dname = Main.strLib(isdict ? "FOLDER" : LibType, newStr);
        }

        string[] path = new string[] { };
        Main.objDictPath(enam, ref path);
        // The parent dictionary path is objDictPath trimmed with lst_cut(path, 1); for a
        // dictionary, lst_cut(path, -1) trims it once more.
        path = path.Length > 1 ? cpl.lst_cut(path, 1) : new string[] { };
        path = isdict ? cpl.lst_cut(path, -1) : path;
        Ename parent = Main.dictObj(path);

        // newStr is compared after strName normalised it, so an input that normalises to the old
        // name counts as unchanged and returns false.
        if (oldStr == newStr) { DtaFilePointer.close(ref obj); DtaFilePointer.close(ref refObj); return false; }

        if (Main.dictRename(parent, key, dname))
        {
          refObj.set(new object[] { "", "NAME" }, newStr);
          obj.set(new object[] { "", "NAME" }, newStr);
          DtaFilePointer.close(ref obj);
          DtaFilePointer.close(ref refObj);
          // cpl.lobj_rename runs only after both pointers are closed and the dictionary key has
          // changed.
          cpl.lobj_rename(enam);
          return true;
        }
        DtaFilePointer.close(ref obj);
        DtaFilePointer.close(ref refObj);
      }
      return false;
    }
  }
}
