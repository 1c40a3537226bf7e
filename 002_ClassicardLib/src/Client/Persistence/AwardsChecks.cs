/*
 * Checks awards when a statistics table changes, and builds the progress text of each award. Every
 * stats handler does two things. It hands the group's wins and first level id to CheckLevelAwards.
 * It then passes CheckAward to the group's visit method, which calls it once for each counter
 * award with that award's counter and target. GetStatusDesc goes through the same visit methods
 * with a visitor that only records the text for one id. So the unlock test and the progress text
 * read one shared list of counters and targets, and a change there changes both.
 */
using System;

using ClassicardLib.Properties;

namespace ClassicardLib.Client.Persistence
{
	/// <summary>
	/// The award checks run when a statistics table changes, and the progress texts of the awards
	/// menu. Each game has nine level awards by wins (AwardsCollection.WINS_*) and its own awards
	/// by the counters of its statistics; an award is unlocked once (AwardsBase.Add).
	/// </summary>
	internal partial class Awards
	{
		/// <summary>
		/// Visits each award of a group that is not a level award, with its counter and the count
		/// that unlocks it.
		/// </summary>
		private delegate void DAwardVisitor(int awardId, int value, int target);

		/// <summary>
		/// The wins of the nine level awards, in the order of their ids.
		/// </summary>
		private static readonly int[] g_levelWins = new int[]
		{
			AwardsCollection.WINS_NOVICE,
			AwardsCollection.WINS_BEGINNER,
			AwardsCollection.WINS_APPRENTICE,
			AwardsCollection.WINS_JOURNEYMAN,
			AwardsCollection.WINS_EXPERT,
			AwardsCollection.WINS_ADEPT,
			AwardsCollection.WINS_MASTER,
			AwardsCollection.WINS_GRANDMASTER,
			AwardsCollection.WINS_LEGEND,
		};

		#region Stats changed

		/// <summary>
		/// The general levels count multiplayer (Live) wins; the other general awards are the
		/// first win, a win streak across games and the developer meetings.
		/// </summary>
		private void OnGeneralStatsChanged()
		{
			CheckLevelAwards(m_statsGeneral.MPWins, AwardsCollection.GENERAL_LIVE_NOVICE);
			// VisitGeneral calls CheckAward for all five general awards, so every counter award of
			// the group is rechecked on any change, not only the one whose counter moved.
			VisitGeneral(CheckAward);
		}

		/// <summary>
		/// Each game handler pairs its own stats table, novice id and visit method; mixing them up
		/// would test one game's counters against another game's award ids.
		/// </summary>
		private void OnGameEuchreStatsChanged()
		{
			CheckLevelAwards(m_statsGameEuchre.Wins, AwardsCollection.EUCHRE_NOVICE);
			VisitEuchre(CheckAward);
		}

		private void OnGameHeartsStatsChanged()
		{
			CheckLevelAwards(m_statsGameHearts.Wins, AwardsCollection.HEARTS_NOVICE);
			VisitHearts(CheckAward);
		}

		private void OnGameOhHellStatsChanged()
		{
			CheckLevelAwards(m_statsGameOhHell.Wins, AwardsCollection.OHHELL_NOVICE);
			VisitOhHell(CheckAward);
		}

		private void OnGameSpadesStatsChanged()
		{
			CheckLevelAwards(m_statsGameSpades.Wins, AwardsCollection.SPADES_NOVICE);
			VisitSpades(CheckAward);
		}

		private void OnGameWhistKnockoutStatsChanged()
		{
			CheckLevelAwards(m_statsGameWhistKnockout.Wins, AwardsCollection.WHISTKNOCKOUT_NOVICE);
			VisitWhistKnockout(CheckAward);
		}

		private void OnGameWhistRomanianStatsChanged()
		{
			CheckLevelAwards(m_statsGameWhistRomanian.Wins, AwardsCollection.WHISTROMANIAN_NOVICE);
			VisitWhistRomanian(CheckAward);
		}

		private void CheckAward(int awardId, int value, int target)
		{
			// The test is >=, so with target 1 the award passes as soon as the counter reaches 1.
			// Once a counter is past its target, every later change passes that award to Add
			// again.
			if (value >= target)
				Add(awardId);
		}

		#endregion

		#region Status texts

		private string GetStatusDescGeneral(int awardId)
		{
			// Each status method passes the same wins and novice id as the matching stats handler,
			// so the text shows the very count the unlock test uses.
			return GetStatusDesc(awardId, m_statsGeneral.MPWins, AwardsCollection.GENERAL_LIVE_NOVICE, VisitGeneral);
		}

		private string GetStatusDescEuchre(int awardId)
		{
			return GetStatusDesc(awardId, m_statsGameEuchre.Wins, AwardsCollection.EUCHRE_NOVICE, VisitEuchre);
		}

