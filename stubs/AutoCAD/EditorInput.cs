// Stand-in for AutoCAD's editor (Autodesk.AutoCAD.EditorInput): prompts are answered by the
// next line of the host's command line: a distance as a number or as two points "x,y[,z]", an
// entity by its handle (hex), a selection as handles or ALL, a point as "x,y[,z]"; a keyword
// by its name; "*Cancel*" or the end of input cancels. Selection filters, implied (pick-first)
// selection, the current view and jigs work on the in-memory drawing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>
    /// Every Editor prompt goes through Ask, which writes the message and takes the host's next
    /// line; a null line or a cancel line becomes PromptStatus.Cancel, and the parsed answer comes
    /// back in a PromptResult subclass. GetEntity and GetSelection look up hex handles through
    /// Pickable. GetSelection then applies the SelectionFilter and raises SelectionAdded, whose
    /// Remove marks indices to leave out of the returned set. Drag hands the jig a JigPrompts
    /// wrapper, so its AcquirePoint reads from the same line source.
    /// </summary>
    public enum PromptStatus { None = 5000, Modeless = 5027, Other = 5028, OK = 5100, Keyword = -5005, Cancel = -5002, Error = -5001 }

    public class PromptResult
    {
        internal PromptResult(PromptStatus status, string stringResult = null) { Status = status; StringResult = stringResult; }
        public PromptStatus Status { get; }
        public string StringResult { get; }
    }

    public class PromptDoubleResult : PromptResult
    {
        internal PromptDoubleResult(PromptStatus status, double value = 0) : base(status) { Value = value; }
        public double Value { get; }
    }

    public class PromptPointResult : PromptResult
    {
        internal PromptPointResult(PromptStatus status, Point3d value = default(Point3d)) : base(status) { Value = value; }
        public Point3d Value { get; }
    }

    public class PromptEntityResult : PromptResult
    {
        internal PromptEntityResult(PromptStatus status, ObjectId id = default(ObjectId), string keyword = null) : base(status, keyword) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }

    public class PromptSelectionResult : PromptResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value = null) : base(status) { Value = value; }
        public SelectionSet Value { get; }
    }

    public class SelectionSet
    {
        private readonly ObjectId[] _ids;
        internal SelectionSet(IEnumerable<ObjectId> ids) { _ids = ids.ToArray(); }
        public int Count => _ids.Length;
        public ObjectId[] GetObjectIds() => (ObjectId[])_ids.Clone();
    }

    public class Keyword
    {
        internal Keyword(string name) { GlobalName = name; }
        public string GlobalName { get; }
    }

    public class KeywordCollection : List<Keyword>
    {
        public void Add(string globalName) { Add(new Keyword(globalName)); }
        /// <summary>
        /// showNoDefault is ignored here: the string is always the bracketed global names joined by
        /// slashes.
        /// </summary>
        public string GetDisplayString(bool showNoDefault) => Count == 0 ? "" : "[" + string.Join("/", this.Select(k => k.GlobalName)) + "]";
        /// <summary>
        /// Only a whole global name matches, ignoring case; unlike AutoCAD, abbreviations and local
        /// names are not accepted.
        /// </summary>
        internal string Match(string input) => this.Select(k => k.GlobalName).FirstOrDefault(k => string.Equals(k, input, StringComparison.OrdinalIgnoreCase));
    }

    public abstract class PromptOptions
    {
        protected PromptOptions(string message) { Message = message; }
        public string Message { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
    }

    public class PromptDistanceOptions : PromptOptions
    {
        public PromptDistanceOptions(string message) : base(message) { }
        public double DefaultValue { get; set; }
        public bool UseDefaultValue { get; set; }
    }

    public class PromptEntityOptions : PromptOptions
    {
        public PromptEntityOptions(string message) : base(message) { }
    }

    public class SelectionTextInputEventArgs : EventArgs
    {
        internal SelectionTextInputEventArgs(string input) { Input = input; }
        public string Input { get; }
    }

    public delegate void SelectionTextInputEventHandler(object sender, SelectionTextInputEventArgs e);

    public class PromptSelectionOptions : PromptOptions
    {
        public PromptSelectionOptions() : base("Select objects:") { }
        public string MessageForAdding { get { return Message; } set { Message = value; } }
        public string MessageForRemoval { get; set; }
        public event SelectionTextInputEventHandler KeywordInput;
        internal void OnKeyword(string k) { KeywordInput?.Invoke(this, new SelectionTextInputEventArgs(k)); }
    }

    public class SelectionFilter
    {
        private readonly TypedValue[] _values;
        public SelectionFilter(TypedValue[] value) { _values = value; }

        /// <summary>Evaluates the filter on an entity: type name (code 0) and layer (code 8)
        /// with wildcards, grouped by the operators &lt;AND, &lt;OR, &lt;NOT.</summary>
        internal bool Accepts(Entity e)
        {
            int i = 0;
            return Group(e, ref i, "AND");
        }

        private bool Group(Entity e, ref int i, string op)
        {
            var results = new List<bool>();
            while (i < _values.Length)
            {
                // Only operators and codes 0 and 8 are evaluated; unlike AutoCAD, any other group
                // code is skipped and does not narrow the selection.
                TypedValue tv = _values[i++];
                if (tv.TypeCode == (int)DxfCode.Operator)
                {
                    string s = ((string)tv.Value).ToUpperInvariant();
                    if (!s.StartsWith("<")) break;
                    results.Add(Group(e, ref i, s.Substring(1)));
                }
                else if (tv.TypeCode == (int)DxfCode.Start) results.Add(WcMatch(e.GetRXClass().DxfName, (string)tv.Value));
                else if (tv.TypeCode == (int)DxfCode.LayerName) results.Add(WcMatch(e.Layer, (string)tv.Value));
            }
            if (op == "OR") return results.Any(r => r);
            if (op == "NOT") return !results.All(r => r);
            return results.All(r => r);
        }

        private static bool WcMatch(string s, string pattern) =>
            pattern.Split(',').Any(p => Regex.IsMatch(s ?? "", "^" + Regex.Escape(p).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase));
    }

    public class SelectionAddedEventArgs : EventArgs
    {
        private readonly HashSet<int> _removed = new HashSet<int>();
        internal SelectionAddedEventArgs(SelectionSet added) { AddedObjects = added; }
        public SelectionSet AddedObjects { get; }
        public void Remove(int index) { _removed.Add(index); }
        internal IEnumerable<ObjectId> Kept => AddedObjects.GetObjectIds().Where((id, i) => !_removed.Contains(i));
    }

    public delegate void SelectionAddedEventHandler(object sender, SelectionAddedEventArgs e);

    public enum SamplerStatus { OK = 0, NoChange = 1, Cancel = 2 }

    [Flags]
    public enum UserInputControls { Accept3dCoordinates = 0x80, GovernedByUCSDetect = 0x2000, UseBasePointElevation = 0x200 }

    public class JigPromptPointOptions
    {
        public JigPromptPointOptions(string message) { Message = message; }
        public string Message { get; set; }
        public UserInputControls UserInputControls { get; set; }
    }

    public class JigPrompts
    {
        private readonly Editor _ed;
        internal JigPrompts(Editor ed) { _ed = ed; }

        public PromptPointResult AcquirePoint(JigPromptPointOptions options)
        {
            string line = _ed.Ask(options.Message);
            if (line == null) return new PromptPointResult(PromptStatus.Cancel);
            Point3d p;
            return Editor.TryPoint(line, out p) ? new PromptPointResult(PromptStatus.OK, p) : new PromptPointResult(PromptStatus.Error);
        }
    }

    public abstract class Jig
    {
        protected abstract SamplerStatus Sampler(JigPrompts prompts);
        protected abstract bool Update();
        internal SamplerStatus Sample(JigPrompts prompts) => Sampler(prompts);
        internal bool DoUpdate() => Update();
    }

    public abstract class EntityJig : Jig
    {
        protected EntityJig(Entity entity) { Entity = entity; }
        protected Entity Entity { get; }
    }

    public class Editor
    {
        private readonly Document _doc;
        private ObjectId[] _implied = new ObjectId[0];
        private ViewTableRecord _view = new ViewTableRecord();

        internal Editor(Document doc) { _doc = doc; }

        public Matrix3d CurrentUserCoordinateSystem { get; set; } = Matrix3d.Identity;
        public event SelectionAddedEventHandler SelectionAdded;
        public event EventHandler EnteringQuiescentState;

        /// <summary>Raised by the host when a command-line entry has finished.</summary>
        internal void OnQuiescent() { EnteringQuiescentState?.Invoke(this, EventArgs.Empty); }

        public void WriteMessage(string message, params object[] parameter)
        {
            string text = parameter != null && parameter.Length > 0 ? string.Format(message, parameter) : message;
            (AcadHost.Host.Current?.Output ?? Console.Out).Write(text);
        }

        /// <summary>Shows the prompt and takes the next command-line line; null when cancelled.</summary>
        internal string Ask(string message)
        {
            WriteMessage((message ?? "").TrimStart('\n') + " ");
            string line = AcadHost.Host.Current?.ReadLine();
            if (line == null || line.Trim().Equals("*Cancel*", StringComparison.OrdinalIgnoreCase)) return null;
            return line.Trim();
        }

        internal static bool TryPoint(string s, out Point3d p)
        {
            double[] v = s.Split(',').Select(t => { double d; return double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : double.NaN; }).ToArray();
            p = v.Length == 2 || v.Length == 3 ? new Point3d(v[0], v[1], v.Length == 3 ? v[2] : 0) : default(Point3d);
            return (v.Length == 2 || v.Length == 3) && !v.Any(double.IsNaN);
        }

        public PromptDoubleResult GetDistance(string message) => GetDistance(new PromptDistanceOptions(message));

        public PromptDoubleResult GetDistance(PromptDistanceOptions options)
        {
            string line = Ask(options.Message);
            if (line == null) return new PromptDoubleResult(PromptStatus.Cancel);
            if (line.Length == 0)
                return options.UseDefaultValue ? new PromptDoubleResult(PromptStatus.OK, options.DefaultValue) : new PromptDoubleResult(PromptStatus.None);
            double d;
            if (double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return new PromptDoubleResult(PromptStatus.OK, d);
            string[] pts = line.Split(new[] { ' ', ';' }, StringSplitOptions.RemoveEmptyEntries);
            Point3d a, b;
            if (pts.Length == 2 && TryPoint(pts[0], out a) && TryPoint(pts[1], out b)) return new PromptDoubleResult(PromptStatus.OK, a.DistanceTo(b));
            return new PromptDoubleResult(PromptStatus.Error);
        }

        /// <summary>The entities that can be picked: in model space, not erased, not on a locked layer.</summary>
        private IEnumerable<Entity> Pickable()
        {
            var db = _doc.Database;
            var layers = (LayerTable)DBObject.Find(db.LayerTableId);
            var space = (BlockTableRecord)DBObject.Find(db.CurrentSpaceId);
            return space.Cast<ObjectId>().Select(DBObject.Find).OfType<Entity>()
                .Where(e => !e.IsErased && !(layers.Has(e.Layer) && ((LayerTableRecord)DBObject.Find(layers[e.Layer])).IsLocked));
        }

        private Entity ByHandle(string hex)
        {
            long h;
            return long.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out h) ? Pickable().FirstOrDefault(e => e.Handle.Value == h) : null;
        }

        public PromptEntityResult GetEntity(string message) => GetEntity(new PromptEntityOptions(message));

        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            string line = Ask(options.Message);
            if (line == null) return new PromptEntityResult(PromptStatus.Cancel);
            string k = options.Keywords.Match(line);
            if (k != null) return new PromptEntityResult(PromptStatus.Keyword, ObjectId.Null, k);
            Entity e = ByHandle(line);
            return e == null ? new PromptEntityResult(PromptStatus.Error) : new PromptEntityResult(PromptStatus.OK, e.ObjectId);
        }

        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            while (true)
            {
                string line = Ask(options.MessageForAdding);
                if (line == null) return new PromptSelectionResult(PromptStatus.Cancel);
                string k = options.Keywords.Match(line);
                if (k != null) { options.OnKeyword(k); continue; }
                // One line is the whole selection: a keyword prompts again, and anything else ends
                // the prompt, unlike AutoCAD, where picking goes on until Enter.
                IEnumerable<Entity> picked = line.Equals("ALL", StringComparison.OrdinalIgnoreCase) ? Pickable()
                    : line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(ByHandle).Where(e => e != null).Distinct();
                if (filter != null) picked = picked.Where(filter.Accepts);
                var added = new SelectionAddedEventArgs(new SelectionSet(picked.Select(e => e.ObjectId)));
                SelectionAdded?.Invoke(this, added);
                var set = new SelectionSet(added.Kept);
                return set.Count > 0 ? new PromptSelectionResult(PromptStatus.OK, set) : new PromptSelectionResult(PromptStatus.Error);
            }
        }

        public PromptSelectionResult SelectAll(SelectionFilter filter)
        {
            var set = new SelectionSet(_doc.Database.Objects.OfType<Entity>().Where(e => e.OwnerId == _doc.Database.CurrentSpaceId && (filter == null || filter.Accepts(e))).Select(e => e.ObjectId));
            return set.Count > 0 ? new PromptSelectionResult(PromptStatus.OK, set) : new PromptSelectionResult(PromptStatus.Error);
        }

        public PromptSelectionResult SelectImplied()
        {
            var set = new SelectionSet(_implied.Where(id => id.IsValid && !id.IsErased));
            return set.Count > 0 ? new PromptSelectionResult(PromptStatus.OK, set) : new PromptSelectionResult(PromptStatus.Error);
        }

        public void SetImpliedSelection(ObjectId[] selectedObjects) { _implied = (ObjectId[])selectedObjects.Clone(); }
        public void SetImpliedSelection(SelectionSet selectionSet) { _implied = selectionSet.GetObjectIds(); }

        /// <summary>
        /// Only width, height, target and view direction are copied; other view properties, such as
        /// the centre point and twist, stay at their defaults.
        /// </summary>
        public ViewTableRecord GetCurrentView() => new ViewTableRecord { Width = _view.Width, Height = _view.Height, Target = _view.Target, ViewDirection = _view.ViewDirection };
        public void SetCurrentView(ViewTableRecord value) { _view = new ViewTableRecord { Width = value.Width, Height = value.Height, Target = value.Target, ViewDirection = value.ViewDirection }; }
        /// <summary>
        /// Does nothing here; AutoCAD regenerates the drawing display.
        /// </summary>
        public void Regen() { }

        /// <summary>Runs one sampling of the jig: its prompt takes the next line.</summary>
        public PromptResult Drag(Jig jig)
        {
            // Each call samples once, unlike AutoCAD, which keeps sampling as the cursor moves
            // until a point is entered; NoChange skips Update and still returns OK.
            SamplerStatus s = jig.Sample(new JigPrompts(this));
            if (s == SamplerStatus.Cancel) return new PromptResult(PromptStatus.Cancel);
            if (s == SamplerStatus.OK) jig.DoUpdate();
            return new PromptResult(PromptStatus.OK);
        }
    }
}
