/*
 * Keeps one AutoCAD palette set per palette kind and manages its content, visibility and saved
 * state. CreatePalette picks a WinForms control or a WPF view for the kind and hands it to
 * UpdatePallete, which either swaps the content of an existing palette set or builds, styles and
 * registers a new one. Three dictionaries keyed by kind hold the shared state: the palette sets,
 * their WinForms controls and their WPF views. SaveVisibilityStatus stores each palette's
 * visibility under the current workspace name, and RestoreVisible reads it back, creates missing
 * palettes, shows them and resets the stored entry. Palette state changes reach OnStateChanged
 * subscribers, and the help button runs the help action registered for the kind.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using SolriNia.Paletten;
using SolriNia.Properties;
using SolriNia.Views;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using DalreLor;
using NetBase.VMs.General;
using DockSides = Autodesk.AutoCAD.Windows.DockSides;
using AcadPaletteSet = Autodesk.AutoCAD.Windows.PaletteSet;

namespace CYSATOR.GUI
{
    public class PaletteSet
    {
        public enum Type
        {
            UNKNOWN = 0,
            FPLATE = 1,
            PBROWSER = 2,
            ITEMPROPS = 3
        }

        #region Static Fields

        /// <summary>
        /// Fixed identifiers handed to the AutoCAD palette set constructor through TypeGuid, so
        /// each kind is created with the same identifier in every session.
        /// </summary>
        private const string _guid_FPLATE = "1BE4E808-2AFA-467F-A1B9-12C25C5E5C81";

        private const string _guid_PBROWSER = "9C7346A6-2BE8-4089-AD23-F57A8417C6D3";

        private const string _guid_ITEMPROPS = "5E744CE7-9389-4D0F-B00C-B266F4E4A5C1";

        /// <summary>
        /// AutoCAD system variable holding the current workspace name; visibility is saved and
        /// restored per workspace.
        /// </summary>
        private const string _SysVarWSCURRENT = "WSCURRENT";

        /// <summary>
        /// Configuration root for saved visibility, built once in the static constructor from the
        /// "*APPL*" configuration value plus a fixed suffix.
        /// </summary>
        private static readonly string _String_Palettes;
        /// <summary>
        /// ITEMPROPS shares the project browser help entry. UNKNOWN has no entry, so PaletteHelp
        /// does nothing for it.
        /// </summary>
        private static readonly Dictionary<Type, HelpAction> _PaletteHelps = new Dictionary<Type, HelpAction>
                                                                             {
                                                                                 { Type.FPLATE, new HelpAction("~_FPLATE") },
                                                                                 { Type.PBROWSER, new HelpAction("~_PROJECT_BROWSER") },
                                                                                 { Type.ITEMPROPS, new HelpAction("~_PROJECT_BROWSER") }
                                                                             };

        #endregion Static Fields

        #region Fields

        /// <summary>
        /// Only kinds other than UNKNOWN are added here, so Has, Show, Hide, HideAll and the
        /// persistence methods never see an UNKNOWN palette set.
        /// </summary>
        private readonly Dictionary<Type, AcadPaletteSet> _PaletteSets = new Dictionary<Type, AcadPaletteSet>();

        /// <summary>
        /// For a given kind at most one of this map and _PaletteViews holds a non-null value, since
        /// UpdatePallete rejects getting both.
        /// </summary>
        private readonly Dictionary<Type, System.Windows.Forms.Control> _PaletteControls = new Dictionary<Type, System.Windows.Forms.Control>();

        private readonly Dictionary<Type, System.Windows.Controls.Control> _PaletteViews = new Dictionary<Type, System.Windows.Controls.Control>();

        #endregion Fields

        #region Static Constructors

        static PaletteSet()
        {
            string guid = "";
            Main.cfgGet("*APPL*", ref guid);
            _String_Palettes = guid + "_PALETTES";
        }

        #endregion Static Constructors

        #region Constructors

        public PaletteSet()
        {
        }

        ~PaletteSet()
        {
        }

        #endregion Constructors

        #region Public Events

        public event PaletteSetStateChanged OnStateChanged;

        #endregion Public Events

        #region Public Methods

        /// <summary>
        /// Only created palettes are checked; a created but hidden palette is left out.
        /// </summary>
        public IList<Type> GetActivePalletes()
        {
            List<Type> result = new List<Type>();
            foreach (KeyValuePair<Type, AcadPaletteSet> kvp in _PaletteSets)
            {
                if (kvp.Value.Visible)
                {
                    result.Add(kvp.Key);
                }
            }
            return result;
        }

        /// <summary>
        /// Throws when the kind already exists, so callers test Has first, as RestoreVisible does.
        /// For UNKNOWN both controls stay null and UpdatePallete builds an empty palette set that
        /// is not registered.
        /// </summary>
        public void CreatePalette(Type type)
        {
            if (Has(type))
            {
                throw new Exception($"Palette of type {type.ToString()} already exists!");
            }
            System.Windows.Controls.Control wpfControl = null;
            System.Windows.Forms.Control control = null;
            switch (type)
            {
                case Type.PBROWSER:
                case Type.ITEMPROPS:
                    wpfControl = CreateWpfControl(type);
                    break;
                case Type.FPLATE:
                    control = new FPlateParmPal();
                    break;
                default:
                    break;
            }
            UpdatePallete(type, control, wpfControl, GetDisplayName(type));
        }

        /// <summary>
        /// Returns null for FPLATE and UNKNOWN. For WPF views the focus handler makes the palette
        /// set's KeepFocus follow whether keyboard focus is inside the view.
        /// </summary>
        public System.Windows.Controls.Control CreateWpfControl(Type type)
        {
            System.Windows.Controls.Control result = null;
            switch (type)
            {
                case Type.PBROWSER:
                    result = new CysatorProjectTreeView();
                    break;
                case Type.ITEMPROPS:
                    result = new CysatorItemPropsView();
                    break;
            }
            if (result != null)
            {
                result.IsKeyboardFocusWithinChanged += OnIsKeyboardFocusWithinChanged(type);
            }
            return result;
        }

        /// <summary>
        /// The closure captures the kind, not the palette set, and looks the set up when the event
        /// fires; this matters because CreatePalette builds the view before UpdatePallete registers
        /// its palette set.
        /// </summary>
        private DependencyPropertyChangedEventHandler OnIsKeyboardFocusWithinChanged(Type type)
        {
            return (sender, e) =>
            {
                AcadPaletteSet paletteSet = null;
                if (_PaletteSets.TryGetValue(type, out paletteSet))
                {
                    if ((bool)e.NewValue)
                    {
                        paletteSet.KeepFocus = true;
                    }
                    else
                    {
                        paletteSet.KeepFocus = false;
                    }
                }
            };
        }

        /// <summary>
        /// Caption comes from the message table with a built-in fallback text; UNKNOWN gets an
        /// empty name.
        /// </summary>
        public static string GetDisplayName(Type type)
        {
            switch (type)
            {
                case Type.PBROWSER:
                    return Main.msgGet("PB_034", "Projekt Browser");
                case Type.ITEMPROPS:
                    return Main.msgGet("PB_035", "Objekteigenschaften");
                case Type.FPLATE:
                    return Main.msgGet("CYSATOR_FPLATE_001", "Verlegeplan Formblech");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Has no effect for kinds that have not been created yet.
        /// </summary>
        public void UpdateDisplayName(Type type)
        {
            AcadPaletteSet paletteSet = null;
            if (_PaletteSets.TryGetValue(type, out paletteSet))
            {
                paletteSet.Name = GetDisplayName(type);
            }
        }

        /// <summary>
        /// Either updates an existing palette set in place or creates and registers a new one;
        /// passing both controls null is allowed and yields a palette without content.
        /// </summary>
        public void UpdatePallete(Type Type, System.Windows.Forms.Control Control, System.Windows.Controls.Control wpfControl, string Name)
        {
            if (!Equals(Control, null) && !Equals(wpfControl, null))
            {
                throw new Exception($"Using Control and View at once is not supported");
            }
            // Read before the dictionaries are overwritten below, otherwise it would return the
            // new view.
            System.Windows.Controls.Control previousControl = GetWpfControl(Type);
            _PaletteControls[Type] = Control;
            _PaletteViews[Type] = wpfControl;
            AcadPaletteSet paletteSet = null;
            if (_PaletteSets.TryGetValue(Type, out paletteSet))
            {
                // Assumes the set holds exactly one palette, at index 0, which this method always
                // adds.
                paletteSet.Remove(0);
                // Clearing DataContext unbinds the replaced view; it is skipped when the same view
                // is passed again so it keeps its binding.
                if (previousControl != null && previousControl != wpfControl)
                {
                    previousControl.DataContext = null;
                }
                if (!Equals(Control, null))
                {
                    paletteSet.Add("", Control);
                }
                if (!Equals(wpfControl, null))
                {
                    paletteSet.AddVisual("", wpfControl);
                }
                paletteSet.Name = Name;
            }
            else
            {
                // For UNKNOWN TypeGuid returns Guid.Empty and the set is not stored, so it cannot
                // be found later by Show or Hide.
                paletteSet = new AcadPaletteSet(Name, null, TypeGuid(Type));
                if (Type != Type.UNKNOWN)
                {
                    _PaletteSets.Add(Type, paletteSet);
                }
                Bitmap bitmap = Resources.cad_plan;
                paletteSet.Icon = Icon.FromHandle(bitmap.GetHicon());
                paletteSet.Style = PaletteSetStyles.ShowAutoHideButton | PaletteSetStyles.ShowPropertiesMenu |
                                         PaletteSetStyles.ShowCloseButton | PaletteSetStyles.NameEditable |
                                         PaletteSetStyles.Snappable;
                paletteSet.Name = Name;
                paletteSet.DockEnabled = DockSides.Top | DockSides.Bottom | DockSides.Left | DockSides.Right;

                if (!Equals(Control, null))
                {
                    // Adds a 10 pixel margin and uses it as minimum size, e.g. a 300 × 400 control
                    // gives a 310 × 410 palette set.
                    paletteSet.Size = new System.Drawing.Size(Control.Width + 10, Control.Height + 10);
                    paletteSet.MinimumSize = paletteSet.Size;
                    paletteSet.Add("", Control);
                    // INFO Reihenfolge der Aktionen relevant für die nachfolgend gesetzte Position
                    paletteSet.Visible = true;
                    paletteSet.Dock = DockSides.Left;
                    paletteSet.Visible = false;
                    paletteSet.Visible = true;
                    // After the dock and visibility toggles the set is placed at (20, 20) and
                    // undocked, so it ends up floating near the top left.
                    paletteSet.Location = new System.Drawing.Point(20, 20);
                    paletteSet.Dock = DockSides.None;
                }
                else
                if (wpfControl != null)
                {
                    // WPF palettes start hidden with KeepFocus off; they appear only through Show,
                    // and the focus handler switches KeepFocus on later.
                    paletteSet.AddVisual(Name, wpfControl, true);
                    paletteSet.KeepFocus = false;
                    paletteSet.Visible = false;
                }

                // With auto roll-up active the new palette starts rolled up.
                if (paletteSet.AutoRollUp)
                {
                    paletteSet.RolledUp = true;
                }
                // Handlers are attached only when the set is created, so later content swaps do
                // not add them twice.
                paletteSet.PaletteActivated += PaletteActivated;
                paletteSet.StateChanged += PaletteStateChanged;
                paletteSet.Help += PaletteHelp;
                paletteSet.PaletteSetDestroy += PaletteSetDestroy;
            }
        }

        public System.Windows.Forms.Control GetControl(Type type)
        {
            System.Windows.Forms.Control result = null;
            _PaletteControls.TryGetValue(type, out result);
            return result;
        }

        public System.Windows.Controls.Control GetWpfControl(Type type)
        {
            System.Windows.Controls.Control result = null;
            _PaletteViews.TryGetValue(type, out result);
            return result;
        }

        /// <summary>
        /// Does nothing for kinds not yet created; with rollDown false a rolled-up palette stays
        /// rolled up.
        /// </summary>
        public void Show(Type Type, bool rollDown = false)
        {
            AcadPaletteSet paletteSet = null;
            if (_PaletteSets.TryGetValue(Type, out paletteSet) && paletteSet != null)
            {
                if (!paletteSet.Visible)
                {
                    paletteSet.Visible = true;
                }
                if (rollDown && paletteSet.RolledUp)
                {
                    paletteSet.RolledUp = false;
                }
            }
        }

        /// <summary>
        /// Hidden or missing palettes are not focused.
        /// </summary>
        public void Focus(Type Type)
        {
            AcadPaletteSet paletteSet = null;
            if (_PaletteSets.TryGetValue(Type, out paletteSet) && paletteSet != null && paletteSet.Visible)
            {
                paletteSet.Focus();
            }
        }

        public bool Has(Type Type)
        {
            return _PaletteSets.ContainsKey(Type);
        }

        public void Hide(Type Type)
        {
            AcadPaletteSet paletteSet = null;
            if (_PaletteSets.TryGetValue(Type, out paletteSet) && paletteSet != null)
            {
                if (paletteSet.Visible)
                {
                    paletteSet.Visible = false;
                }
            }
        }

        public void HideAll()
        {
            foreach (KeyValuePair<Type, AcadPaletteSet> kvp in _PaletteSets)
            {
                if (kvp.Value.Visible)
                {
                    kvp.Value.Visible = false;
                }
            }
        }

        /// <summary>
        /// Nothing is saved when the workspace name cannot be read. The workspace entry is first
        /// reset to null so kinds stored earlier but no longer created do not linger, then one flag
        /// per created kind is written under its enum name.
        /// </summary>
        public void SaveVisibilityStatus()
        {
            object wscurrent = Main.acadGetVar(_SysVarWSCURRENT);
            if (wscurrent != null)
            {
                Main.cfgSet(new string[] { _String_Palettes, wscurrent.ToString() }, null);
                foreach (KeyValuePair<Type, AcadPaletteSet> kvp in _PaletteSets)
                {
                    Main.cfgSet(new string[] { _String_Palettes, wscurrent.ToString(), kvp.Key.ToString() }, kvp.Value.Visible);
                }
            }
        }

        /// <summary>
        /// Each stored key whose flag is true and that parses to a kind is created if missing and
        /// shown, e.g. key "PBROWSER" with true creates and shows the project browser. The entry is
        /// reset afterwards, so a second call restores nothing until SaveVisibilityStatus runs
        /// again.
        /// </summary>
        public void RestoreVisible()
        {
            object[] keys = { };
            object wscurrent = Main.acadGetVar(_SysVarWSCURRENT);

            if (wscurrent == null)
            {
                return;
            }

            string[] cfgPath = new string[] { _String_Palettes, wscurrent.ToString() };
            DataItem di = Main.cfgGet(cfgPath);
            if (di == null)
            {
                return;
            }
            di.getKeyList(ref keys);
            foreach (object val in keys)
            {
                bool visible = false;
                di.get(val, ref visible);
                Type typ = Type.UNKNOWN;
                if (visible && Enum.TryParse(val.ToString(), out typ))
                {
                    if (!Has(typ))
                    {
                        CreatePalette(typ);
                    }

                    // INFO RollDown is false to place palette on last stored position instead of on start position
                    Show(typ);
                }
            }
            Main.cfgSet(cfgPath, null);
        }

        public bool IsVisible(Type Type)
        {
            AcadPaletteSet paletteSet = null;
            return _PaletteSets.TryGetValue(Type, out paletteSet) && paletteSet != null && paletteSet.Visible;
        }

        #endregion Public Methods

        #region Methods

        private void PaletteActivated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Dock changes are not forwarded; every other new state is reported as true only for Show
        /// and false otherwise. The sender is matched by reference against the registered sets.
        /// </summary>
        private void PaletteStateChanged(object sender, PaletteSetStateEventArgs e)
        {
            if (OnStateChanged != null && e.NewState != StateEventIndex.Dock)
            {
                foreach (KeyValuePair<Type, AcadPaletteSet> kvp in _PaletteSets)
                {
                    if (Equals(kvp.Value, sender))
                    {
                        OnStateChanged(kvp.Key, e.NewState == StateEventIndex.Show);
                    }
                }
            }
        }

        private void PaletteHelp(object sender, EventArgs e)
        {
            // When the sender is not registered, FirstOrDefault yields a pair with key UNKNOWN,
            // which has no help entry, so nothing runs.
            var kvp = _PaletteSets.FirstOrDefault(x => (object)x.Value == sender);
            HelpAction paletteHelpAction;
            if (_PaletteHelps.TryGetValue(kvp.Key, out paletteHelpAction))
            {
                paletteHelpAction.Execute();
            }
        }

        private static void PaletteSetDestroy(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// UNKNOWN maps to Guid.Empty.
        /// </summary>
        private static Guid TypeGuid(Type t)
        {
            switch (t)
            {
                case Type.FPLATE: return new Guid(_guid_FPLATE);
                case Type.PBROWSER: return new Guid(_guid_PBROWSER);
                case Type.ITEMPROPS: return new Guid(_guid_ITEMPROPS);
                default: return Guid.Empty;
            }
        }

        #endregion Methods

        #region Other

        /// <summary>
        /// Match is exact and case-sensitive; any other text gives UNKNOWN. Type2String is its
        /// inverse for every member, including UNKNOWN.
        /// </summary>
        public static Type String2Type(string s)
        {
            if (s == "FPLATE")
            {
                return Type.FPLATE;
            }
            else if (s == "PBROWSER")
            {
                return Type.PBROWSER;
            }
            else if (s == "ITEMPROPS")
            {
                return Type.ITEMPROPS;
            }
            else
            {
                return Type.UNKNOWN;
            }
        }

        public static string Type2String(Type t)
        {
            switch (t)
            {
                case Type.FPLATE: return "FPLATE";
                case Type.PBROWSER: return "PBROWSER";
                case Type.ITEMPROPS: return "ITEMPROPS";
                default: return "UNKNOWN";
            }
        }

        #endregion Other
    }
}
