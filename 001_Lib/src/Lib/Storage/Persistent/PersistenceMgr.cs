/*
 * Packs every registered persistent object into one byte stream and restores them from it. The
 * constructor fixes the table list from the registry, in registry order, and resets each object to
 * its defaults. GetData writes a 16-byte header (magic, format version, record count), then one
 * record per table: its id, its own version, a byte length and the bytes. SetData walks those
 * records and passes each one to the table with the matching id. Both directions route every table
 * through the one m_tableArray scratch buffer, so the calls must not overlap.
 */
using System;
using System.Collections.Generic;
namespace Lib.Storage.Persistent
{
    public sealed class PersistenceMgr
    {
        /// <summary>
        /// Length of the header that should be at the start of every stream
        /// </summary>
        public const int HEADER_LENGTH = 8 + 4 + 4;
        public const ulong HEADER_MAGIC = 0x544D6772544D6772UL;
        private const int HEADER_VERSION1 = 1;
        /// <summary>
        /// SetData accepts streams stamped with either HEADER_VERSION1 or this value; GetData
        /// always stamps this one.
        /// </summary>
        private const int HEADER_VERSION_CURRENT = 2;

        private IPersistenceRegistry m_registry;

        /// <summary>
        /// A 4 KB scratch buffer shared by IsCorrectHeader, SerializeObject and DeserializeObject;
        /// each of them clears it before use.
        /// </summary>
        private BeltaRo.Container.FixedSerializedArray m_tableArray = new BeltaRo.Container.FixedSerializedArray(4*1024);
        private ArrayWrapper m_arrayWrapper = new ArrayWrapper();

        private Dictionary<int, APersistent> m_idToObjDict = new Dictionary<int, APersistent>();
        private List<APersistent> m_tableList = new List<APersistent>();

        private string m_strProfile = string.Empty;

        /// <summary>
        /// Starts at the current version, so a manager that never loaded a stream reports the
        /// current format. SetData overwrites it with the version read from a stream's header, even
        /// when that stream is later rejected.
        /// </summary>
        private int m_lastLoadedVersion = HEADER_VERSION_CURRENT;


        public PersistenceMgr(IPersistenceRegistry registry)
        {
            m_registry = registry;
            m_idToObjDict.Clear();

            for (int i = 0; i < registry.Count; ++i)
            {
                APersistent data = registry[i];
                // Every table starts from defaults, so one that is missing from a later stream
                // still has a defined state.
                data.SetToDefault();

                if (!m_idToObjDict.ContainsKey(data.Id))
                {
                    m_idToObjDict[data.Id] = data;
                    m_tableList.Add(data);
                }
                else
                {
                    // Two registry entries with the same Id throw, because records are matched to
                    // tables by Id alone.
                    throw new System.Exception();
                }
            }
        }

        public string ProfileName
        {
            get { return m_strProfile; }
        }

        public int LastLoadedVersion
        {
            get { return m_lastLoadedVersion; }
        }

        public int CurrentVersion
        {
            get { return HEADER_VERSION_CURRENT; }
        }

        public bool IsCorrectHeader(byte[] data, int cbData)
        {
            bool bIsHeaderOk = false;
            try
            {
                if (cbData >= 8)
                {
                    m_tableArray.Clear();
                    // Only the 8-byte magic is checked here. Version, count and records are
                    // validated by SetData, and shorter input or any exception yields false.
                    m_tableArray.Write(data, 0, 8);

                    m_tableArray.Position = 0;
                    UInt64 magic = m_tableArray.ReadUInt64();

                    bIsHeaderOk = (magic == HEADER_MAGIC);

                    m_tableArray.Clear();
                }
            }
            catch
            {
            }
            return bIsHeaderOk;
        }

        public void SetToDefault(string strProfile)
        {
            m_strProfile = strProfile != null ? strProfile : string.Empty;
            for (int i = 0; i < m_tableList.Count; ++i)
            {
                m_tableList[i].SetToDefault();
            }
        }

        public APersistent Get(int id)
        {
            if (!m_idToObjDict.ContainsKey(id))
            {
                return null;
            }
            return m_idToObjDict[id];
        }

