// [dialogs-front] TEMPORARY piece: the two ElemDlg statics FrontDlg calls, in plain form, while
// ElemDlg (src/ElemDlg.cs, Dialoge/Cysator_ElemDlg.cs, [dialogs-elem]) is still left out.
// Delete this file when ElemDlg is in the build.
using DalreLor;

namespace SolriNia.Dialoge
{
    public partial class ElemDlg : SolriNia.Basics.CplForm
    {
        // sets "key" of the element field at "stack" (*ELEM* FIELD <field of the tree node>)
        public static object cpl_elem_field_set(string[] stack, string[] key, object val)
        {
            string cel = "";
            Main.cfgGet(CplArray.Append(CplArray.Append(new object[] { "*ELEM*", "TREE" }, (object[])stack), ""), ref cel);
            Main.cfgSet(CplArray.Append(new object[] { "*ELEM*", "FIELD", cel }, (object[])key), val);
            return val;
        }

        // the element field at "stack" made from the template "source" (*ATH_ELEM* ELEVATION <source> FIELD 0)
        public static DataItem cpl_elem_init_field(string[] stack, string source, string cvar, string view)
        {
            string spath = cpl.lst_key(stack, "\\") + (view ?? "");
            DataItem res = Main.cfgGet(new object[] { "*ATH_ELEM*", "ELEVATION", source, "FIELD", "0" }) ?? new DataItem();
            res.set("OBJ", source);
            Main.cfgSet(new object[] { "*ELEM*", "FIELD", spath }, res);
            return res;
        }
    }
}
