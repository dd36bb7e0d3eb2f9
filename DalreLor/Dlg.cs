/*
 * Holds the settings handed to native dialogs and copies them into native structures. DlgEnv
 * carries a number format, a language, help file and topic, and a parent window handle.
 * DlgEnvMatTree adds two flags and two string-array lists. Dlg also passes native parent window
 * handles to bkf and takes them back from bkg.
 */
using System;
using System.Runtime.CompilerServices;

using BRAVATEC;



namespace DalreLor
{
    public class DlgEnv
    {
        public lFormat numberFormat;
        public String lang;
        public String helpFile;
        public String helpTopic;
        public int hWndParent;
        public DlgEnv()
        {
            // A new environment has no parent window and uses decimal format; its string fields
            // stay null.
            hWndParent = 0;
            numberFormat = lFormat.kDecimal;
        }
    }

    public class DlgEnvMatTree : DlgEnv
    {
        public bool bAll;
        public bool bFull;
        public String[] filter;
        public String[] phys;
        public DlgEnvMatTree()
        {
        }
    }

    public partial class Dlg
    {
        //----------------------------------------------------------------
        //
        //stackPop
        //
        public static unsafe IntPtr stackPop()
        {
            int result = Module1.bkg();
            return new IntPtr(result);
        }

        // stackPush
        //
        // parent hwnd for native window panels
        public static unsafe void stackPush(IntPtr hWnd)
        {
            Module1.bkf(hWnd.ToInt32());
        }

        private static unsafe void envInit(BRAVATEC.DlgEnvMatTree_st* env, DlgEnvMatTree env0)
        {
            // The base fields are written first. The tree-specific parts then go to fixed byte
            // offsets from env: list slots at 60 and 76, and flags at 92 and 93.
            envInit((BRAVATEC.DlgEnv_st*)env, (DlgEnv)env0);
            BRAVATEC.DlgEnvMatTree_st* ptr = (BRAVATEC.DlgEnvMatTree_st*)((int)env + 60); // the struct content
            // Each list slot is passed to amn with 0 before it is filled, so a null filter or phys
            // leaves that slot as amn left it.
            Module1.amn((de*)ptr, 0U);
            BRAVATEC.DlgEnvMatTree_st* ptr2 = (BRAVATEC.DlgEnvMatTree_st*)((int)env + 76); // the struct content
            Module1.amn((de*)ptr2, 0U);
            String[] filter = env0.filter;
            if (filter != null)
            {
                Module1.acl((de*)ptr, filter);
            }
            String[] phys = env0.phys;
            if (phys != null)
            {
                Module1.acl((de*)ptr2, phys);
            }
            *(bool*)((int)env + 92) = env0.bAll;
            *(bool*)((int)env + 93) = env0.bFull;
        }
    }
}
