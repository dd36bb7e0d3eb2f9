/*
 * Builds a Vertex3Array from the shared asciiMap entry for a code, or gives null when absent.
 */
using DalreLor;

namespace SolriNia {public partial class Ascii
{
    public static Vertex3Array get_ascii_from_map(int ascii)
    {
        if (asciiMap.ContainsKey(ascii))
        {
            return new Vertex3Array(asciiMap[ascii]);
        }

        return null;
    }

    public static bool gdx_asci_lst_is_init()
    {
        // Counts as initialized once the map holds any entry.
        return asciiMap.Count > 0;
    }
}}
