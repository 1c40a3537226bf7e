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
	}
}
