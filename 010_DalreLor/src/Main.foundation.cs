using System;

namespace DalreLor
{
    //////////////////////////////////////////////////////////////////////
    //
    // engine API used by SolriNia's base controls ([foundation])
    //
    public partial class Main
    {
        //
        // bezSet
        //
        // text of designation "label" in the language of "country"; a designation without a
        // catalogue entry is its own text (see bezGet)
        public static void bezSet(ref String label, String text, String country)
        {
            label = text;
        }

        public static void bezSet(ref String label, String text)
        {
            bezSet(ref label, text, null);
        }
    }
}
