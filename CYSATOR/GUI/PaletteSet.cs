/*
 * Manages one AutoCAD palette set per palette Type, each hosting either a Windows Forms control or
 * a WPF view. CreatePalette builds the content for a Type and hands it to UpdatePallete.
 * UpdatePallete either swaps the content of the registered palette set or creates, styles and
 * registers a new one with its event handlers. The three dictionaries are keyed by Type and
 * written only in UpdatePallete. SaveVisibilityStatus stores each palette's visibility under the
 * current workspace, and RestoreVisible recreates and shows the saved palettes, then erases that
 * record.
 */
using NetBase.VMs.General;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using AcControl = Autodesk.AutoCAD.Windows;

namespace CYSATOR.GUI
{
	public class PaletteSet
	{
		public enum Type
		{
			UNKNOWN = 0,
			FPLATE,
			PBROWSER,
			ITEMPROPS
		}
		#region Statics

		public static Type String2Type(string s)
		{
			if (s == "FPLATE")
			{
				return Type.FPLATE;
			}
			if (s == "PBROWSER")
			{
				return Type.PBROWSER;
			}
			if (s == "ITEMPROPS")
			{
				return Type.ITEMPROPS;
			}
			return Type.UNKNOWN;
		}

		public static string Type2String(Type t)
		{
			switch (t)
			{
				case Type.FPLATE:
					return "FPLATE";
				case Type.PBROWSER:
					return "PBROWSER";
				case Type.ITEMPROPS:
					return "ITEMPROPS";
				default:
					return "UNKNOWN";
			}
		}

		private const string _guid_FPLATE = "1BE4E808-2AFA-467F-A1B9-12C25C5E5C81";
		private const string _guid_PBROWSER = "9C7346A6-2BE8-4089-AD23-F57A8417C6D3";
		private const string _guid_ITEMPROPS = "5E744CE7-9389-4D0F-B00C-B266F4E4A5C1";
		private const string _SysVarWSCURRENT = "WSCURRENT";

		/// <summary>
		/// Each known Type gets a fixed Guid for its AutoCAD palette set; UNKNOWN gets Guid.Empty.
		/// </summary>
		private static System.Guid TypeGuid(Type t)
		{
			switch (t)
			{
				case Type.FPLATE:
					return new System.Guid(_guid_FPLATE);
				case Type.PBROWSER:
					return new System.Guid(_guid_PBROWSER);
				case Type.ITEMPROPS:
					return new System.Guid(_guid_ITEMPROPS);
				default:
					return System.Guid.Empty;
			}
		}

		static readonly string _String_Palettes;

		static readonly Dictionary<Type, HelpAction> _PaletteHelps = new Dictionary<Type, HelpAction>()
		{
			{ Type.FPLATE, new HelpAction("~_FPLATE") },
			{ Type.PBROWSER, new HelpAction("~_PROJECT_BROWSER") },
			{ Type.ITEMPROPS, new HelpAction("~_PROJECT_BROWSER") }
		};

		/// <summary>
		/// Builds the configuration root key for saved visibility by appending "_PALETTES" to the
		/// value read from the configuration.
		/// </summary>
		static PaletteSet()
		{
			_String_Palettes = null;

			string s = "";
			DalreLor.Main.cfgGet("*APPL*", ref s);

			_String_Palettes = s + "_PALETTES";
		}
		#endregion

		#region fields
		/// <summary>
		/// Registered palette sets plus the current Forms control and WPF view of each Type; for a
		/// given Type at most one of the two content entries is non-null.
		/// </summary>
		private Dictionary<Type, AcControl.PaletteSet> _PaletteSets = new Dictionary<Type, AcControl.PaletteSet>();
		private Dictionary<Type, System.Windows.Forms.Control> _PaletteControls = new Dictionary<Type, System.Windows.Forms.Control>();
		private Dictionary<Type, System.Windows.Controls.Control> _PaletteViews = new Dictionary<Type, System.Windows.Controls.Control>();

		public event PaletteSetStateChanged OnStateChanged;
		#endregion

		#region ctors/dtors

		public PaletteSet()
		{
		}

		~PaletteSet()
		{
		}
		#endregion

		#region methods

