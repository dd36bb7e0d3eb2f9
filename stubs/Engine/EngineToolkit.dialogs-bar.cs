// Stand-in for the product's native engine (see EngineToolkit.cs): renaming an entry of the
// drawing's named object dictionary, for the build dialogs.
using System;
using System.Linq;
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
}
