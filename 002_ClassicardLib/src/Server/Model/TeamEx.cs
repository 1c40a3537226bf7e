/*
 * Server side of a team that exposes the base list m_members as IPlayerEx through a
 * DynamicArrayWrapper, so membership is changed through MembersEx. BidSharingEx reads and writes
 * the base BidSharing.
 */
using ClassicardLib.Facade.Model;

using ShadowConstructorOnly = Libs.Net.Shadow.ShadowConstructorOnly;

using Libs.Util.Container;

namespace ClassicardLib.Server.Model
{
	internal class TeamEx : ClassicardLib.Shared.Model.TeamBase, ITeamEx
	{
		private DynamicArrayWrapper<IPlayerEx, IPlayer> m_membersEx;

		/// <summary>
		/// Only the other constructor builds the wrapper, so a team made this way has a null
		/// MembersEx.
		/// </summary>
		public TeamEx(ShadowConstructorOnly v)
		: base(v)
		{
		}

		/// <summary>
		/// An empty team; configChanged is told of every change to its members.
		/// </summary>
		public TeamEx(byte id, DConfigChanged configChanged)
		: base(id, configChanged)
		{
			m_membersEx = new DynamicArrayWrapper<IPlayerEx, IPlayer>(m_members);
		}

		public IDynamicArray<IPlayerEx> MembersEx { get { return m_membersEx; } }

		public BidSharing BidSharingEx { get { return BidSharing; } set { BidSharing = value; } }

		IConstArray<IPlayerEx> ITeamEx.MembersEx { get { return m_membersEx; } }
	} 
}
