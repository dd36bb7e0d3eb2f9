// Stand-in for AutoCAD's application services (Autodesk.AutoCAD.ApplicationServices): one open
// drawing (document) with its editor and database, the system variables, and the events of the
// document manager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class DocumentLock : IDisposable
    {
        private readonly Document _doc;
        /// <summary>
        /// AutoCAD's LockDocument takes a real lock on the drawing; here it only counts, and
        /// nothing checks the count.
        /// </summary>
        internal DocumentLock(Document doc) { _doc = doc; doc.LockCount++; }
        public void Dispose() { if (_doc.LockCount > 0) _doc.LockCount--; }
    }

    public class Document
    {
        internal Document(string name)
        {
            Name = name;
            Database = new Database();
            Editor = new Editor(this);
            GraphicsManager = new GraphicsSystem.Manager(this);
        }

        public string Name { get; }
        public Database Database { get; }
        public Editor Editor { get; }
        public GraphicsSystem.Manager GraphicsManager { get; }
        internal int LockCount { get; set; }

        public DocumentLock LockDocument() => new DocumentLock(this);

        /// <summary>Queues the string on the command line, to run after the current command.</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            foreach (string line in command.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                AcadHost.Host.Current?.TypeAhead(line);
        }
    }

    public class DocumentCollectionEventArgs : EventArgs
    {
        public DocumentCollectionEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }

    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; internal set; }
        public event DocumentCollectionEventHandler DocumentActivated;
        public event DocumentCollectionEventHandler DocumentToBeDeactivated;
        public event DocumentCollectionEventHandler DocumentToBeDestroyed;

        /// <summary>Opens a new empty drawing and makes it the active one.</summary>
        internal Document Add(string name)
        {
            var doc = new Document(name);
            if (MdiActiveDocument != null) DocumentToBeDeactivated?.Invoke(this, new DocumentCollectionEventArgs(MdiActiveDocument));
            MdiActiveDocument = doc;
            DocumentActivated?.Invoke(this, new DocumentCollectionEventArgs(doc));
            return doc;
        }

        /// <summary>Runs the callback now: the command line is always in command context here.</summary>
        public Task ExecuteInCommandContextAsync(Func<object, Task> callback, object data) => callback(data);
    }

    public class SystemVariableChangedEventArgs : EventArgs
    {
        public SystemVariableChangedEventArgs(string name, bool changed) { Name = name; Changed = changed; }
        public string Name { get; }
        public bool Changed { get; }
    }

    public class SystemVariableChangingEventArgs : EventArgs
    {
        public SystemVariableChangingEventArgs(string name) { Name = name; }
        public string Name { get; }
    }

    public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);
    public delegate void SystemVariableChangingEventHandler(object sender, SystemVariableChangingEventArgs e);

    /// <summary>The older name of Core.Application for the document manager.</summary>
    public static class Application
    {
        public static DocumentCollection DocumentManager => Core.Application.DocumentManager;
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        private static DocumentCollection _docs;

        /// <summary>
        /// Only these six system variables exist here, with fixed start values, and DWGPREFIX is
        /// the working directory rather than the drawing's folder. AutoCAD knows far more, so any
        /// other name throws in GetSystemVariable and SetSystemVariable here.
        /// </summary>
        private static readonly Dictionary<string, object> _vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            { "CMDACTIVE", 0 }, { "CVPORT", (short)2 }, { "WSCURRENT", "Drafting & Annotation" }, { "DWGNAME", "Drawing1.dwg" },
            { "DWGPREFIX", Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar }, { "TILEMODE", (short)1 },
        };

        /// <summary>The drawings; the first one, Drawing1.dwg, is open from the start.</summary>
        public static DocumentCollection DocumentManager
        {
            get
            {
                if (_docs == null) { _docs = new DocumentCollection(); _docs.Add((string)_vars["DWGNAME"]); }
                return _docs;
            }
        }

        public static event SystemVariableChangedEventHandler SystemVariableChanged;
        public static event SystemVariableChangingEventHandler SystemVariableChanging;

        public static object GetSystemVariable(string name)
        {
            object v;
            if (!_vars.TryGetValue(name, out v)) throw new ArgumentException("eInvalidInput: " + name);
            return v;
        }

        public static void SetSystemVariable(string name, object value)
        {
            GetSystemVariable(name);
            SystemVariableChanging?.Invoke(null, new SystemVariableChangingEventArgs(name));
            bool changed = !Equals(_vars[name], value);
            _vars[name] = value;
            SystemVariableChanged?.Invoke(null, new SystemVariableChangedEventArgs(name, changed));
        }

        public static bool? ShowModalWindow(System.Windows.Window window) => window.ShowDialog();
    }
}