		private string GetStatusDescHearts(int awardId)
		{
			return GetStatusDesc(awardId, m_statsGameHearts.Wins, AwardsCollection.HEARTS_NOVICE, VisitHearts);
		}

		private string GetStatusDescOhHell(int awardId)
		{
			return GetStatusDesc(awardId, m_statsGameOhHell.Wins, AwardsCollection.OHHELL_NOVICE, VisitOhHell);
		}

		private string GetStatusDescSpades(int awardId)
		{
			return GetStatusDesc(awardId, m_statsGameSpades.Wins, AwardsCollection.SPADES_NOVICE, VisitSpades);
		}

		private string GetStatusDescWhistKnockout(int awardId)
		{
			return GetStatusDesc(awardId, m_statsGameWhistKnockout.Wins, AwardsCollection.WHISTKNOCKOUT_NOVICE, VisitWhistKnockout);
		}

		private string GetStatusDescWhistRomanian(int awardId)
		{
			return GetStatusDesc(awardId, m_statsGameWhistRomanian.Wins, AwardsCollection.WHISTROMANIAN_NOVICE, VisitWhistRomanian);
		}

		/// <summary>
		/// The progress of one award as Strings.TEXT_STATUS_DESC, whose {0} is the count so far
		/// (at most the target) and {1} the count that unlocks it; empty for an id the group does
		/// not hold.
		/// </summary>
		private string GetStatusDesc(int awardId, int wins, int awardNovice, Action<DAwardVisitor> visitAwards)
		{
			// The nine level ids are taken to follow the novice id in the order of g_levelWins.
			// For example, awardId = novice + 3 gives level 3 and the target g_levelWins[3],
			// WINS_JOURNEYMAN. Ids below the novice id, or nine or more past it, fall through to
			// the counter awards.
			int level = awardId - awardNovice;
			if (level >= 0 && level < g_levelWins.Length)
				return FormatStatus(wins, g_levelWins[level]);

			// Stays empty when the visitor never meets awardId, which is the empty result for an
			// id outside the group.
			string desc = string.Empty;
			// The anonymous method captures awardId and desc. The visit method calls it for every
			// award of the group, and desc keeps the text of the matching id, or of the last match
			// if an id were listed twice.
			visitAwards(delegate(int id, int value, int target)
			{
				if (id == awardId)
					desc = FormatStatus(value, target);
			});
			return desc;
		}

		private static string FormatStatus(int value, int target)
		{
			// Math.Min caps the shown count. A streak of 7 toward a target of 5 reads as 5 of 5,
			// not 7 of 5.
			return string.Format(Strings.TEXT_STATUS_DESC, Math.Min(value, target), target);
		}

		#endregion

		#region Awards by counter

		private void VisitGeneral(DAwardVisitor visit)
		{
			visit(AwardsCollection.GENERAL_SMELLS_LIKE_VICTORY, m_statsGeneral.Wins, 1);
			// The better of the single-player and multiplayer best streaks is used, so a long
			// enough streak in either mode unlocks the award.
			visit(AwardsCollection.GENERAL_ON_A_ROLL, Math.Max(m_statsGeneral.SPWinStreakMax, m_statsGeneral.MPWinStreakMax), AwardsCollection.ON_A_ROLL_WIN_STREAK);
			visit(AwardsCollection.GENERAL_THERE_MIGHT_BE_CAKE, m_statsGeneral.MetPlayersThatPlayedTheDev, 1);
			visit(AwardsCollection.GENERAL_A_SLICE_OF_HEAVEN, m_statsGeneral.PlayedOnDevServer, 1);
			visit(AwardsCollection.GENERAL_THE_CAKE_IS_REAL, m_statsGeneral.MetTheDev, 1);
		}

		private void VisitEuchre(DAwardVisitor visit)
		{
			visit(AwardsCollection.EUCHRE_ONE_MAN_ARMY, m_statsGameEuchre.OneManArmy, 1);
			visit(AwardsCollection.EUCHRE_EUCHRE, m_statsGameEuchre.Euchre, 1);
			visit(AwardsCollection.EUCHRE_SUPER_EUCHRE, m_statsGameEuchre.SuperEuchre, 1);
			visit(AwardsCollection.EUCHRE_HAIL_TO_THE_KING, m_statsGameEuchre.HailToTheKing, 1);
		}

		private void VisitHearts(DAwardVisitor visit)
		{
			visit(AwardsCollection.HEARTS_SHOOT_THE_MOON, m_statsGameHearts.ShootTheMoon, 1);
			visit(AwardsCollection.HEARTS_SHOOT_THE_SUN, m_statsGameHearts.ShootTheSun, 1);
			visit(AwardsCollection.HEARTS_FLAWLESS_VICTORY, m_statsGameHearts.FlawlessVictory, 1);
			visit(AwardsCollection.HEARTS_STEAMROLLED, m_statsGameHearts.Steamrolled, 1);
		}

