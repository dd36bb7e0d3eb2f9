/*
 * Builds a nested table of join styles for stair parts in one static method. Each entry sits under
 * a five-part key path: style, part kind, sub-kind, end (DEPART or ARRIVE), and what that end
 * meets (WALL, LANDING or PLATFORM). Under each path it stores a LABEL text and, for many paths, a
 * PARM subtree of field descriptions. All entries go into one DataItem created at the start and
 * returned at the end, so calls share no state. Every block follows one pattern: assign a base
 * path array, then call set once per leaf with CplArray.Append adding the suffix.
 */
using DalreLor;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;

namespace SolriNia.Dialoge
{
	public partial class StairDlg : SolriNia.Basics.CplForm
	{
		/// <summary>
		/// Static, so it reads nothing from a StairDlg instance. Each call builds a fresh DataItem
		/// and returns it. It looks up every label again through Main.msgGet on each call, so
		/// callers that need the table repeatedly may keep the returned object rather than rebuild
		/// it. The method takes no input, so there are no empty, null or invalid argument cases.
		/// The only variation between calls is whatever Main.msgGet returns for each key.
		/// </summary>
		public static DataItem cpl_stair_styles()
		{
			// The single container that receives every entry below. It is filled only through set
			// calls with array key paths and is handed back unchanged at the end of the method.
			DataItem dataItem = new DataItem();
			// Base key path for the first block, in the fixed order style, part kind, sub-kind,
			// end, connection. The variable is reassigned at the start of each later block, and
			// every set call in between appends its suffix to whatever this variable holds at that
			// moment. A new set call placed after the wrong assignment therefore lands under the
			// wrong style or end.
			object[] array = new object[]
			{
				"STYLE_01",
				"STRING",
				"0",
				"DEPART",
				"WALL"
			};
			// The suffix "LABEL" directly under the base path holds the display name of the style
			// for this end/connection pair. Main.msgGet receives a message key plus a German text
			// passed alongside it. The same key ATH_CS_STAIR_029 is reused for many blocks below,
			// so they show one shared name.
			dataItem.set(CplArray.Append(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_029", "Standard"));
			// The PARM suffix is three parts: "PARM", the parameter name (here DTOP), and the
			// attribute. For example, base plus {"PARM","DTOP","TILE"} gives the eight-part path
			// STYLE_01/STRING/0/DEPART/WALL/PARM/DTOP/TILE. TILE values are numbered by position
			// within each block, not by parameter name. The first numeric parameter of a block is
			// parm1, the second parm2, the third parm3.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TILE"
			}), "parm1");
			// TYPE "F" marks the numeric parameters, the ones whose TILE is parm1 to parm3. Those
			// whose TILE is toggle10 to toggle12 get "TOGGLE" instead.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TYPE"
			}), "F");
			// VALID takes one of two values in this table, 5 or 1. Which one a parameter gets
			// varies by block rather than by parameter name. DTOP has 5 here but 1 under STYLE_01
			// ARRIVE PLATFORM and under STYLE_03. Copy the value from the matching block rather
			// than assuming a default.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALID"
			}), 5);
			// DEC is 1 for every numeric parameter in the table.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEC"
			}), 1);
			// The field label is looked up per parameter and per block. The same parameter name
			// can carry different label keys in different blocks; DTOP uses ATH_CS_STAIR_014, 017,
			// 019 or 020 depending on style and end.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_014", "Abstand von Stufe"));
			// VALUE here is the marker string "FROMSTRING", not a number. Every parameter with
			// this marker also gets a DEFAULT_PATH array. Parameters with a literal starting
			// value, such as DBOT and DX, store 0.0 instead and carry no DEFAULT_PATH.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALUE"
			}), "FROMSTRING");
			// TOGGLE holds a second label text. It appears only on parameters whose VALUE is
			// "FROMSTRING", using ATH_CS_STAIR_033 or ATH_CS_STAIR_034.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_033", "von Wange"));
			// DEFAULT_PATH is stored as a string array rather than an object array, so the value
			// under this key is a four-part path of its own. DTOP and L_TOP entries end in "TOP";
			// L_BOT entries end in "BOT".
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// Toggle parameters are numbered from toggle10 upward in the order they appear in a
			// block. Because this block has a single toggle, IS_FLOOR gets toggle10. In blocks
			// where IS_WALL or IS_CEIL comes first, that one gets toggle10 instead.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			// Toggle entries carry only TILE, TYPE, LABEL and VALUE. They have no VALID, DEC,
			// TOGGLE or DEFAULT_PATH.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			// Every IS_FLOOR, IS_WALL and IS_CEIL entry in the table starts with VALUE 1.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			// The LANDING block at the departure end gets only a LABEL and no PARM subtree. The
			// same holds for every LANDING path in the method.
			array = new object[]
			{
				"STYLE_01",
				"STRING",
				"0",
				"DEPART",
				"LANDING"
			};
			// This uses the same label key as the WALL block, so both departure variants show the
			// same name.
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_029", "Standard"));
			// The departure PLATFORM block of STYLE_01 is the largest departure block. It has
			// three numeric parameters (DTOP, DBOT, DCEIL) and three toggles (floor, wall,
			// ceiling), tiled parm1 to parm3 and toggle10 to toggle12.
			array = new object[]
			{
				"STYLE_01",
				"STRING",
				"0",
				"DEPART",
				"PLATFORM"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_029", "Standard"));
			// DTOP repeats the WALL block's settings exactly: parm1, F, VALID 5, DEC 1, the same
			// label, FROMSTRING and the same DEFAULT_PATH. Editing one copy does not change the
			// other.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TILE"
			}), "parm1");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALID"
			}), 5);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_014", "Abstand von Stufe"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_033", "von Wange"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// DBOT is the second numeric parameter here, so its tile is parm2.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DBOT",
				"TILE"
			}), "parm2");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DBOT",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DBOT",
				"VALID"
			}), 5);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DBOT",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DBOT",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_015", "Abstand von Podest"));
			// DBOT starts from a literal 0.0 rather than the FROMSTRING marker. That is why this
			// entry has no TOGGLE or DEFAULT_PATH.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DBOT",
				"VALUE"
			}), 0.0);
			// DCEIL is the third numeric parameter, so parm3. It is the only parameter in the
			// table with VALID 1 inside a block whose other numeric parameters use 5.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DCEIL",
				"TILE"
			}), "parm3");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DCEIL",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DCEIL",
				"VALID"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DCEIL",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DCEIL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_016", "Abstand von Decke"));
			// DCEIL combines the FROMSTRING marker with a DEFAULT key holding 0.0. It has no
			// DEFAULT_PATH, unlike every other FROMSTRING entry in the table.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DCEIL",
				"VALUE"
			}), "FROMSTRING");
			// The TOGGLE text here uses ATH_CS_STAIR_034 rather than the ATH_CS_STAIR_033 used for
			// DTOP in the same block.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DCEIL",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_034", "Variabel"));
			// The key is DEFAULT, not DEFAULT_PATH, and its value is a number rather than a string
			// array. Code reading this table sees a different value type under a different key for
			// DCEIL.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DCEIL",
				"DEFAULT"
			}), 0.0);
			// Toggles restart at toggle10 in this block because tile numbering is local to each
			// base path.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			// IS_WALL is the second toggle here, so toggle11. In blocks without an IS_FLOOR toggle
			// it becomes toggle10.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle11");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// IS_CEIL is third in this block, so toggle12. In shorter blocks it takes toggle10 or
			// toggle11 depending on its position.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TILE"
			}), "toggle12");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_023", "Aufbau Decke"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"VALUE"
			}), 1);
			// The arrival WALL block of STYLE_01 has three numeric parameters (DTOP, L_TOP, DBOT)
			// and two toggles (floor and wall), with no ceiling toggle.
			array = new object[]
			{
				"STYLE_01",
				"STRING",
				"0",
				"ARRIVE",
				"WALL"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_029", "Standard"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TILE"
			}), "parm1");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALID"
			}), 5);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEC"
			}), 1);
			// At the arrival end, DTOP uses label key ATH_CS_STAIR_017 instead of the
			// ATH_CS_STAIR_014 used at departure. Its other attributes are unchanged.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_017", "Abstand zu Austritt"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_033", "von Wange"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// L_TOP is the second numeric parameter, so parm2. It has the same VALID, DEC,
			// FROMSTRING, TOGGLE text and "TOP"-ending DEFAULT_PATH as DTOP in this block.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TILE"
			}), "parm2");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"VALID"
			}), 5);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"DEC"
			}), 1);
			// L_TOP's label key here is ATH_CS_STAIR_035. The arrival PLATFORM block uses
			// ATH_CS_STAIR_037 for the same parameter.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_035", "Wangenhöhe"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_033", "von Wange"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// DBOT moves to parm3 in this block because L_TOP now takes second place.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DBOT",
				"TILE"
			}), "parm3");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DBOT",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DBOT",
				"VALID"
			}), 5);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DBOT",
				"DEC"
			}), 1);
			// DBOT's label key here is ATH_CS_STAIR_018, different from the departure PLATFORM
			// block's ATH_CS_STAIR_015.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DBOT",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_018", "Abstand zur Wand"));
			// As at departure, DBOT starts from a literal 0.0 and has no DEFAULT_PATH.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DBOT",
				"VALUE"
			}), 0.0);
			// Floor and wall toggles are tiled toggle10 and toggle11 by their order here.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle11");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// Another label-only LANDING path with no PARM entries.
			array = new object[]
			{
				"STYLE_01",
				"STRING",
				"0",
				"ARRIVE",
				"LANDING"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_029", "Standard"));
			// The arrival PLATFORM block of STYLE_01 has parameters DTOP, L_TOP and L_BOT plus
			// three toggles.
			array = new object[]
			{
				"STYLE_01",
				"STRING",
				"0",
				"ARRIVE",
				"PLATFORM"
			};
			// This is the only block under STYLE_01 STRING whose LABEL uses key ATH_CS_STAIR_024
			// instead of ATH_CS_STAIR_029.
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_024", "Geklinkt"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TILE"
			}), "parm1");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TYPE"
			}), "F");
			// Every numeric parameter in this block uses VALID 1, while the arrival WALL block
			// above uses 5 for its DTOP and L_TOP.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALID"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEC"
			}), 1);
			// DTOP shares label key ATH_CS_STAIR_017 with the arrival WALL block.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_017", "Abstand zu Austritt"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_033", "von Wange"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// L_TOP as parm2, with VALID 1 to match the rest of this block.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TILE"
			}), "parm2");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"VALID"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"DEC"
			}), 1);
			// The label key here is ATH_CS_STAIR_037, not ATH_CS_STAIR_035 as in the arrival WALL
			// block.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_037", "Wangenhoehe ueber Podest"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_033", "von Wange"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// L_BOT takes the third numeric slot, parm3. Among STYLE_01 blocks, only this one
			// defines L_BOT.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"TILE"
			}), "parm3");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"VALID"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_038", "Tiefe unter Podest"));
			// L_BOT also uses the FROMSTRING marker, so it carries a TOGGLE text and a
			// DEFAULT_PATH.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_033", "von Wange"));
			// L_BOT's default path ends in "BOT" instead of "TOP". In this block, that is the only
			// difference between its DEFAULT_PATH and those of DTOP and L_TOP.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"BOT"
			});
			// The three toggles follow in floor, wall, ceiling order, tiled toggle10 to toggle12.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle11");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// IS_CEIL, third toggle, toggle12.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TILE"
			}), "toggle12");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_023", "Aufbau Decke"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"VALUE"
			}), 1);
			// LADDER blocks define no numeric parameters at all, only toggles. The sub-kind stays
			// "0" as under STRING.
			array = new object[]
			{
				"STYLE_01",
				"LADDER",
				"0",
				"DEPART",
				"WALL"
			};
			// LADDER WALL and PLATFORM paths share label key ATH_CS_STAIR_025. LADDER LANDING
			// paths use ATH_CS_STAIR_026.
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			// At the ladder's departure wall only the floor toggle is offered.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			// The ladder's departure platform offers floor and wall toggles.
			array = new object[]
			{
				"STYLE_01",
				"LADDER",
				"0",
				"DEPART",
				"PLATFORM"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			// IS_WALL, second toggle in this block, toggle11.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle11");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// Label-only LANDING path for LADDER, labelled with ATH_CS_STAIR_026.
			array = new object[]
			{
				"STYLE_01",
				"LADDER",
				"0",
				"DEPART",
				"LANDING"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_026", "Gehrung"));
			// At the ladder's arrival end the wall toggle comes first.
			array = new object[]
			{
				"STYLE_01",
				"LADDER",
				"0",
				"ARRIVE",
				"WALL"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			// IS_WALL is the only toggle here, so it is tiled toggle10, not toggle11 as at
			// departure. Code that maps tiles to parameters by a fixed name would misread this
			// block.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// Arrival PLATFORM for LADDER has wall and ceiling toggles but no floor toggle.
			array = new object[]
			{
				"STYLE_01",
				"LADDER",
				"0",
				"ARRIVE",
				"PLATFORM"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			// IS_WALL again comes first, as toggle10.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// IS_CEIL here is the second toggle, so toggle11 rather than the toggle12 it gets in
			// the STYLE_01 STRING platform blocks.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TILE"
			}), "toggle11");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_023", "Aufbau Decke"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"VALUE"
			}), 1);
			// Label-only arrival LANDING for LADDER, sharing key ATH_CS_STAIR_026 with the
			// departure LANDING.
			array = new object[]
			{
				"STYLE_01",
				"LADDER",
				"0",
				"ARRIVE",
				"LANDING"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_026", "Gehrung"));
			// GIRDER paths replace the sub-kind "0" with a named sub-kind. This group uses "LIN",
			// and later groups use "TRAV" and "STEP". Any reader of the table must supply the
			// third path part to match.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"LIN",
				"DEPART",
				"WALL"
			};
			// GIRDER LIN's WALL and PLATFORM paths use the same label key and toggle layout as
			// LADDER.
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			// Departure wall: floor toggle only, toggle10.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			// Departure platform: floor toggle10 and wall toggle11.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"LIN",
				"DEPART",
				"PLATFORM"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle11");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// Unlike LADDER, GIRDER LANDING paths use the Standard key ATH_CS_STAIR_029. They
			// still have no PARM subtree.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"LIN",
				"DEPART",
				"LANDING"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_029", "Standard"));
			// Arrival wall for GIRDER LIN: a single wall toggle tiled toggle10.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"LIN",
				"ARRIVE",
				"WALL"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// Arrival platform for GIRDER LIN: wall toggle10 and ceiling toggle11.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"LIN",
				"ARRIVE",
				"PLATFORM"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// IS_CEIL is second in this block, so toggle11.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TILE"
			}), "toggle11");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_023", "Aufbau Decke"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"VALUE"
			}), 1);
			// Label-only arrival LANDING for GIRDER LIN.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"LIN",
				"ARRIVE",
				"LANDING"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_029", "Standard"));
			// Both departure paths under GIRDER TRAV hold only a LABEL. They are the only WALL or
			// PLATFORM paths in the table with no PARM subtree.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"TRAV",
				"DEPART",
				"WALL"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			// Departure PLATFORM for TRAV, also label only.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"TRAV",
				"DEPART",
				"PLATFORM"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			// Label-only departure LANDING for TRAV.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"TRAV",
				"DEPART",
				"LANDING"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_029", "Standard"));
			// At TRAV's arrival end, parameters reappear. The wall toggle comes first as toggle10.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"TRAV",
				"ARRIVE",
				"WALL"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// Arrival platform for TRAV: wall toggle10 and ceiling toggle11, the same layout as
			// LADDER and LIN.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"TRAV",
				"ARRIVE",
				"PLATFORM"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// IS_CEIL as second toggle, toggle11.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TILE"
			}), "toggle11");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_023", "Aufbau Decke"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"VALUE"
			}), 1);
			// Label-only arrival LANDING for TRAV.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"TRAV",
				"ARRIVE",
				"LANDING"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_029", "Standard"));
			// GIRDER STEP repeats the LIN layout: floor toggle at the departure wall.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"STEP",
				"DEPART",
				"WALL"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			// Departure platform for STEP: floor toggle10, wall toggle11.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"STEP",
				"DEPART",
				"PLATFORM"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			// IS_WALL second here, toggle11.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle11");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// Label-only departure LANDING for STEP.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"STEP",
				"DEPART",
				"LANDING"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_029", "Standard"));
			// Arrival wall for STEP: a single wall toggle, toggle10.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"STEP",
				"ARRIVE",
				"WALL"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// Arrival platform for STEP: wall toggle10 and ceiling toggle11.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"STEP",
				"ARRIVE",
				"PLATFORM"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_025", "Gestossen"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// IS_CEIL second, toggle11.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TILE"
			}), "toggle11");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_023", "Aufbau Decke"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"VALUE"
			}), 1);
			// Label-only arrival LANDING for STEP. It is the last GIRDER entry and the last
			// STYLE_01 entry.
			array = new object[]
			{
				"STYLE_01",
				"GIRDER",
				"STEP",
				"ARRIVE",
				"LANDING"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_CS_STAIR_029", "Standard"));
			// STYLE_02 defines only STRING paths with sub-kind "0", and only WALL and PLATFORM
			// connections. No LANDING path exists under this style.
			array = new object[]
			{
				"STYLE_02",
				"STRING",
				"0",
				"DEPART",
				"WALL"
			};
			// All four STYLE_02 labels use key ATH_STAIR_220, which has a different prefix from
			// the ATH_CS_STAIR keys. Searches for label keys need to cover both prefixes.
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_STAIR_220", "Horizontal"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TILE"
			}), "parm1");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALID"
			}), 5);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_014", "Abstand von Stufe"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALUE"
			}), "FROMSTRING");
			// Under STYLE_02, DTOP's TOGGLE text is ATH_CS_STAIR_034 instead of the
			// ATH_CS_STAIR_033 used under STYLE_01 STRING.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_034", "Variabel"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// DX appears only under STYLE_02 departure blocks, as the second numeric parameter,
			// parm2.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DX",
				"TILE"
			}), "parm2");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DX",
				"TYPE"
			}), "F");
			// DX uses VALID 1 while DTOP in the same block uses 5.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DX",
				"VALID"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DX",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DX",
				"LABEL"
			}), Main.msgGet("ATH_STAIR_172", "Abstand"));
			// DX starts from a literal 0.0 like DBOT, so it carries no TOGGLE or DEFAULT_PATH.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DX",
				"VALUE"
			}), 0.0);
			// Departure wall of STYLE_02 offers only the floor toggle.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			// Departure platform of STYLE_02: the same DTOP and DX entries as the wall block, plus
			// a wall toggle.
			array = new object[]
			{
				"STYLE_02",
				"STRING",
				"0",
				"DEPART",
				"PLATFORM"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_STAIR_220", "Horizontal"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TILE"
			}), "parm1");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALID"
			}), 5);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_014", "Abstand von Stufe"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_034", "Variabel"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DX",
				"TILE"
			}), "parm2");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DX",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DX",
				"VALID"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DX",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DX",
				"LABEL"
			}), Main.msgGet("ATH_STAIR_172", "Abstand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DX",
				"VALUE"
			}), 0.0);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			// IS_WALL second here, toggle11.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle11");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// In STYLE_02 arrival blocks, L_TOP is defined before DTOP. Position sets the tiles,
			// so L_TOP becomes parm1 and DTOP parm2, the reverse of the STYLE_01 arrival blocks.
			array = new object[]
			{
				"STYLE_02",
				"STRING",
				"0",
				"ARRIVE",
				"WALL"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_STAIR_220", "Horizontal"));
			// L_TOP takes parm1 here because it is the first numeric parameter of the block.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TILE"
			}), "parm1");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"VALID"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"DEC"
			}), 1);
			// L_TOP's label key here is ATH_CS_STAIR_039, used only for STYLE_02 arrival blocks.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_039", "Höhe ueber Podest"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_033", "von Wange"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// DTOP is parm2 here because L_TOP was set first in this block.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TILE"
			}), "parm2");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALID"
			}), 5);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEC"
			}), 1);
			// At the STYLE_02 arrival end, DTOP uses key ATH_CS_STAIR_019 with VALID 5 and the
			// ATH_CS_STAIR_034 toggle text.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_019", "Abstand von Austritt"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_034", "Variabel"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// Floor and wall toggles follow as toggle10 and toggle11.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle11");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// The STYLE_02 arrival PLATFORM block repeats the arrival WALL block entry for entry,
			// with the same keys, tiles and values.
			array = new object[]
			{
				"STYLE_02",
				"STRING",
				"0",
				"ARRIVE",
				"PLATFORM"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_STAIR_220", "Horizontal"));
			// L_TOP again first, parm1, VALID 1.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TILE"
			}), "parm1");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"VALID"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_039", "Höhe ueber Podest"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_033", "von Wange"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// DTOP again second, parm2, VALID 5.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TILE"
			}), "parm2");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALID"
			}), 5);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_019", "Abstand von Austritt"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_034", "Variabel"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// Toggles for floor and wall, toggle10 and toggle11, with no ceiling toggle.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TILE"
			}), "toggle11");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_022", "Aufbau Wand"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_WALL",
				"VALUE"
			}), 1);
			// STYLE_03 mirrors STYLE_02's shape: STRING with sub-kind "0" only, WALL and PLATFORM
			// connections only, and no LANDING path.
			array = new object[]
			{
				"STYLE_03",
				"STRING",
				"0",
				"DEPART",
				"WALL"
			};
			// All four STYLE_03 labels use key ATH_STAIR_221.
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_STAIR_221", "Vertikal"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TILE"
			}), "parm1");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TYPE"
			}), "F");
			// In all STYLE_03 blocks, DTOP has VALID 1 while the other numeric parameter has VALID
			// 5. That is the reverse of STYLE_02, where DTOP has 5 and DX has 1.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALID"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEC"
			}), 1);
			// Departure DTOP here is labelled with ATH_CS_STAIR_020.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_020", "Abstand von Antritt"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_033", "von Wange"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// L_BOT is the second numeric parameter, parm2. Its path ends in "BOT", as in the
			// STYLE_01 arrival platform block.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"TILE"
			}), "parm2");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"VALID"
			}), 5);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_027", "Hoehe unter Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"VALUE"
			}), "FROMSTRING");
			// L_BOT's TOGGLE text is ATH_CS_STAIR_034 here, not the ATH_CS_STAIR_033 it has under
			// STYLE_01.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_034", "Variabel"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"BOT"
			});
			// Departure wall of STYLE_03 offers only the floor toggle.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			// Departure platform of STYLE_03 matches the wall block in DTOP and L_BOT. Its single
			// toggle is the ceiling one instead of the floor one.
			array = new object[]
			{
				"STYLE_03",
				"STRING",
				"0",
				"DEPART",
				"PLATFORM"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_STAIR_221", "Vertikal"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TILE"
			}), "parm1");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALID"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_020", "Abstand von Antritt"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_033", "von Wange"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"TILE"
			}), "parm2");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"VALID"
			}), 5);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"DEC"
			}), 1);
			// The label key here is ATH_CS_STAIR_016, the same key used for DCEIL in the STYLE_01
			// departure platform block.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_016", "Hoehe unter Decke"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_034", "Variabel"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_BOT",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"BOT"
			});
			// IS_CEIL is the only toggle here, so toggle10.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_023", "Aufbau Decke"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_CEIL",
				"VALUE"
			}), 1);
			// Arrival wall of STYLE_03: DTOP as parm1, L_TOP as parm2, then one floor toggle.
			array = new object[]
			{
				"STYLE_03",
				"STRING",
				"0",
				"ARRIVE",
				"WALL"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_STAIR_221", "Vertikal"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TILE"
			}), "parm1");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALID"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEC"
			}), 1);
			// At arrival, DTOP takes key ATH_CS_STAIR_019, as in STYLE_02, but with the
			// ATH_CS_STAIR_033 toggle text.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_019", "Abstand von Austritt"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_033", "von Wange"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// L_TOP is parm2 with VALID 5. Here DTOP is set first, unlike in STYLE_02.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TILE"
			}), "parm2");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"VALID"
			}), 5);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"DEC"
			}), 1);
			// L_TOP's label key here is ATH_CS_STAIR_028.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_028", "Hoehe ueber Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_034", "Variabel"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// Single floor toggle, toggle10.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			// The arrival platform of STYLE_03 repeats the arrival wall block entry for entry,
			// including the single floor toggle.
			array = new object[]
			{
				"STYLE_03",
				"STRING",
				"0",
				"ARRIVE",
				"PLATFORM"
			};
			dataItem.set(CplArray.Append<object>(array, "LABEL"), Main.msgGet("ATH_STAIR_221", "Vertikal"));
			// DTOP parm1, VALID 1, key ATH_CS_STAIR_019.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TILE"
			}), "parm1");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALID"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_019", "Abstand von Austritt"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_033", "von Wange"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"DTOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// L_TOP parm2, VALID 5, key ATH_CS_STAIR_028.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TILE"
			}), "parm2");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TYPE"
			}), "F");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"VALID"
			}), 5);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"DEC"
			}), 1);
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_028", "Hoehe ueber Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"VALUE"
			}), "FROMSTRING");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"TOGGLE"
			}), Main.msgGet("ATH_CS_STAIR_034", "Variabel"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"L_TOP",
				"DEFAULT_PATH"
			}), new string[]
			{
				"FLIGHT",
				"BEAM",
				"STRING",
				"TOP"
			});
			// The last entry in the table: the floor toggle of the STYLE_03 arrival platform.
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TILE"
			}), "toggle10");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"TYPE"
			}), "TOGGLE");
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"LABEL"
			}), Main.msgGet("ATH_CS_STAIR_021", "Aufbau Fussboden"));
			dataItem.set(CplArray.Append<object>(array, new object[]
			{
				"PARM",
				"IS_FLOOR",
				"VALUE"
			}), 1);
			// The filled container is returned to the caller. The method keeps no reference to it.
			return dataItem;
		}
	}
}
