/// Library import
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DalreLor;


using SolriNia.Basics;

namespace SolriNia.Dialoge {
	public partial class ElemDlg_Elevation : CplForm
	{
		
		/// Returns the other fields at the same depth that share the object type of the given field.
		public static string[] cpl_elem_dlg_field_view_assoc( string[] stack, string cfield ) {
			
			string[] lst = new string[]{ };
			
            // The field equal to the last element of the stack is skipped and yields an empty
            // array.
            if( cfield != cpl.lst_key( stack, "\\" ) ) {
				
				string cobj = "";
				if( _fieldData != null ) {
					_fieldData.get( new object[]{ cfield, "OBJ" }, ref cobj );
				}
				
				object[] flst = new object[]{ };
				if( _fieldData != null ) {
					_fieldData.getKeyList( ref flst );
				}
				foreach( string qfield in flst ) {
					
					string[] qstack = qfield.Split( new char[]{ '\\' } );
					
					string qobj = "";
					_fieldData.get( new object[]{ qfield, "OBJ" }, ref qobj );
					
					// Matching fields are inserted at the front, so the result holds them in
					// reverse key-list order.
					if( cfield != qfield && stack.Length == qstack.Length && cobj == qobj ) {
						lst = CplArray.InsertAt( lst, 0, qfield );
					}
					
				}
				
			}
			
			return lst;
		}
		
		
		/// <summary>
		///	Callback: Erzeugt den Inhalt einer Baumansicht und speichert ihn in einer
		///	Liste mit Schlüssel-Wert-Paaren.
		///
		///	@param		tree	Datenbaum mit der aktuellen Baumansicht
		///	@param		stack	Liste ist Laufwert für den Stack des Datenbaums.
		///				Ein leerer Stack beginnt beim Eintrag "0".
		///	@param		lst		Liste mit dem Inhalt des Datenbaums
		///	@return				Liste mit Stack und Feld aller Knoten des Datenbaums
		/// </summary>
		// the whole tree from its root
		public static CplMap_Unsorted<string[],string> cpl_elem_tree_obj( DataItem tree ) { return cpl_elem_tree_obj( tree, new string[0], new CplMap_Unsorted<string[],string>() ); }

		// the element field at "stack" made from the template "source", as ElemDlg's
		public static DataItem cpl_elem_init_field( string[] stack, string source, string cvar = "", string view = "" ) { return ElemDlg.cpl_elem_init_field( stack, source, cvar, view ); }

		public static CplMap_Unsorted<string[],string> cpl_elem_tree_obj( DataItem tree, string[] stack, CplMap_Unsorted<string[],string> lst ) {
			
			DataItem gen = _elemData.gen_from_cfg( true );
			if( gen == null || tree == null ) {
				return new CplMap_Unsorted<string[],string>();
			}
			
			string const_base = "ELEVATION";
			
			
			/// Ein leerer Stack beginnt beim Eintrag "0".
			if( stack.Length == 0 ) {
				
				// An empty stack is replaced by { "0" }, so the walk always starts at the root
				// entry and every stored key has at least one element.
				stack = CplArray.Append( stack, "0" );
				
			}
			
			
			/// Eintrag einfügen
			string field = "";
			if( stack != null && stack.Length > 0 ) {
				tree.get( CplArray.Append( stack, "" ), ref field );
			}
			
			// Entries are added parent first, then children in key-list order, which gives the
			// depth-first order the indented text list relies on.
			lst.Add( stack, field );
			
			
			/// Variablentyp erhalten.
			string obj_type = "";
			if( _fieldData != null ) {
                _fieldData.get( new object[]{ field, "OBJ" }, ref obj_type );
            }
			
			
			/// Bestimmt, ob das Objekt ein Variablenblock ist.
			bool is_block = false;
			int? cpl_block = null;
			Main.elemGet( new object[]{ const_base, obj_type, "", "COMPOUND" }, ref cpl_block );
			// Only a stored COMPOUND value of exactly 1 marks a block; children of a block are not
			// walked, so its inner nodes never appear in the list.
			if( cpl_block.GetValueOrDefault( -1 ) == 1 && cpl_block != null ) {
				is_block = true;
			}
			
			
			/// Rekursiver Aufruf der Funktion für alle Kindknoten.
			DataKey key = new DataKey();
			key.set( stack );
			DataItem data = null;
			if( tree != null ) {
				data = tree.get( key );
			}
			object[] clst = new object[]{ };
			
			if( !is_block && data != null ) {
				data.getKeyList( ref clst );
				// The empty key holds the node's own field, read above through the stack plus "",
				// so it is removed to keep it from being walked as a child.
				clst = CplArray.Remove<object>( clst, "" );
			}
			
			foreach( string cstack in clst ) {
				lst = cpl_elem_tree_obj( tree, CplArray.Append( stack, cstack ), lst );
			}
			
			return lst;
        }
		
