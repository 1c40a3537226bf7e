/*
 * Holds an award's id, name and description, with an optional secret flag that is masked out in
 * dev mode.
 */
using Libs.Util;

namespace Lib.Storage.DB
{
    public class AwardEntry
    {
        private int m_awardId;
        private string m_strName;
        private string m_strDesc;
        private bool m_bIsSecret;

        public AwardEntry(int awardId, string strName, string strDesc)
        {
            m_awardId = awardId;
            m_strName = strName;
            m_strDesc = strDesc;
            // Awards built without the flag are never secret.
            m_bIsSecret = false;
        }

        public AwardEntry(int awardId, string strName, string strDesc, bool bIsSecret)
        {
            m_awardId = awardId;
            m_strName = strName;
            m_strDesc = strDesc;
            m_bIsSecret = bIsSecret;
        }

        public AwardEntry(int awardId, string strName, string strDesc, int value)
        {
            m_awardId = awardId;
            m_strName = strName;
            // strDesc is a composite format string whose {0} receives value, e.g. "Score {0}
            // points" with 500 gives "Score 500 points"; a description without {0} ignores value,
            // and malformed braces make string.Format throw FormatException.
            m_strDesc = string.Format(strDesc, value);
            m_bIsSecret = false;
        }

        public AwardEntry(int awardId, string strName, string strDesc, int value, bool bIsSecret)
        {
            m_awardId = awardId;
            m_strName = strName;
            m_strDesc = string.Format(strDesc, value);
            m_bIsSecret = bIsSecret;
        }

        /// <summary>
        /// An award with no description; the value has no format item to go into, so it is not
        /// shown.
        /// </summary>
        public AwardEntry(int awardId, string strName, int value, bool bIsSecret)
            : this(awardId, strName, string.Empty, value, bIsSecret)
        {
        }

        public int AwardId
        {
            get { return m_awardId; }
        }

        public string Name
        {
            get { return m_strName; }
        }

        public string Desc
        {
            get { return m_strDesc; }
        }

        public bool IsSecret
        {
            // Reports false whenever Config.IsDevMode is true, so secret awards show as normal
            // entries in dev mode; otherwise it returns the flag given at construction.
            get { return m_bIsSecret && !Config.IsDevMode; }
        }
    }
}
