// Stand-in for AutoCAD's database types (Autodesk.AutoCAD.DatabaseServices): typed values and
// result buffers as LISP hands them to a plug-in.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public struct TypedValue
    {
        public TypedValue(int typeCode, object value) { TypeCode = (short)typeCode; Value = value; }
        public TypedValue(int typeCode) : this(typeCode, null) { }
        public short TypeCode { get; }
        public object Value { get; }
        public override string ToString() => "(" + TypeCode + "," + Value + ")";
    }

    public sealed class ResultBuffer : IEnumerable<TypedValue>, System.IDisposable
    {
        private readonly List<TypedValue> _values = new List<TypedValue>();
        public ResultBuffer() { }
        public ResultBuffer(params TypedValue[] values) { _values.AddRange(values); }
        public void Add(TypedValue value) { _values.Add(value); }
        public void Add(object value) { _values.Add((TypedValue)value); }
        public TypedValue[] AsArray() => _values.ToArray();
        public IEnumerator<TypedValue> GetEnumerator() => _values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _values.GetEnumerator();
        public void Dispose() { }
    }
}

/// <summary>AutoCAD's C result buffer (resbuf), as an ads function receives its arguments: the link to the next
/// buffer and the type code. The host hands the ads_* functions none (their arguments are not read).</summary>
public unsafe struct resbuf
{
    public resbuf* rbnext;
    public short restype;
}
