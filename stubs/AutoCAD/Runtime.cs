// Stand-in for AutoCAD's managed runtime (Autodesk.AutoCAD.Runtime): the attributes and
// interfaces by which a plug-in is loaded and its LISP functions and commands are found, the
// runtime class of a database object, and the progress meter of the status bar (written to the
// command line).
using System;

namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ExtensionApplicationAttribute : Attribute
    {
        public ExtensionApplicationAttribute(Type type) { Type = type; }
        public Type Type { get; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class LispFunctionAttribute : Attribute
    {
        public LispFunctionAttribute(string globalName) { GlobalName = globalName; }
        public string GlobalName { get; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName) { GlobalName = globalName; }
        public string GlobalName { get; }
    }

    public enum LispDataType
    {
        None = 5000, Double = 5001, Point2d = 5002, Int16 = 5003, Angle = 5004, Text = 5005,
        ObjectId = 5006, SelectionSet = 5007, Orientation = 5008, Point3d = 5009, Int32 = 5010,
        Void = 5014, ListBegin = 5016, ListEnd = 5017, DottedPair = 5018, Nil = 5019, T_atom = 5021
    }

    public class Exception : System.Exception
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class RXClass
    {
        public RXClass(string name, string dxfName) { Name = name; DxfName = dxfName; }
        public string Name { get; }
        public string DxfName { get; }
    }

    public class ProgressMeter : IDisposable
    {
        private int _limit, _pos;
        public void SetLimit(int max) { _limit = max; _pos = 0; }
        public void Start(string displayString) { Write(displayString + " "); }
        public void MeterProgress() { _pos++; }
        public void Stop() { Write(_limit > 0 ? Math.Min(100, _pos * 100 / _limit) + "%\n" : "\n"); }
        public void Dispose() { }
        private static void Write(string s) { (AcadHost.Host.Current?.Output ?? Console.Out).Write(s); }
    }
}

namespace Autodesk.AutoCAD
{
    public static class UniqueString
    {
        public static string Intern(string s) => string.Intern(s);
    }
}

namespace Autodesk.AutoCAD.Internal
{
    using Autodesk.AutoCAD.DatabaseServices;

    public static class Utils
    {
        /// <summary>There is no drawing window to focus on the command line.</summary>
        public static void SetFocusToDwgView() { }

        /// <summary>Makes the objects the pick-first selection of the active drawing.</summary>
        public static void SelectObjects(ObjectId[] ids)
        {
            ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument?.Editor.SetImpliedSelection(ids);
        }
    }
}
