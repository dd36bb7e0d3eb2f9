// Stand-in for the product's native engine (see EngineToolkit.cs): renaming an entry of the
// drawing's named object dictionary, for the build dialogs; the drawing's objects (those that
// hold data), for the C3d renumbering.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using DalreLor;

public static unsafe partial class CplNative
{
    /// entry "oldName" of the dictionary "dict" (an object of the dictionary) renamed to "newName";
    /// false if it has no such entry or "newName" is taken
    internal static bool DictRename(Ename dict, string oldName, string newName)
    {
        string path = DictPath(dict);
        Ename e;
        if (path == null || !s_dict.TryGetValue(path + "\\" + oldName, out e) || s_dict.ContainsKey(path + "\\" + newName))
            return false;
        s_dict.Remove(path + "\\" + oldName);
        s_dict[path + "\\" + newName] = e;
        return true;
    }

    /// the objects of the drawing: every element that has a data file ("ENAME:e0:e1", also under
    /// a data type "<type>:ENAME:e0:e1"), once, in the order they were made
    internal static Ename[] Enames()
    {
        return s_files.Keys.Select(k => Regex.Match(k, @"ENAME:(-?\d+):(-?\d+)$", RegexOptions.IgnoreCase)).Where(m => m.Success)
            .Select(m => new Ename { e0 = int.Parse(m.Groups[1].Value), e1 = int.Parse(m.Groups[2].Value) })
            .Distinct().OrderBy(e => e.e0).ThenBy(e => e.e1).ToArray();
    }
}