		/// <summary>
		/// Returns every Type whose palette set is visible right now, in dictionary enumeration
		/// order.
		/// </summary>
		public IList<Type> GetActivePalletes()
		{
			var l = new List<Type>();
			foreach (var a in _PaletteSets)
			{
				if (a.Value.Visible)
				{
					l.Add(a.Key);
				}
			}
			return l;
		}

		/// <summary>
		/// Create a known palette
		/// </summary>
		/// <param name="type">Type of palette</param>
		public void CreatePalette(Type type)
		{
			// A second palette set for the same Type is rejected, so callers such as
			// RestoreVisible check Has first.
			if (Has(type))
			{
				throw new System.Exception($"Palette of type {type.ToString()} already exists!");
			}

			System.Windows.Controls.Control ctrl = null;
			System.Windows.Forms.Control fctrl = null;
			// UNKNOWN creates no content, and UpdatePallete then builds an empty palette set that
			// is never registered.
			switch (type)
			{
				case Type.PBROWSER:
				case Type.ITEMPROPS:
					ctrl = CreateWpfControl(type);
					break;
				case Type.FPLATE:
					fctrl = new SolriNia.Paletten.FPlateParmPal();
					break;
			}
			UpdatePallete(type, fctrl, ctrl, GetDisplayName(type));
		}

		public System.Windows.Controls.Control CreateWpfControl(Type type)
		{
			System.Windows.Controls.Control ctrl = null;

			switch (type)
			{
				case Type.PBROWSER:
					ctrl = new SolriNia.Views.AthProjectTreeView();
					break;

				case Type.ITEMPROPS:
					ctrl = new SolriNia.Views.AthItemPropsView();
					break;

			}

			// The handler looks up the palette set only when the event fires, so it still works
			// even though the view is built before UpdatePallete registers the set.
			if (ctrl != null)
				ctrl.IsKeyboardFocusWithinChanged += OnIsKeyboardFocusWithinChanged(type);

			return ctrl;
		}

		private System.Windows.DependencyPropertyChangedEventHandler OnIsKeyboardFocusWithinChanged(Type type)
		{
			return new System.Windows.DependencyPropertyChangedEventHandler((sender, e) =>
			{
				AcControl.PaletteSet p = null;
				if (_PaletteSets.TryGetValue(type, out p))
				{
					// The palette set keeps focus only while keyboard focus is inside the view.
					if ((bool)e.NewValue)
					{
						p.KeepFocus = true;
					}
					else
					{
						p.KeepFocus = false;
					}
				}
			});
		}

		/// <summary>
		/// Returns the displayed name of a palette
		/// </summary>
		public static string GetDisplayName(Type type)
		{
			// UNKNOWN and any other value yield an empty name.
			switch (type)
			{
				case Type.PBROWSER:
					return DalreLor.Main.msgGet("PB_034", "Projekt Browser");
				case Type.ITEMPROPS:
					return DalreLor.Main.msgGet("PB_035", "Objekteigenschaften");
				case Type.FPLATE:
					return DalreLor.Main.msgGet("ATH_FPLATE_001", "Verlegeplan Formblech");
				default:
					return "";
			}
		}

		/// <summary>
		/// Update the displayed name of a palette
		/// </summary>
		public void UpdateDisplayName(Type type)
		{
			AcControl.PaletteSet p = null;
			if (_PaletteSets.TryGetValue(type, out p))
			{
				p.Name = GetDisplayName(type);
			}
		}

		/// <summary>
		/// Update a palette using a Control
		/// </summary>
		/// <param name="Type">Palette destination type</param>