		/// <summary>
		/// The guess awards count right-on bids in a row.
		/// </summary>
		private void VisitOhHell(DAwardVisitor visit)
		{
			// All four guess awards test the same streak counter against their own targets, so one
			// check can unlock several of them at once.
			visit(AwardsCollection.OHHELL_LUCKY_GUESS, m_statsGameOhHell.RightOnBidStreakMax, AwardsCollection.GUESS_LUCKY_GUESS);
			visit(AwardsCollection.OHHELL_GOOD_GUESS, m_statsGameOhHell.RightOnBidStreakMax, AwardsCollection.GUESS_GOOD_GUESS);
			visit(AwardsCollection.OHHELL_SEER_GUESS, m_statsGameOhHell.RightOnBidStreakMax, AwardsCollection.GUESS_THE_SEER);
			visit(AwardsCollection.OHHELL_PRECOGNITIVE_GUESS, m_statsGameOhHell.RightOnBidStreakMax, AwardsCollection.GUESS_PRECOGNITIVE);
			visit(AwardsCollection.OHHELL_GOT_ALL, m_statsGameOhHell.GotAllTricks, AwardsCollection.GOTALL_FIRST);
			// Both bid awards read BidWon, each against its own target.
			visit(AwardsCollection.OHHELL_BID_TWO_SUCCESS, m_statsGameOhHell.BidWon, AwardsCollection.BID_TWO_SUCCESS);
			visit(AwardsCollection.OHHELL_BID_SIX_SUCCESS, m_statsGameOhHell.BidWon, AwardsCollection.BID_SIX_SUCCESS);
		}

		private void VisitSpades(DAwardVisitor visit)
		{
			visit(AwardsCollection.SPADES_DOUBLE_NIL, m_statsGameSpades.DoubleNIL, 1);
			visit(AwardsCollection.SPADES_DOUBLE_BLIND_NIL, m_statsGameSpades.DoubleBlindNIL, 1);
			visit(AwardsCollection.SPADES_SHOOT_THE_MOON, m_statsGameSpades.ShootTheMoon, 1);
			visit(AwardsCollection.SPADES_BLIND_SHOOT_THE_MOON, m_statsGameSpades.BlindShootTheMoon, 1);
			visit(AwardsCollection.SPADES_SANDBAGGED, m_statsGameSpades.Sandbagged, 1);
		}

		private void VisitWhistKnockout(DAwardVisitor visit)
		{
			visit(AwardsCollection.WHISTKNOCKOUT_DOGSLIFE, m_statsGameWhistKnockout.ReturnFromDogsLife, 1);
			// Good start counts knockouts in the first round; the next two awards test the overall
			// KO counter against two targets.
			visit(AwardsCollection.WHISTKNOCKOUT_GOODSTART, m_statsGameWhistKnockout.KOInFirstRound, AwardsCollection.KO_FIRST);
			visit(AwardsCollection.WHISTKNOCKOUT_KEEPKNOCKING, m_statsGameWhistKnockout.KO, AwardsCollection.KO_FIFTH);
			visit(AwardsCollection.WHISTKNOCKOUT_KOMASTER, m_statsGameWhistKnockout.KO, AwardsCollection.KO_TWENTY);
			visit(AwardsCollection.WHISTKNOCKOUT_KISHORT, m_statsGameWhistKnockout.TwoRoundGame, 1);
			visit(AwardsCollection.WHISTKNOCKOUT_LONGDRAG, m_statsGameWhistKnockout.TenRoundGame, 1);
		}

		private void VisitWhistRomanian(DAwardVisitor visit)
		{
			// Romanian Whist reuses the Oh Hell guess and GOTALL targets, so changing one of those
			// constants changes the awards of both games.
			visit(AwardsCollection.WHISTROMANIAN_LUCKY_GUESS, m_statsGameWhistRomanian.RightOnBidStreakMax, AwardsCollection.GUESS_LUCKY_GUESS);
			visit(AwardsCollection.WHISTROMANIAN_GOOD_GUESS, m_statsGameWhistRomanian.RightOnBidStreakMax, AwardsCollection.GUESS_GOOD_GUESS);
			visit(AwardsCollection.WHISTROMANIAN_SEER_GUESS, m_statsGameWhistRomanian.RightOnBidStreakMax, AwardsCollection.GUESS_THE_SEER);
			visit(AwardsCollection.WHISTROMANIAN_PRECOGNITIVE_GUESS, m_statsGameWhistRomanian.RightOnBidStreakMax, AwardsCollection.GUESS_PRECOGNITIVE);
			visit(AwardsCollection.WHISTROMANIAN_GOT_ALL, m_statsGameWhistRomanian.GotAllTricks, AwardsCollection.GOTALL_FIRST);
		}

		#endregion
	}
}
