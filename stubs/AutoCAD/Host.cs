// Stand-in for the AutoCAD program itself (acad.exe): it loads a plug-in assembly as NETLOAD
// does, calls its IExtensionApplication, runs a WinForms message loop as the UI thread and reads
// a command line: "(name arg ...)" calls the [LispFunction] of that name, a bare word runs the
// [CommandMethod] of that name, and prompts read the next line.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace AcadHost
{
    /// <summary>
    /// Load registers each public method that carries LispFunction or CommandMethod under its
    /// global name, with later ones replacing earlier ones, and starts each ExtensionApplication.
    /// Execute dispatches one line and builds a ResultBuffer from the parsed arguments; for void or
    /// ads_ methods it returns LispReturn instead of the method's return value. Instance methods
    /// share one cached object per declaring type. Main feeds lines into one blocking queue, which
    /// both the dispatch timer and prompt ReadLine take from.
    /// </summary>
    public class Host
    {
        public static Host Current { get; private set; }

        private readonly Dictionary<string, MethodInfo> _lisp = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, MethodInfo> _commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();
        private readonly BlockingCollection<string> _input = new BlockingCollection<string>();
        private readonly List<IExtensionApplication> _apps = new List<IExtensionApplication>();

        public TextWriter Output { get; set; } = Console.Out;

        /// <summary>Value handed back by the C functions acedRetInt / acedRetT / acedRetNil ...</summary>
        public object LispReturn { get; set; }

        public Host() { Current = this; }

        // the folders of the loaded plug-ins: an assembly a plug-in brings beside it is found there,
        // whatever version is asked for (resource readers are named with a fixed version)
        private static readonly HashSet<string> s_pluginDirs = new HashSet<string>(StringComparer.Ordinal);

        static Host()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string name = new AssemblyName(e.Name).Name + ".dll";
                lock (s_pluginDirs)
                    foreach (string dir in s_pluginDirs)
                        if (File.Exists(Path.Combine(dir, name)))
                            return Assembly.LoadFrom(Path.Combine(dir, name));
                return null;
            };
        }

        public IEnumerable<IExtensionApplication> Applications => _apps;
        public IEnumerable<string> LispFunctions => _lisp.Keys;
        public IEnumerable<string> Commands => _commands.Keys;

        /// <summary>NETLOAD: loads the assembly, initializes its extension application and
        /// registers its LISP functions and commands.</summary>
        public Assembly Load(string path)
        {
            path = Path.GetFullPath(path);
            lock (s_pluginDirs) s_pluginDirs.Add(Path.GetDirectoryName(path));
            Assembly asm = Assembly.LoadFrom(path);
            Load(asm);
            return asm;
        }

        public void Load(Assembly asm)
        {
            Type[] types;
            try { types = asm.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            foreach (Type t in types)
            {
                if (!t.IsPublic) continue;
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    object[] lisp, cmds;
                    // A method whose signature names an assembly this runtime lacks (WPF under
                    // Mono) can neither be inspected nor called: it is skipped.
                    try { lisp = m.GetCustomAttributes(typeof(LispFunctionAttribute), false); cmds = m.GetCustomAttributes(typeof(CommandMethodAttribute), false); }
                    catch (System.IO.FileNotFoundException) { continue; }
                    foreach (LispFunctionAttribute a in lisp)
                        _lisp[a.GlobalName] = m;
                    foreach (CommandMethodAttribute a in cmds)
                        _commands[a.GlobalName] = m;
                }
            }
            foreach (ExtensionApplicationAttribute a in asm.GetCustomAttributes(typeof(ExtensionApplicationAttribute), false))
            {
                var app = (IExtensionApplication)Activator.CreateInstance(a.Type);
                _apps.Add(app);
                app.Initialize();
            }
        }

        /// <summary>Registers a LISP function by name, as a plug-in's native module does with
        /// acedDefun; the function hands its result back through LispReturn.</summary>
        public void Defun(string name, MethodInfo method) { _lisp[name] = method; }

        public void Terminate()
        {
            foreach (var app in _apps) app.Terminate();
        }

        /// <summary>The next line of the command line, for a prompt; null at its end.</summary>
        public string ReadLine()
        {
            string line;
            return _input.TryTake(out line, -1) ? line : null;
        }


        /// <summary>Queues lines for prompts, as typed ahead on the command line.</summary>
        public void TypeAhead(params string[] lines)
        {
            foreach (string l in lines) _input.Add(l);
        }

        /// <summary>Executes one command-line entry and returns what the command line prints.</summary>
        public string Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0) return "";
            if (line.StartsWith("("))
            {
                List<object> items = Parse(line);
                string name = items.Count > 0 ? items[0] as string : null;
                MethodInfo m;
                if (name == null || !_lisp.TryGetValue(name, out m))
                    return "; error: no function definition: " + (name ?? "nil").ToUpperInvariant();
                var rb = new ResultBuffer();
                foreach (object o in items.Skip(1)) rb.Add(ToTypedValue(o));
                LispReturn = null;
                object result = Invoke(m, items.Count > 1 ? rb : null);
                if (m.ReturnType == typeof(void) || IsAdsFunction(m))
                    result = LispReturn;
                Idle();
                return Format(result);
            }
            MethodInfo c;
            if (!_commands.TryGetValue(line, out c))
                return "Unknown command \"" + line.ToUpperInvariant() + "\".  Press F1 for help.";
            Invoke(c, null);
            Idle();
            return "";
        }

        /// <summary>The command line is idle again: the active drawing's editor says so.</summary>
        private void Idle()
        {
            try { Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument?.Editor.OnQuiescent(); }
            catch (System.Exception e) { Output.WriteLine("; error: " + e.GetType().Name + ": " + e.Message); }
        }

        private static bool IsAdsFunction(MethodInfo m) => m.Name.StartsWith("ads_");

        private object Invoke(MethodInfo m, ResultBuffer rb)
        {
            object target = null;
            if (!m.IsStatic)
            {
                if (!_instances.TryGetValue(m.DeclaringType, out target))
                    _instances[m.DeclaringType] = target = Activator.CreateInstance(m.DeclaringType);
            }
            ParameterInfo[] ps = m.GetParameters();
            object[] args = new object[ps.Length];
            if (ps.Length == 1) args[0] = ps[0].ParameterType == typeof(ResultBuffer) ? rb : null;
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Output.WriteLine("; error: " + e.InnerException.Message);
                throw e.InnerException;
            }
        }

        public static TypedValue ToTypedValue(object o)
        {
            if (o is string s) return new TypedValue((int)LispDataType.Text, s);
            if (o is int i)
                return i >= short.MinValue && i <= short.MaxValue ? new TypedValue((int)LispDataType.Int16, (short)i) : new TypedValue((int)LispDataType.Int32, i);
            if (o is double d) return new TypedValue((int)LispDataType.Double, d);
            if (o is bool b) return new TypedValue(b ? (int)LispDataType.T_atom : (int)LispDataType.Nil);
            if (o is ObjectId id) return new TypedValue((int)LispDataType.ObjectId, id);
            return new TypedValue((int)LispDataType.Nil);
        }

        /// <summary>Parses "(name arg ...)": strings in quotes, integers, reals, T, nil and (handent "handle").</summary>
        public static List<object> Parse(string line)
        {
            var items = new List<object>();
            int i = 1, n = line.Length;
            while (i < n)
            {
                char ch = line[i];
                if (char.IsWhiteSpace(ch)) { i++; continue; }
                if (ch == ')') break;
                // A nested list is not evaluated as AutoLISP would: only (handent "hex") gives an
                // ObjectId, and any other call becomes null.
                if (ch == '(' && items.Count > 0)
                {
                    int depth = 0, begin = i;
                    do { depth += line[i] == '(' ? 1 : line[i] == ')' ? -1 : 0; i++; } while (i < n && depth > 0);
                    items.Add(Handent(Parse(line.Substring(begin, i - begin))));
                    continue;
                }
                if (ch == '"')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < n && line[i] != '"')
                    {
                        if (line[i] == '\\' && i + 1 < n) { i++; sb.Append(line[i] == 'n' ? '\n' : line[i]); }
                        else sb.Append(line[i]);
                        i++;
                    }
                    i++;
                    items.Add(sb.ToString());
                    continue;
                }
                int start = i;
                while (i < n && !char.IsWhiteSpace(line[i]) && line[i] != ')') i++;
                string tok = line.Substring(start, i - start);
                int iv; double dv;
                // Symbols stay plain strings instead of being evaluated as variables, and the
                // first item is always read as the function name.
                if (items.Count > 0 && int.TryParse(tok, NumberStyles.Integer, CultureInfo.InvariantCulture, out iv)) items.Add(iv);
                else if (items.Count > 0 && double.TryParse(tok, NumberStyles.Float, CultureInfo.InvariantCulture, out dv)) items.Add(dv);
                else if (items.Count > 0 && tok.Equals("T", StringComparison.OrdinalIgnoreCase)) items.Add(true);
                else if (items.Count > 0 && tok.Equals("nil", StringComparison.OrdinalIgnoreCase)) items.Add(null);
                else items.Add(tok);
            }
            return items;
        }

        /// <summary>The one call an argument may hold: (handent "handle") gives that entity's name.</summary>
        private static object Handent(List<object> call)
        {
            if (call.Count != 2 || !"handent".Equals(call[0] as string, StringComparison.OrdinalIgnoreCase) || !(call[1] is string)) return null;
            try { return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database.GetObjectId(false, new Handle(Convert.ToInt64((string)call[1], 16)), 0); }
            catch (System.Exception) { return null; }
        }

        /// <summary>Prints a LISP result as the command line shows it.</summary>
        public static string Format(object o)
        {
            switch (o)
            {
                case null: return "nil";
                case bool b: return b ? "T" : "nil";
                case string s: return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                case double d: return d.ToString("0.0#####", CultureInfo.InvariantCulture);
                case TypedValue tv: return FormatList(new[] { tv });
                case ResultBuffer rb: return FormatList(rb.AsArray());
                default: return Convert.ToString(o, CultureInfo.InvariantCulture);
            }
        }

        private static string FormatList(TypedValue[] values)
        {
            var sb = new StringBuilder();
            bool list = values.Length != 1 || values[0].TypeCode == (int)LispDataType.ListBegin;
            if (list && (values.Length == 0 || values[0].TypeCode != (int)LispDataType.ListBegin)) sb.Append('(');
            bool first = true;
            foreach (TypedValue tv in values)
            {
                switch ((LispDataType)tv.TypeCode)
                {
                    case LispDataType.ListBegin: if (!first && sb[sb.Length - 1] != '(') sb.Append(' '); sb.Append('('); first = true; continue;
                    case LispDataType.ListEnd: sb.Append(')'); first = false; continue;
                    case LispDataType.DottedPair: sb.Append(" ."); continue;
                }
                if (!first) sb.Append(' ');
                first = false;
                switch ((LispDataType)tv.TypeCode)
                {
                    case LispDataType.T_atom: sb.Append('T'); break;
                    case LispDataType.Nil: case LispDataType.None: case LispDataType.Void: sb.Append("nil"); break;
                    default: sb.Append(Format(tv.Value)); break;
                }
            }
            if (list && (values.Length == 0 || values[0].TypeCode != (int)LispDataType.ListBegin)) sb.Append(')');
            return sb.ToString();
        }

        /// <summary>The host's start: acad.exe plugin.dll [lines...]; without lines it reads
        /// standard input.</summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: acad <plug-in assembly> [command line ...]");
                return 2;
            }
            var host = new Host();
            Application.EnableVisualStyles();
            var ui = new Control();
            ui.CreateControl();
            host.Load(args[0]);
            Console.WriteLine("Plug-in loaded: " + Path.GetFileName(args[0]) + " (" + host._lisp.Count + " LISP functions, " + host._commands.Count + " commands)");
            if (args.Length > 1) host.TypeAhead(args.Skip(1).ToArray());
            else
            {
                var reader = new System.Threading.Thread(() =>
                {
                    string l;
                    while ((l = Console.In.ReadLine()) != null) host._input.Add(l);
                    host._input.CompleteAdding();
                }) { IsBackground = true };
                reader.Start();
            }
            if (args.Length > 1) host._input.CompleteAdding();
            // Lines are taken on the UI thread from a 20 ms timer, so commands run on the message
            // loop; the timer stops while a line runs, so a command blocked in ReadLine is not
            // re-entered by another tick.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                string line;
                // Once adding is complete and the queue is empty, the message loop ends and
                // Terminate runs.
                if (host._input.IsCompleted) { Application.ExitThread(); return; }
                if (host._input.TryTake(out line, 10))
                {
                    Console.WriteLine("Command: " + line);
                    try { Console.WriteLine(host.Execute(line)); }
                    catch (System.Exception ex) { Console.WriteLine("; error: " + ex.GetType().Name + ": " + ex.Message); }
                }
                timer.Start();
            };
            timer.Start();
            Application.Run();
            host.Terminate();
            return 0;
        }
    }
}
