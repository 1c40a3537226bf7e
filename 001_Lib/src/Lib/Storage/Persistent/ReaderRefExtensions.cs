using System;

namespace Lib.Storage.Persistent
{
    /// <summary>
    /// The IReader reads in the `ref` form the saved tables call (reader.Read(ref m_count)): each
    /// overwrites the variable with the next value read. C# does not let an interface hold a ref
    /// and an out overload side by side, so these sit here, in the reader's namespace.
    /// </summary>
    public static class ReaderRefExtensions
    {
        public static void Read(this IReader reader, ref bool rValue) { reader.Read(out rValue); }
        public static void Read(this IReader reader, ref byte rValue) { reader.Read(out rValue); }
        public static void Read(this IReader reader, ref UInt16 rValue) { reader.Read(out rValue); }
        public static void Read(this IReader reader, ref UInt32 rValue) { reader.Read(out rValue); }
        public static void Read(this IReader reader, ref UInt64 rValue) { reader.Read(out rValue); }
        public static void Read(this IReader reader, ref SByte rValue) { reader.Read(out rValue); }
        public static void Read(this IReader reader, ref Int16 rValue) { reader.Read(out rValue); }
        public static void Read(this IReader reader, ref Int32 rValue) { reader.Read(out rValue); }
        public static void Read(this IReader reader, ref Int64 rValue) { reader.Read(out rValue); }
    }
}
