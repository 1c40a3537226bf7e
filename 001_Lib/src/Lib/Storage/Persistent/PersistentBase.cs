/*
 * Defines the contract a persisted table implements. It has typed primitive readers and writers,
 * plus the APersistent base with an id, default, serialize and deserialize hooks, and batched
 * change notification. ArrayWrapper adapts a FixedSerializedArray to both IReader and IWriter, so
 * tables never touch the buffer directly. A table's Deserialize must read the same sequence of
 * types its Serialize wrote, because the wrapper only forwards each call to the buffer in turn.
 */
using System;

namespace Lib.Storage.Persistent
{
    public interface IReader
    {
        void Read(out bool rValue);
        void Read(out byte rValue);
        void Read(out UInt16 rValue);
        void Read(out UInt32 rValue);
        void Read(out UInt64 rValue);
        void Read(out SByte rValue);
        void Read(out Int16 rValue);
        void Read(out Int32 rValue);
        void Read(out Int64 rValue);
    }

    #region interface IWriter
    public interface IWriter
    {
        void Write(bool value);
        void Write(Byte value);
        void Write(UInt16 value);
        void Write(UInt32 value);
        void Write(UInt64 value);
        void Write(SByte value);
        void Write(Int16 value);
        void Write(Int32 value);
        void Write(Int64 value);
    }
    #endregion

    public delegate void DPersistentContentChanged();

    public abstract class APersistent
    {
        /// <summary>
        /// While true, SendOnChanged only marks the object dirty instead of raising OnChanged.
        /// </summary>
        private bool m_bInUpdate = false; 
        private bool m_bDirty = false;
        int m_id;

        public APersistent(int dataId)
        {
            m_id = dataId;
        }

        #region Members

        public int Id
        {
            get { return m_id; }
        }

        public event DPersistentContentChanged OnChanged;

        /// <summary>
        /// Updates do not nest: a second BeginUpdate changes nothing, and the first EndUpdate ends
        /// the batch.
        /// </summary>
        public void BeginUpdate()
        {
            m_bDirty = false;
            m_bInUpdate = true;
        }

        public void EndUpdate()
        {
            m_bInUpdate = false;
            // Raises OnChanged once on every EndUpdate, whether or not anything was marked dirty
            // in between.
            SendOnChanged();
        }

        protected bool InUpdate
        {
            get { return m_bInUpdate; }
        }

        protected bool Dirty
        {
            get { return m_bDirty; }
            set { m_bDirty = value; }
        }

        /// <summary>
        /// Subclasses call this after each change. Outside an update it fires at once and clears
        /// Dirty. Listener exceptions are swallowed so one handler cannot stop the caller.
        /// </summary>
        protected void SendOnChanged()
        {
            if (m_bInUpdate == false)
            {
                m_bDirty = false;
                if (OnChanged != null)
                {
                    try
                    {
                        OnChanged();
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            else
            {
                m_bDirty = true;
            }
        }
        #endregion

        public virtual void SetToDefault() { }
        /// <summary>
        /// The default writes nothing and reports version 0, so a table that does not override this
        /// produces an empty record.
        /// </summary>
        public virtual void Serialize(IWriter writer, out int rVersion) { rVersion = 0; }
        /// <summary>
        /// The default ignores the stream, so the table keeps whatever state it had.
        /// </summary>
        public virtual void Deserialize(IReader reader, int version) { }
    }

    /// <summary>
    /// PersistenceMgr reads Count and the indexer once, at construction; every entry's Id must be
    /// unique.
    /// </summary>
    public interface IPersistenceRegistry
    {
        int Count { get; }
        APersistent this[int index] { get; }
        T Get<T>() where T : class;
    }

    /// <summary>
    /// Holds one buffer at a time. PersistenceMgr swaps Array as it works through the tables, and
    /// any call made while Array is null throws NullReferenceException.
    /// </summary>
    sealed class ArrayWrapper : IWriter, IReader
    {
        BeltaRo.Container.FixedSerializedArray m_array = null;

        #region Reader

        public ArrayWrapper()
        {
        }

        public ArrayWrapper(BeltaRo.Container.FixedSerializedArray array)
        {
            Array = array;
        }

        public BeltaRo.Container.FixedSerializedArray Array
        {
            get { return m_array; }
            set { m_array = value; }
        }

        public void Write(bool value)
        {
            m_array.Write(value);
        }

        public void Write(byte value)
        {
            m_array.Write(value);
        }

        public void Write(ushort value)
        {
            m_array.Write(value);
        }

        public void Write(uint value)
        {
            m_array.Write(value);
        }

        public void Write(ulong value)
        {
            m_array.Write(value);
        }

        public void Write(sbyte value)
        {
            m_array.Write(value);
        }

        public void Write(short value)
        {
            m_array.Write(value);
        }

        public void Write(int value)
        {
            m_array.Write(value);
        }

        public void Write(long value)
        {
            m_array.Write(value);
        }

        public void Read(out bool rValue)
        {
            rValue = m_array.ReadBoolean();
        }

        public void Read(out byte rValue)
        {
            rValue = m_array.ReadByte();
        }

        public void Read(out ushort rValue)
        {
            rValue = m_array.ReadUInt16();
        }

        public void Read(out uint rValue)
        {
            rValue = m_array.ReadUInt32();
        }

        public void Read(out ulong rValue)
        {
            rValue = m_array.ReadUInt64();
        }

        public void Read(out sbyte rValue)
        {
            rValue = m_array.ReadSByte();
        }

        public void Read(out short rValue)
        {
            rValue = m_array.ReadInt16();
        }

        public void Read(out int rValue)
        {
            rValue = m_array.ReadInt32();
        }

        public void Read(out long rValue)
        {
            rValue = m_array.ReadInt64();
        }
        #endregion
    }
}
