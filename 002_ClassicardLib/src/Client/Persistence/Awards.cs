/*
 * Keeps a player's awards in step with seven stats sources: one general source and one for each
 * card game. The constructor stores each source and hooks its OnChanged event to a handler of its
 * own. The finalizer unhooks the same seven handlers. GetStatusDesc sends an award id to the
 * describer of the game whose id block contains it, using the block ranges in AwardsCollection.
 * CheckLevelAwards turns a win count into the rank awards of one block through Add.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;


using Lib.Storage.DB;
using Lib.Storage.Persistent;
using ClassicardLib.Client.Model;
using ClassicardLib.Shared.Model;


namespace ClassicardLib.Client.Persistence
{
	internal partial class Awards : AwardsBase
	{
		private enum Version : int
		{
            V1                          = 0x0010,
        }

		//---------------------------------------------

		IStatsGeneral m_statsGeneral = null;
		IStatsGameEuchre m_statsGameEuchre = null;
        IStatsGameHearts m_statsGameHearts = null;
        IStatsGameOhHell m_statsGameOhHell = null;
        IStatsGameSpades m_statsGameSpades = null;
        IStatsGameWhistKnockout m_statsGameWhistKnockout = null;
        IStatsGameWhistRomanian m_statsGameWhistRomanian = null;

		//---------------------------------------------

		public Awards(IStatsGeneral statsGeneral,
			IStatsGameEuchre statsGameEuchre,
            IStatsGameHearts statsGameHearts,
            IStatsGameOhHell statsGameOhHell,
            IStatsGameSpades statsGameSpades,
            IStatsGameWhistKnockout statsGameWhistKnockout,
            IStatsGameWhistRomanian statsGameWhistRomanian) : base(1)
		{
			// None of the arguments is checked, so a null one fails at its OnChanged subscription
			// below. The fields are kept so the finalizer can reach the same objects again.
			m_statsGeneral = statsGeneral;
			m_statsGameEuchre = statsGameEuchre;
			m_statsGameHearts = statsGameHearts;
			m_statsGameOhHell = statsGameOhHell;
			m_statsGameSpades = statsGameSpades;
            m_statsGameWhistKnockout = statsGameWhistKnockout;
            m_statsGameWhistRomanian = statsGameWhistRomanian;

			m_statsGeneral.OnChanged += new DPersistentContentChanged(OnGeneralStatsChanged);
			m_statsGameEuchre.OnChanged += new DPersistentContentChanged(OnGameEuchreStatsChanged);
			m_statsGameHearts.OnChanged += new DPersistentContentChanged(OnGameHeartsStatsChanged);
			m_statsGameOhHell.OnChanged += new DPersistentContentChanged(OnGameOhHellStatsChanged);
			m_statsGameSpades.OnChanged += new DPersistentContentChanged(OnGameSpadesStatsChanged);
            m_statsGameWhistKnockout.OnChanged += new DPersistentContentChanged(OnGameWhistKnockoutStatsChanged);
            m_statsGameWhistRomanian.OnChanged += new DPersistentContentChanged(OnGameWhistRomanianStatsChanged);
		}

		~Awards()
		{
			// .NET delegates compare equal when their target and method match. A newly built
			// delegate for the same handler therefore removes the one added in the constructor.
			m_statsGeneral.OnChanged -= new DPersistentContentChanged(OnGeneralStatsChanged);
			m_statsGameEuchre.OnChanged -= new DPersistentContentChanged(OnGameEuchreStatsChanged);
			m_statsGameHearts.OnChanged -= new DPersistentContentChanged(OnGameHeartsStatsChanged);
			m_statsGameOhHell.OnChanged -= new DPersistentContentChanged(OnGameOhHellStatsChanged);
			m_statsGameSpades.OnChanged -= new DPersistentContentChanged(OnGameSpadesStatsChanged);
            m_statsGameWhistKnockout.OnChanged -= new DPersistentContentChanged(OnGameWhistKnockoutStatsChanged);
            m_statsGameWhistRomanian.OnChanged -= new DPersistentContentChanged(OnGameWhistRomanianStatsChanged);
		}

		

		//---------------------------------------------

        public override string GetStatusDesc(int awardId)
        {

            // Each test is half-open, from base up to but not including end, and the blocks sit
            // side by side. For example, id 0x1003 (4099) is at least 4096 and below 8192, so it
            // goes to GetStatusDescEuchre.
            if (awardId >= AwardsCollection.SYS_BASE_GENERAL && awardId < AwardsCollection.SYS_BASE_GENERAL_END)
                return GetStatusDescGeneral(awardId);

            if (awardId >= AwardsCollection.SYS_BASE_EUCHRE && awardId < AwardsCollection.SYS_BASE_EUCHRE_END)
                return GetStatusDescEuchre(awardId);

            if (awardId >= AwardsCollection.SYS_BASE_HEARTS && awardId < AwardsCollection.SYS_BASE_HEARTS_END)
                return GetStatusDescHearts(awardId);

            if (awardId >= AwardsCollection.SYS_BASE_OHHELL && awardId < AwardsCollection.SYS_BASE_OHHELL_END)
                return GetStatusDescOhHell(awardId);

            if (awardId >= AwardsCollection.SYS_BASE_SPADES && awardId < AwardsCollection.SYS_BASE_SPADES_END)
                return GetStatusDescSpades(awardId);

            if (awardId >= AwardsCollection.SYS_BASE_WHISTKNOCKOUT && awardId < AwardsCollection.SYS_BASE_WHISTKNOCKOUT_END)
                return GetStatusDescWhistKnockout(awardId);

            if (awardId >= AwardsCollection.SYS_BASE_WHISTROMANIAN && awardId < AwardsCollection.SYS_BASE_WHISTROMANIAN_END)
                return GetStatusDescWhistRomanian(awardId);

            // This is reached for any id outside 0 to 28671, negatives included.
            return string.Empty;
        }

		// -----------------------------

		private void CheckLevelAwards(int wins, int awardNovice)
		{
			// The tests are separate ifs rather than else-ifs, so reaching one rank also adds
			// every lower rank. The rank ids must be consecutive from awardNovice. For example, 32
			// wins meets the thresholds from WINS_NOVICE up to WINS_JOURNEYMAN, so with
			// EUCHRE_NOVICE it adds 0x1000 through 0x1003.
			if (wins >= AwardsCollection.WINS_NOVICE)
				Add(awardNovice);

			if (wins >= AwardsCollection.WINS_BEGINNER)
				Add(awardNovice + 1);

			if (wins >= AwardsCollection.WINS_APPRENTICE)
				Add(awardNovice + 2);

			if (wins >= AwardsCollection.WINS_JOURNEYMAN)
				Add(awardNovice + 3);

			if (wins >= AwardsCollection.WINS_EXPERT)
				Add(awardNovice + 4);

			if (wins >= AwardsCollection.WINS_ADEPT)
				Add(awardNovice + 5);

			if (wins >= AwardsCollection.WINS_MASTER)
				Add(awardNovice + 6);

			if (wins >= AwardsCollection.WINS_GRANDMASTER)
				Add(awardNovice + 7);

			if (wins >= AwardsCollection.WINS_LEGEND)
				Add(awardNovice + 8);
		}

	} //Awards
} //ns
