using System;

namespace ClassicardLib.Shared.Model
{
	/// <summary>
	/// The one list of replicated classes that the server and the clients share: a class's id is
	/// its place in the list. A server class or a client shadow has the id of the listed base it
	/// derives from.
	/// </summary>
	public static class ShadowClassIds
	{
		static readonly Type[] g_classes = new Type[]
		{
			typeof(GameWorldBase),
			typeof(DeckBase),
			typeof(CardListBase),
			typeof(CardBase),
			typeof(PileBase),
			typeof(PlayerBase),
			typeof(TricksBase),
			typeof(RulesBase),
			typeof(HouseRulesSettingsBase),
			typeof(HouseRuleBase),
			typeof(TeamMgrBase),
			typeof(TeamBase),
			typeof(ScoreBoardBase),
			typeof(GameLobbyBase),
			typeof(CommandPlayerSelectBidBase),
			typeof(CommandPlayerSelectCardsBase),
			typeof(CommandPlayerSelectSuiteBase)
		};

		public static int Count
		{
			get { return g_classes.Length; }
		}

		/// <returns>The id of the listed class the type is or derives from, or -1.</returns>
		public static int Get(Type type)
		{
			for (int i = 0; i < g_classes.Length; i++)
			{
				if (g_classes[i].IsAssignableFrom(type))
					return i;
			}
			return -1;
		}

		public static Type Get(int classId)
		{
			return g_classes[classId];
		}
	}
}
