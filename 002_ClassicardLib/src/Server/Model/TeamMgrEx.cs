using ShadowConstructorOnly = Libs.Net.Shadow.ShadowConstructorOnly;

using ClassicardLib.Shared.Model;

using Libs.Net;
using Libs.Util.Container;

namespace ClassicardLib.Server.Model
{
	internal partial class TeamMgrEx : TeamMgrBase, ITeamMgrEx
	{
		private IConstArray<Player> m_playerList;
		private DynamicArrayWrapper<TeamEx, Facade.Model.ITeam> m_teamCache;
		private DynamicArrayWrapper<ITeamEx, Facade.Model.ITeam> m_teamsWrapper;

		public TeamMgrEx(ShadowConstructorOnly v) :
		base(v)
		{
		}

		/// <summary>
		/// Teams for the players of the list, every player alone to start with.
		/// </summary>
		public TeamMgrEx(IConstArray<Player> playerList)
		{
			m_playerList = playerList;
			m_teamCache = new DynamicArrayWrapper<TeamEx, Facade.Model.ITeam>(m_teamCacheOrg);
			m_teamsWrapper = new DynamicArrayWrapper<ITeamEx, Facade.Model.ITeam>(m_teams);
			for (int i = 0; i < MAX_TEAMS; i++)
			{
				m_teamCache.Add(new TeamEx((byte)i, ConfigurationChanged));
			}
			SetToDefaults();
		}

		public override void SetToDefaults()
		{
			// Shadow-constructed instances may not have these fields yet; defaults are applied
			// only once both exist.
			if (m_playerList != null && m_teamCache != null)
			{
				base.SetToDefaults();
				// Defaults to every player on their own team.
				SetTeamTemplate(Facade.Model.TeamTemplate.Individuals);
			}
		}

		public IConstArray<ITeamEx> TeamsEx { get { return m_teamsWrapper; } }

		/// <summary>
		/// The first numTeams teams are in use, all empty; no player has a team.
		/// </summary>
		public void SetTeamCount(int numTeams)
		{
			for (int i = 0; i < m_teamCache.Count; i++)
			{
				m_teamCache[i].MembersEx.Clear();
			}
			for (int i = 0; i < m_playerList.Count; i++)
			{
				m_playerList[i].Team = null;
			}

			m_teams.Clear();
			for (int i = 0; i < numTeams; i++)
			{
				m_teams.Add(m_teamCache[i]);
			}
			ConfigurationChanged();
		}

		/// <summary>
		/// Moves the player of id playerId into the team of id teamId.
		/// </summary>
		public void SetPlayerTeam(int teamId, int playerId)
		{
			Player player = null;
			for (int i = 0; i < m_playerList.Count; i++)
			{
				if (m_playerList[i].Id == playerId)
				{
					player = m_playerList[i];
				}
			}

			if (player.Team != null)
			{
				((TeamEx)player.Team).MembersEx.Remove(player);
			}
			TeamEx team = m_teamCache[teamId];
			team.MembersEx.Add(player);
			player.Team = team;
		}

		/// <summary>
		/// Individuals: one team per player. NorthSouth_Vs_EastWest: the players facing each
		/// other (seats 0 and 2, 1 and 3) are partners. FreeStyle leaves the teams to the rule set.
		/// </summary>
		public void SetTeamTemplate(Facade.Model.TeamTemplate type)
		{
			TeamTemplate = type;
			switch (type)
			{
				case Facade.Model.TeamTemplate.Individuals:
					SetTeamCount(m_playerList.Count);
					for (int i = 0; i < m_playerList.Count; i++)
					{
						SetPlayerTeam(i, m_playerList[i].Id);
					}
					break;

				case Facade.Model.TeamTemplate.NorthSouth_Vs_EastWest:
					SetTeamCount(2);
					for (int i = 0; i < m_playerList.Count; i++)
					{
						SetPlayerTeam(i % 2, m_playerList[i].Id);
					}
					break;
			}
		}

		public void SetBidSharing(Facade.Model.BidSharing sharing)
		{
			for (int i = 0; i < m_teamCache.Count; i++)
			{
				m_teamCache[i].BidSharingEx = sharing;
			}
		}
	}
}
