/*
 * Tracks unlocked awards as entries in the inherited int table. Each id is marked with value 1,
 * and OnAwardObtained is raised the first time an id is added, so unlocked state is simply the
 * presence of the key.
 */
using System;
using Lib.Storage.Persistent;

namespace Lib.Storage.DB
{
    public delegate void DOnAwardObtained(int awardId);

    public interface IAwards
    {
        event DOnAwardObtained OnAwardObtained;
    }

    public interface IAwardsInfo
    {
        bool IsUnlocked(int awardId);
        string GetStatusDesc(int awardId);
    }

    public abstract class AwardsBase : Lib.Storage.DB.ASimpleDBBase, IAwards, IAwardsInfo
    {
        public AwardsBase(int dataId)
            : base(dataId)
        {
        }

        public void Add(int awardId)
        {
            // Repeat calls for an award that is already unlocked do nothing, so the event fires
            // once per award.
            if (!DBContainsEntry(awardId))
            {
                DBAddEntry(awardId, 0x1);
                if (OnAwardObtained != null)
                {
                    try
                    {
                        // Handler exceptions are swallowed; the unlock is already stored before
                        // listeners run, so a failing listener leaves it in place.
                        OnAwardObtained(awardId);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        #region IAwards members
        public event DOnAwardObtained OnAwardObtained;
        #endregion

        #region IAwardsInfo members
        public bool IsUnlocked(int awardId)
        {
            return this.DBContainsEntry(awardId);
        }

        public abstract string GetStatusDesc(int awardId);
        #endregion
    }
}