        public BeltaRo.Container.FixedSerializedArray GetData()
        {
            try
            {
                // Header fields sit at offsets 0, 8 and 12. The count at offset 12 is a
                // placeholder until the loop finishes.
                BeltaRo.Container.FixedSerializedArray data = new BeltaRo.Container.FixedSerializedArray(8 * 1024);
                data.Write(HEADER_MAGIC);
                data.Write((Int32)Lib.Storage.Persistent.PersistenceMgr.HEADER_VERSION_CURRENT);
                data.Write((Int32)m_tableList.Count);

                int written = 0;
                for (int i = 0; i < m_tableList.Count; ++i)
                {
                    int rVersion;
                    int startPos = data.Position;
                    try
                    {
                        // SerializeObject fills m_tableArray, whose length becomes the record's
                        // byte count just below.
                        SerializeObject(m_tableArray, m_tableList[i], out rVersion);

                        data.Write((Int32)m_tableList[i].Id);
                        data.Write((Int32)rVersion);
                        data.Write((Int32)m_tableArray.Length);
                        data.Write(m_tableArray.AsBytes, 0, m_tableArray.Length);
                        ++written;
                    }
                    catch (System.Exception)
                    {
                        // Rewinding drops the partial record of a failed table; the header's
                        // count is set below to the records written.
                        data.Position = startPos;
                    }
                }

                int endPos = data.Position;
                // Seeks back to the count field at offset 12 (after the 8-byte magic and 4-byte
                // version) and writes the number of records actually written. For example, 5
                // tables with one failure gives 4, so the count matches the records a reader will
                // find.
                data.Position = 8 + 4;
                data.Write((Int32)written);
                data.Position = endPos;
                return data;
            }
            catch (System.Exception)
            {
            }
            return null;
        }

        public void SetData(byte[] data, int cbData, string strProfile)
        {
            m_strProfile = strProfile != null ? strProfile : string.Empty;
            bool bWasError = true;
            try
            {
                BeltaRo.Container.FixedSerializedArray reader = new BeltaRo.Container.FixedSerializedArray(cbData);
                reader.Write(data, 0, cbData);
                
                reader.Position = 0;
                UInt64 magic = reader.ReadUInt64();
                // Magic, version and count are all read before the magic is checked. A wrong magic
                // leaves bWasError set, and every table is then reset below.
                m_lastLoadedVersion = reader.ReadInt32();

                int count = reader.ReadInt32();

                if (magic == HEADER_MAGIC)
                {
                    if (m_lastLoadedVersion == HEADER_VERSION1 || m_lastLoadedVersion == HEADER_VERSION_CURRENT)
                    {
                        int tableId, version, cbTable;
                        for (int i = 0; i < count; ++i)
                        {
                            tableId = reader.ReadInt32();
                            version = reader.ReadInt32();

                            cbTable = reader.ReadInt32();
                            // A negative length throws. That abandons the rest of the stream and
                            // resets all tables, including ones already loaded from earlier
                            // records.
                            if (cbTable >= 0)
                            {
                                int savedPos = reader.Position;

                                // Records whose id matches no registered table are skipped over
                                // rather than treated as an error.
                                int index = IndexOf(tableId);
                                if (index >= 0)
                                {
                                    DeserializeObject(m_tableList[index], reader, cbTable, tableId, version);
                                }

                                // The position is set from the stored length, not from what
                                // Deserialize consumed, so a table that reads fewer or more bytes
                                // does not shift the following records.
                                reader.Position = savedPos + cbTable;
                            }
                            else
                            {
                                throw new System.Exception();
                            }
                        }

                        // Tables that had no record in the stream are left in whatever state they
                        // already had; they are not reset here.
                        bWasError = false;
                    }
                }
            }
            catch (System.Exception)
            {
            }

            if (bWasError)
            {
                // Any failure resets every table, not only the one that failed, and still records
                // the profile name.
                SetToDefault(strProfile);
            }
        }

        /// <summary>
        /// Linear search over the table list; returns the index in registration order, or -1.
        /// </summary>
        private int IndexOf(int tableId)
        {
            for(int i = 0 ; i < m_tableList.Count ; ++i)
            {
                if(m_tableList[i].Id == tableId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// m_tableArray is cleared and used as the scratch buffer, so GetData reads the serialized
        /// bytes from it afterwards. A table that fails to serialize throws on to GetData, which
        /// leaves its record out.
        /// </summary>
        private void SerializeObject(BeltaRo.Container.FixedSerializedArray tableArray, APersistent srcData, out int rVersion)
        {
            try
            {
                m_arrayWrapper.Array = tableArray;
                m_tableArray.Clear();
                srcData.Serialize(m_arrayWrapper, out rVersion);
            }
            catch (System.Exception)
            {
                m_arrayWrapper.Array = null;
                tableArray.Clear();
                throw;
            }
        }

        private void DeserializeObject(APersistent dstData, BeltaRo.Container.FixedSerializedArray reader, int cbData, int tableId, int version)
        {
            // BeginUpdate defers OnChanged until EndUpdate, so listeners get one notification
            // after the table is fully loaded or reset.
            dstData.BeginUpdate();
            try
            {
                m_arrayWrapper.Array = m_tableArray;
                m_tableArray.Clear();
                // Copies this record's cbData bytes into the scratch buffer and rewinds it, so
                // Deserialize starts reading at offset 0 of its own record.
                m_tableArray.Write(reader, cbData);
                m_tableArray.Position = 0;

                dstData.Deserialize(m_arrayWrapper, version);
            }
            catch (System.Exception)
            {
                m_arrayWrapper.Array = null;
                m_tableArray.Clear();
                // A table that fails to deserialize falls back to its defaults, while the
                // remaining records still load.
                dstData.SetToDefault();
            }
            dstData.EndUpdate();
        }
    }
}
