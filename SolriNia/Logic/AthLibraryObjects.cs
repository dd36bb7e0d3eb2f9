/*
 * Supplies library objects to the tree control. IterateOverDataTree stores the caller's node
 * callback, refreshes the map from each referenced name to the names referencing it, and then
 * walks the library configuration for LibType depth-first. Each entry with a type is reported
 * through the callback with a backslash path. GetReferencedBy reads that map, so it reflects the
 * last iteration. FileName reads the library file from configuration.
 */
using DalreLor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolriNia.Logic
{
    /// <summary>
    /// DordaRel class for library objects.
    /// </summary>
    class AthLibraryObjects : AthObjectBase
    {
        /// <summary>
        /// Filled by GetReferencedLibraryObjects on each iteration.
        /// </summary>
        Dictionary<string, string[]> _referencedByLibObjects = new Dictionary<string, string[]>();
        public AthLibraryObjects(string libType)
        {
            // Library trees allow renaming of their objects.
            CanRenameObjects = true;
            LibType = libType;
        }

        public override void IterateOverDataTree(AthTreeNodeAdder methodForNodeAdding)
        {
            // Kept in a field so the recursive walk can report nodes without passing the callback
            // down.
            _methodForNodeAdding = methodForNodeAdding;

            if (_methodForNodeAdding == null)
                return;

            // get all objects in the library which are referenced of the symbol type 'LibType'
            GetReferencedLibraryObjects(LibType, ref cf, ref _referencedByLibObjects);

            // get all library objects and iterate through
            DalreLor.DataItem dataTree = GetLibraryObjects("*OBJ_LIB*");
            // Starts with an empty path, so top-level items have paths that are just their names.
            IterateOverLibraryDataTree(dataTree, string.Empty);
        }

        public string[] GetReferencedBy(string refName)
        {
            // Returns an empty array for a name with no entry. Names whose reference list
            // came back null or empty are never stored.
            string[] referencedBy;
            return _referencedByLibObjects.TryGetValue(refName, out referencedBy) ? referencedBy : new string[0];
        }

        /// <summary>
        /// Lists the keys under cfgPath and needs at least three of them, including "TYPE" and
        /// "SUBTYPE". After those two are removed, the last remaining key is the type, e.g.
        /// {"TYPE","SUBTYPE","X"} gives "X".
        /// </summary>
        bool GetObjTypeForObjLib(object[] cfgPath, out string objType)
        {
            objType = "";
            object[] xRefNames = new object[0];
            if (cfgPath != null && Main.cfgDir(cfgPath, ref xRefNames))
            {
                if (xRefNames != null)
                {
                    if (xRefNames.Length >= 3)
                    {
                        var convertedArr = new List<object>(xRefNames);
                        var objTypeKey = convertedArr.Remove("TYPE");
                        var objSubTypeKey = convertedArr.Remove("SUBTYPE");

                        if (objTypeKey && objSubTypeKey && convertedArr.Count >= 1)
                        {
                            objType = (string)convertedArr[convertedArr.Count - 1];
                            return true;
                        }
                    }
                }
            }
            objType = string.Empty;
            return false;
        }

        // refObjects receives the reference objects of the library objects with the symbol type 'objTypeToShow'
        public static bool GetReferencedLibraryObjects(string objTypeToShow, ref object[] refObjects, ref Dictionary<string, string[]> referencedByLibObjects)
        {
            // When the listing fails, returns false and leaves the map untouched.
            if (!Main.cfgDir(new object[] { "*OBJ_LIB*", objTypeToShow, "XREF" }, ref refObjects))
                return false;

            // Cleared before refilling so entries from an earlier call do not remain. A later
            // failed lookup returns false with the map only partly filled.
            referencedByLibObjects.Clear();
            foreach (string xRefName in refObjects)
            {
                string[] refObjectByName = new string[0];
                if (Main.cfgGet(new object[] { "*OBJ_LIB*", objTypeToShow, "XREF", xRefName }, ref refObjectByName))
                {
                    if (refObjectByName != null && refObjectByName.Length > 0)
                        referencedByLibObjects.Add(xRefName, refObjectByName);
                }
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Appends LibType and "LIB" to the given path, e.g. ("*OBJ_LIB*") becomes {"*OBJ_LIB*",
        /// LibType, "LIB"}.
        /// </summary>
        DataItem GetLibraryObjects(params object[] cfgPath)
        {
            var convertedArr = new List<object>(cfgPath);
            convertedArr.AddRange(new object[] { LibType, "LIB" });
            var libObjects = Main.cfgGet(convertedArr.ToArray());

            return libObjects;
        }

        void IterateOverLibraryDataTree(DataItem libObjects, string cfgPath)
        {
            if (libObjects == null)
                return;

            object[] keys = new object[0];
            libObjects.getKeyList(ref keys);

            foreach (string key in keys)
            {
                if (string.IsNullOrEmpty(key))
                    continue;

                var diObj = libObjects.get(key);
                if (diObj == null)
                    continue;

                string nodeLabel = string.Empty;
                // A non-empty label is prefixed with five spaces so that it sits apart from the
                // name in the displayed text.
                if ((diObj.get(new object[] { "", "LABEL" }, ref nodeLabel)) && !string.IsNullOrEmpty(nodeLabel))
                    nodeLabel = "     " + Main.bezGet(nodeLabel);

                string nodeText = Main.strLibName(key); // reduce to name
                string nodeType = string.Empty;
                // Entries without a TYPE are skipped, and so are their children.
                if (!diObj.get(new object[] { "", "TYPE" }, ref nodeType))
                    continue;

                // Adds the separator once; later siblings see the trailing backslash and do not
                // add another, so "A" plus child "B" gives "A\B".
                if (!String.IsNullOrEmpty(cfgPath) && cfgPath.Length > 0 && cfgPath[cfgPath.Length - 1] != '\\')
                    cfgPath += "\\";

                // Name, display text (name plus label), full path ending in the name, and no
                // custom data.
                _methodForNodeAdding(nodeText, nodeText + nodeLabel, nodeType, cfgPath + nodeText, null);

                // Folders are walked with their own path, so their children resolve under them in
                // GetParentNodeCollection.
                if (nodeType == "FOLDER")
                    IterateOverLibraryDataTree(diObj, cfgPath + nodeText);
            }
        }

        public string FileName
        {
            get
            {
                string libFile = string.Empty;
                // An empty string is returned when the configuration has no entry.
                if (!DalreLor.Main.cfgGet(new object[] { "*OBJ_LIB*", LibType, "LBR" }, ref libFile))
                    libFile = string.Empty;
                return libFile;
            }
        }
    }
}