		public void UpdatePallete(Type Type, System.Windows.Forms.Control Control, System.Windows.Controls.Control wpfControl, string Name)
		{
			// Both contents at once are rejected; passing both as null is allowed and leaves the
			// palette empty.
			if (!object.Equals(Control, null) && !object.Equals(wpfControl, null))
			{
				throw new System.Exception("Using Control and View at once is not supported");
			}
			// The old view is read before the dictionaries are overwritten so its DataContext can
			// be released below.
			System.Windows.Controls.Control oldc = GetWpfControl(Type);

			_PaletteControls[Type] = Control;
			_PaletteViews[Type] = wpfControl;

			AcControl.PaletteSet ps = null;
			if (_PaletteSets.TryGetValue(Type, out ps))
			{
				// Assumes the registered set holds exactly one child, at index 0.
				ps.Remove(0); // Remove only child

				// The DataContext is cleared only when the view is actually replaced, so passing
				// the same view again keeps its binding.
				if (!object.ReferenceEquals(oldc, null) && !object.ReferenceEquals(oldc, wpfControl))
				{
					oldc.DataContext = null;
				}

				if (!object.Equals(Control, null))
					ps.Add("", Control);
				if (!object.Equals(wpfControl, null))
					ps.AddVisual("", wpfControl);
				ps.Name = Name;
			}
			else
			{
				ps = new AcControl.PaletteSet(Name, null, TypeGuid(Type));
				// An UNKNOWN palette set is never stored, so Has, Show and Hide cannot reach it
				// and each call builds a new one.
				if (Type != Type.UNKNOWN)
					_PaletteSets.Add(Type, ps);

				Bitmap bmp = SolriNia.Properties.Resources.cad_plan;
				ps.Icon = System.Drawing.Icon.FromHandle(bmp.GetHicon());
				ps.Style =
					PaletteSetStyles.ShowPropertiesMenu | // Show the properties menu
					PaletteSetStyles.NameEditable | // Show the name editbox in the titlebar
					PaletteSetStyles.Snappable | // Allow it to be docked
					PaletteSetStyles.ShowCloseButton | // Show the close button
					PaletteSetStyles.ShowAutoHideButton;

				ps.Name = Name;
				ps.DockEnabled = (DockSides.Top | DockSides.Bottom | DockSides.Left | DockSides.Right);

				if (!object.Equals(Control, null))
				{
					// The palette is sized 10 pixels larger than the control in each dimension (a
					// 300x200 control gives 310x210), and that size is also its minimum.
					ps.Size = new System.Drawing.Size(Control.Width + 10, Control.Height + 10);
					ps.MinimumSize = ps.Size;

					ps.Add("", Control);

					// A Forms palette is briefly docked left, hidden and shown again, and ends up
					// visible and floating at (20,20); a WPF palette is created hidden.
					ps.Visible = true;
					ps.Dock = DockSides.Left;
					ps.Visible = false;
					ps.Visible = true;
					ps.Location = new System.Drawing.Point(20, 20);
					ps.Dock = DockSides.None;
				}
				else if (wpfControl != null)
				{
					ps.AddVisual(Name, wpfControl, true);
					ps.KeepFocus = false;
					ps.Visible = false;
				}

				if (ps.AutoRollUp)
					ps.RolledUp = true;

				// Handlers are attached only when a set is created, so replacing the content of an
				// existing set never subscribes them twice.
				ps.PaletteActivated += new PaletteActivatedEventHandler(PaletteActivated);
				ps.StateChanged += new PaletteSetStateEventHandler(PaletteStateChanged);
				ps.Help += new PaletteSetHelpEventHandler(PaletteHelp);
				ps.PaletteSetDestroy += new PaletteSetDestroyEventHandler(PaletteSetDestroy);
			}
		}

		/// <summary>
		/// Returns the currently set WindowsFormsControl of a palette
		/// </summary>
		public System.Windows.Forms.Control GetControl(Type type)
		{
			// Returns null when no palette of this Type exists or when its content is a WPF view.
			System.Windows.Forms.Control c = null;
			_PaletteControls.TryGetValue(type, out c);
			return c;
		}

		/// <summary>
		/// Return the currently set WPF control of a palette
		/// </summary>
		public System.Windows.Controls.Control GetWpfControl(Type type)
		{
			System.Windows.Controls.Control c = null;
			_PaletteViews.TryGetValue(type, out c);
			return c;
		}

		/// <summary>
		/// Show a Palette
		/// </summary>
		/// <param name="Type">Type of palette to show</param>
		/// <param name="rollDown">if the palette is rolled up, roll it down</param>
		public void Show(Type Type, bool rollDown = false)
		{
			AcControl.PaletteSet ps = null;

			// Types without a registered palette are ignored; rollDown only unrolls and never
			// rolls up.
			if (_PaletteSets.TryGetValue(Type, out ps))
			{
				if (ps != null)
				{
					if (!ps.Visible)
					{
						ps.Visible = true;
					}

					if (rollDown
						&& ps.RolledUp)
					{
						ps.RolledUp = false;
					}
				}
			}
		}

