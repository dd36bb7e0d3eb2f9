// Stand-in for AutoCAD's palette sets (Autodesk.AutoCAD.Windows): a tool window holding the
// palettes' WinForms controls, shown and hidden with Visible (raising StateChanged). WPF palettes
// are kept but not shown: WPF does not run under Mono.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>
    /// Imitates an AutoCAD palette set with one WinForms tool window: every control added fills the
    /// window, setting Visible to a new value raises StateChanged (and PaletteActivated on show),
    /// and a close by the user only hides the window.
    /// </summary>
    [Flags]
    public enum PaletteSetStyles { ShowPropertiesMenu = 2, ShowAutoHideButton = 4, ShowCloseButton = 8, NameEditable = 16, Snappable = 32 }

    [Flags]
    public enum DockSides { None = 0, Left = 0x1000, Right = 0x2000, Top = 0x4000, Bottom = 0x8000 }

    public enum StateEventIndex { Hide = 0, Show = 1, ThemeChange = 2, Moving = 3 }

    public class PaletteActivatedEventArgs : EventArgs { }
    public class PaletteSetHelpEventArgs : EventArgs { }
    public class PaletteSetDestroyEventArgs : EventArgs { }

    public class PaletteSetStateEventArgs : EventArgs
    {
        internal PaletteSetStateEventArgs(StateEventIndex state) { NewState = state; }
        public StateEventIndex NewState { get; }
    }

    public delegate void PaletteActivatedEventHandler(object sender, PaletteActivatedEventArgs e);
    public delegate void PaletteSetStateEventHandler(object sender, PaletteSetStateEventArgs e);
    public delegate void PaletteSetHelpEventHandler(object sender, PaletteSetHelpEventArgs e);
    public delegate void PaletteSetDestroyEventHandler(object sender, PaletteSetDestroyEventArgs e);

    public class Palette
    {
        internal Palette(string name, object content) { Name = name; Content = content; }
        public string Name { get; }
        internal object Content { get; }
    }

    public class PaletteSet
    {
        private readonly Form _window = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
        private readonly List<Palette> _palettes = new List<Palette>();

        public PaletteSet(string name, string cmd, Guid toolID)
        {
            Name = name;
            Id = toolID;
            _window.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Visible = false; } };
            _window.HelpRequested += (s, e) => Help?.Invoke(this, new PaletteSetHelpEventArgs());
        }

        public Guid Id { get; }
        public string Name { get { return _window.Text; } set { _window.Text = value; } }
        public Icon Icon { get { return _window.Icon; } set { _window.Icon = value; } }
        public PaletteSetStyles Style { get; set; }
        public DockSides DockEnabled { get; set; }
        /// <summary>
        /// Dock and DockEnabled are only stored here and the window never docks, whereas AutoCAD
        /// docks the palette set to the side that is set.
        /// </summary>
        public DockSides Dock { get; set; }
        public Size Size { get { return _window.Size; } set { _window.Size = value; } }
        public Size MinimumSize { get { return _window.MinimumSize; } set { _window.MinimumSize = value; } }
        public Point Location { get { return _window.Location; } set { _window.Location = value; } }
        public bool KeepFocus { get; set; }
        public bool AutoRollUp { get; set; }
        public bool RolledUp { get; set; }

        public event PaletteActivatedEventHandler PaletteActivated;
        public event PaletteSetStateEventHandler StateChanged;
        public event PaletteSetHelpEventHandler Help;
        public event PaletteSetDestroyEventHandler PaletteSetDestroy;

        public bool Visible
        {
            get { return _window.Visible; }
            set
            {
                if (value == _window.Visible) return;
                _window.Visible = value;
                StateChanged?.Invoke(this, new PaletteSetStateEventArgs(value ? StateEventIndex.Show : StateEventIndex.Hide));
                if (value) PaletteActivated?.Invoke(this, new PaletteActivatedEventArgs());
            }
        }

        public Palette Add(string name, Control control)
        {
            control.Dock = DockStyle.Fill;
            _window.Controls.Add(control);
            var p = new Palette(name, control);
            _palettes.Add(p);
            return p;
        }

        public Palette AddVisual(string name, System.Windows.UIElement control) => AddVisual(name, control, true);

        public Palette AddVisual(string name, System.Windows.UIElement control, bool resizeContentToPaletteSize)
        {
            var p = new Palette(name, control);
            _palettes.Add(p);
            return p;
        }

        public void Remove(int index)
        {
            if (_palettes[index].Content is Control c) _window.Controls.Remove(c);
            _palettes.RemoveAt(index);
        }

        public void Focus() { _window.Activate(); }
    }
}
