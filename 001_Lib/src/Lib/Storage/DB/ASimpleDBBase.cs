/*
 * Stores an int-to-int table as a persistent object. Subclasses read and write entries through the
 * protected DB methods. The APersistent overrides turn the whole table into one flat record.
 * Serialize writes the entry count followed by key/value pairs and tags the record with version
 * 17. Deserialize accepts only that tag; any other version resets the table to empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lib.Storage.Persistent;

namespace Lib.Storage.DB
{
    public class ASimpleDBBase : Lib.Storage.Persistent.APersistent
    {
        private Dictionary<int, int> m_dbDict = new Dictionary<int, int>();

        enum Version
        {
            V1 = 17,
        }

        public ASimpleDBBase(int dataId)
            : base(dataId)
        {
        }

        protected bool DBContainsEntry(int dbEntryId)
        {
            return m_dbDict.ContainsKey(dbEntryId);
        }

        protected int DBGetEntry(int dbEntryId)
        {
            // Throws KeyNotFoundException when the id is absent, so callers check DBContainsEntry
            // first.
            return m_dbDict[dbEntryId];
        }

        protected void DBAddEntry(int dbEntryId, int value)
        {
            // Indexer assignment inserts or overwrites, so adding an existing id replaces its
            // value rather than throwing.
            m_dbDict[dbEntryId] = value;
        }

        #region APersistent Members

        public override void SetToDefault()
        {
            m_dbDict.Clear();
        }

        public override void Serialize(IWriter writer, out int rVersion)
        {
            rVersion = (int)(Lib.Storage.DB.ASimpleDBBase.Version.V1);

            // The count comes first so Deserialize knows how many key/value pairs follow, e.g. two
            // entries are written as 2, k1, v1, k2, v2.
            writer.Write(m_dbDict.Count);

            foreach (KeyValuePair<int, int> pair in m_dbDict)
            {
                writer.Write(pair.Key);
                writer.Write(pair.Value);
            }
        }

        public override void Deserialize(IReader reader, int version)
        {
            int curId, curValue;

            switch (version)
            {
                case (int)(Lib.Storage.DB.ASimpleDBBase.Version.V1):
                    {
                        int count;
                        m_dbDict.Clear();
                        reader.Read(out count);

                        for (int i = 0; i < count; ++i)
                        {
                            reader.Read(out curId);
                            reader.Read(out curValue);
                            // If the stream holds the same id twice, the last value read wins.
                            m_dbDict[curId] = curValue;
                        }
                    }
                    break;
                default:
                    SetToDefault();
                    break;
            }
        }

        #endregion
    }
}