		/// <summary>
		/// Focus a palette
		/// </summary>
		public void Focus(Type Type)
		{
			AcControl.PaletteSet ps = null;

			if (_PaletteSets.TryGetValue(Type, out ps))
			{
				if (ps != null)
				{
					// Hidden palettes are not focused.
					if (ps.Visible)
					{
						ps.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Returns whether a palette of a specified type exists
		/// </summary>
		public bool Has(Type Type)
		{
			return _PaletteSets.ContainsKey(Type);
		}

		/// <summary>
		/// Hide a palette
		/// </summary>
		public void Hide(Type Type)
		{
			AcControl.PaletteSet ps = null;

			if (_PaletteSets.TryGetValue(Type, out ps))
			{
				if (ps != null)
				{
					if (ps.Visible)
					{
						ps.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Completly hide all palette sets
		/// </summary>
		public void HideAll()
		{
			foreach (var v in _PaletteSets)
			{
				if (v.Value.Visible)
				{
					v.Value.Visible = false;
				}
			}
		}

		public void SaveVisibilityStatus()
		{
			// WSCURRENT holds AutoCAD's current workspace name, so visibility is saved per
			// workspace.
			var wscurrent = DalreLor.Main.acadGetVar(_SysVarWSCURRENT);
			if(wscurrent != null)
			{				
				// Clears the workspace node first, then writes one flag per registered palette
				// under [root, workspace, Type name], for example [root, ws, "FPLATE"] = true.
				DalreLor.Main.cfgSet(new string[] { _String_Palettes, wscurrent.ToString() }, null);

				foreach(var kvp in _PaletteSets)
				{
					DalreLor.Main.cfgSet(new string[] { _String_Palettes, wscurrent.ToString(), kvp.Key.ToString() }, kvp.Value.Visible);
				}
			}
		}

		public void RestoreVisible()
		{
			object[] actWorkspaces = new object[0];
			var wscurrent = DalreLor.Main.acadGetVar(_SysVarWSCURRENT);
			if (wscurrent == null)
				return;

			string[] key = new string[] { _String_Palettes, wscurrent.ToString() };
			DalreLor.DataItem di = DalreLor.Main.cfgGet(key);
			if (di == null)
				return;

			// Each key under the workspace node is a Type name written by SaveVisibilityStatus;
			// keys that do not parse as a Type are skipped.
			di.getKeyList(ref actWorkspaces);
			foreach (var o in actWorkspaces)
			{
				var b = false;
				di.get(o, ref b);
				if (b == true)
				{
					Type t;
					if (Enum.TryParse(o.ToString(), out t))
					{
						if (!Has(t)) 
						{ 
							CreatePalette(t); 
						}
						Show(t);
					}
				}
			}
			// Deletes the saved record, so a later call restores nothing until the next
			// SaveVisibilityStatus.
			DalreLor.Main.cfgSet(key, null); //Cleanup
		}

		public bool IsVisible(Type Type)
		{
			AcControl.PaletteSet ps = null;

			if (_PaletteSets.TryGetValue(Type, out ps))
			{
				if (ps != null)
				{
					if (ps.Visible)
					{
						return true;
					}
				}
			}
			return false;
		}
		#endregion

		#region event handlers
		private void PaletteActivated(object sender, EventArgs e)
		{
		}
		
		private void PaletteStateChanged(object sender, PaletteSetStateEventArgs e)
		{
			// Moving states are ignored; subscribers get true for Show and false for every other
			// state, along with the Type whose set raised it.
			if (OnStateChanged != null && e.NewState != StateEventIndex.Moving)
			{
				foreach (var x in _PaletteSets)
				{
					if (object.Equals(x.Value, sender))
					{
						OnStateChanged(x.Key, e.NewState == StateEventIndex.Show);
					}
				}
			}
		}

		private void PaletteHelp(object sender, EventArgs e)
		{
			// An unknown sender yields the default pair, whose key is UNKNOWN, which has no help
			// entry, so nothing runs; PBROWSER and ITEMPROPS open the same help topic.
			var pair = _PaletteSets.FirstOrDefault(x => ReferenceEquals(x.Value, sender));
			HelpAction helpAction = null;
			if(_PaletteHelps.TryGetValue(pair.Key, out helpAction))
			{
				helpAction.Execute();
			}
		}

		private static void PaletteSetDestroy(object sender, EventArgs e)
		{
		}
		#endregion
	}
}
