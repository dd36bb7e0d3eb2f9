/*
 * Parses and rebuilds a backslash-delimited string of number and text pairs, keeping them in a
 * dictionary sorted by number. The constructor extracts each pair with a regex. Lookups return an
 * empty string for a number that is not present, and exportToString writes the pairs in ascending
 * key order followed by a trailing backslash.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;

namespace SolriNia.BRAVATEC.VMs {
    // This class is used for translations in the LeaderText dialog
    // The format of a String containing translations is
    // "\KEY\Translation\KEY\Translation"
    // For example the german word rectangle could be encoded with    "\0\rechteck\49\rechteck"
    // Here the word is a english word "rectagle" with its german translation "rechteck"
    class TextLine {
        const string Seperator = "\\";
        SortedDictionary<int, string> m_Translations = new SortedDictionary<int, string>();

        public TextLine() {
        }
        public TextLine( string line ) {
            // In regex terms: a backslash, one or more digits, a backslash, then any run of
            // non-backslash characters. "\0\rechteck\49\rechteck" yields the matches "\0\rechteck"
            // and "\49\rechteck", and text not in this shape is skipped.
            var regex = new Regex( "\\\\\\d+\\\\[^\\\\]*" );
            MatchCollection matches = regex.Matches( line );
            foreach( Match match in matches ) {
                insertInTranslations( match );
            }
        }
        bool insertInTranslations( Match match ) {
            string value = match.Value;
            if( value.Length > 0 && value.Contains( Seperator ) ) {
                // Dropping the leading backslash leaves one separator, so "0\rechteck" splits into
                // exactly "0" and "rechteck".
                value = value.Remove( 0, 1 );
                string[] tokens = value.Split( Seperator.ToCharArray() );
                if( tokens.Length == 2 ) {
                    int number;
                    string translation = tokens[1];
                    // A digit run too long for an int fails to parse, and that pair is skipped.
                    if( Int32.TryParse( tokens[0], out number ) ) {
                        // Add throws ArgumentException if the same number appears twice in the
                        // parsed line.
                        m_Translations.Add( number, translation );
                        return true;
                    }
                }
            }
            return false;
        }

        public string getTranslation( int countryCode ) {
            string translation;
            if( m_Translations.TryGetValue( countryCode, out translation ) ) {
                return translation;
            }
            return "";
        }
        /// <summary>
        /// An existing entry for the number is replaced rather than duplicated.
        /// </summary>
        public void setTranslation( int countryCode, string text ) {
            if( m_Translations.ContainsKey( countryCode ) ) {
                m_Translations.Remove( countryCode );
            }
            m_Translations.Add( countryCode, text );
        }
        
        public string exportToString() {
            var sb = new StringBuilder();
            foreach( var pair in m_Translations ) {
                sb.Append( Seperator );
                sb.Append( pair.Key );               
                sb.Append( Seperator );
                sb.Append( pair.Value );               
            }
            if( sb.Length > 0) {
                // An empty dictionary exports as "". Entries {0:"a", 49:"b"} export as
                // "\0\a\49\b\", and the trailing backslash matches nothing when the string is
                // parsed again.
                sb.Append( Seperator ); // append the last seperator
            }
            return sb.ToString();
        }
    }
}