		/// <summary>
        /// Callback: Erzeugt die eingerückten Listeneinträge der Elevationsstruktur.
    	///
        /// @param		gen			Generierungsdaten mit den Feldzuordnungen
 		/// @param		obj_lst		Liste mit Stack und Feld je Knoten
 		/// @return					Liste der eingerückten Bezeichnungen
		///							(verborgene Einträge beginnen mit "-")
		/// </summary>
        public static string[] cpl_elem_tree_txt( DataItem gen, CplMap_Unsorted<string[],string> obj_lst ) {
			
			string[] lst = new string[]{ };
			if( gen == null ) {
				return lst;
			}
			
			string const_base = "ELEVATION";
			
			
			/// Für die Generierung vorgesehene Ansicht erhalten.
			int? gen_view = null;
			gen.get( "VIEW", ref gen_view );
			
			
			/// Alle Objekte der Struktur ermitteln, auch die die bereits zugeordnet wurden.
			foreach( KeyValuePair< string[],string > item in obj_lst ) {
				
				string[] stack = item.Key;
				string cfield = item.Value;
				
				bool hidden = gen != null && gen.get( new object[]{ "FIELD", cfield, "SUB" } ) != null;
				
				
				string cvar = "";
				gen.get( new object[]{ "FIELD", cfield, "OBJ" }, ref cvar );
				
				int? cpl_block = null;
				Main.elemGet( new object[]{ const_base, cvar, "", "COMPOUND" }, ref cpl_block );
				
				// A field counts as hidden only when it has a SUB entry and its object type is not
				// marked COMPOUND = 1, so hidden blocks still show without the "-" prefix.
				hidden = hidden && ( cpl_block == null || cpl_block.GetValueOrDefault( -1 ) != 1 );
				
				string clabel = "";
				// An empty object type gets the "nicht zugeordnet" message instead of an element
				// label.
				if( cvar.Length == 0 ) {
					clabel = Main.msgGet( "ATH_DRAW_014", "nicht zugeordnet" );
				} else {
					Main.elemGet( new object[]{ const_base, cvar, "", "LABEL" }, ref clabel );
				}
				
				
				

				/// Einrückung hinzufügen.
				string name = "";
				
				// Indentation is one tab per stack level below the root, so the root stack { "0" }
				// gets none and { "0", "2" } gets one.
				for( int i = 0; i < stack.Length - 1; i++ ) {
					name += "\t";
				}
				
				name += hidden ? "-" : "";
				name += Main.msgGet( clabel, clabel );
				
				/// Eintrag für Listen aussortieren
				bool is_in_list = false;
				int? is_cpl_in_list = null;
				Main.elemGet( new object[]{ const_base, cvar, "", "LIST" }, ref is_cpl_in_list );
				// Only a stored LIST value of exactly 0 drops the entry from the result; a missing
				// value or any other number keeps it.
				if( is_cpl_in_list.GetValueOrDefault( -1 ) == 0 && is_cpl_in_list != null ) {
					is_in_list = true;
				}
				
				
				if( !is_in_list ) {
					lst = CplArray.Append( lst, name );
				}
				
			}
			
			return lst;
        }
		
	}
	
}/* SolriNia */
