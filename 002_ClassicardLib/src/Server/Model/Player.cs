/*
 * Server-side player that owns a wrapper over the base hand list and a Tricks object, which it
 * installs as the base tricks. SetToDefaults resets the hand and tricks, sets the hand to shown
 * and the tricks to hidden, and zeroes all nine point kinds. Points change through SetPoints and
 * AddPoints. Pending commands are added and removed through AddCommand and RemoveCommand. The Ex
 * properties expose base state to the server's game logic.
 */
using Libs.Net.Concepts.Facade;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;
using Libs.Net.Shadow;

namespace ClassicardLib.Server.Model
{
	//Server-side Player

	public class Player : PlayerBase, IPlayerEx
	{
		/// <summary>
		/// This is made only by the int constructor. A shadow-constructed player keeps it null, and
		/// CardsInHandEx then returns null.
		/// </summary>
		CardListWrapper m_cardsInHandEx = null;
		Tricks m_tricksEx = new Tricks();
		//-----------------

        public Player(ShadowConstructorOnly v)
            : base(v)
        {
            // The field initializer has already created m_tricksEx by now, but on this path it is
            // never assigned to m_tricks.
            SetToDefaults();
        }

		/// <summary>
		/// The player of seat id: an empty hand shown to its owner and no tricks.
		/// </summary>
		public Player(int id)
			: base(id)
		{
			// The tricks must be installed and the hand wrapped before SetToDefaults, so that the
			// reset reaches the same objects the base exposes.
			m_tricks = m_tricksEx;
			m_cardsInHandEx = new CardListWrapper(m_cardsInHand);
			SetToDefaults();
		}

		public override void SetToDefaults()
		{
			base.SetToDefaults();

            // This guard keeps SetToDefaults working when no wrapper exists, as with a
            // shadow-constructed player or a call made before the constructor body has run.
            if (m_cardsInHandEx != null)
            {
                m_cardsInHandEx.SetToDefaults();
                // A player's own hand is shown and its won tricks are hidden.
                m_cardsInHandEx.SetCardShowPolicy(CardShowPolicy.Show, true);
            }

            if (m_tricksEx != null)
            {
                m_tricksEx.SetToDefaults();
                m_tricksEx.CardsEx.SetCardShowPolicy(CardShowPolicy.Hide, true);
            }

            // These nine calls cover every case that SetPoints handles.
            SetPoints(PointType.Round, 0);
            SetPoints(PointType.Turn, 0);
            SetPoints(PointType.Match, 0);

            SetPoints(PointType.Sandbags, 0);
            SetPoints(PointType.Reserved1, 0);
            SetPoints(PointType.Reserved2, 0);
            SetPoints(PointType.Reserved3, 0);
            SetPoints(PointType.Reserved4, 0);
            SetPoints(PointType.Reserved5, 0);
		}

		//---------------------------------------------

		public void SetPlayerInfo(bool bIsAI, byte connId, bool bIsDeveloper)
		{
			m_bIsAIControlled = bIsAI;
			m_connId = connId;
			IsDeveloper = bIsDeveloper;

			// A non-developer always has the invisible and AFK flags cleared. A developer keeps
			// their current values.
			if (bIsDeveloper == false)
			{
				IsInvisible = false;
				IsAFK = false;				
			}
		}
		

        public void DoSendOnCardToPile()
        {
            SendOnCardToPile();
        }

		/// <summary>
		/// The command goes to the player's pending commands, which the clients see.
		/// </summary>
		public void AddCommand(ICommand command)
		{
			m_pendingCommands.Add(command);
		}

		public void RemoveCommand(ICommand command)
		{
			m_pendingCommands.Remove(command);
		}

		//---------------------------------------------
		//IPlayerEx

      	public bool IsDealerEx
        {
        	get
        	{
        		return m_bIsDealer;
        	}
        	set
        	{
        		m_bIsDealer = value;
        	}
        }

		public ICardListEx CardsInHandEx { get { return m_cardsInHandEx; } }
		public ITricksEx TricksEx { get { return m_tricksEx; } }
		public ITeamEx TeamEx { get { return (ITeamEx)Team; } }

		public PlayerState StateEx { get { return m_playerState; } set { m_playerState = value; } }
		public BidType BidEx { get { return Bid; } set { Bid = value; } }
		public BidType TeamBidEx { get { return TeamBid; } set { TeamBid = value; } }
		public bool IsBlindBidEx { get { return IsBlindBid; } set { IsBlindBid = value; } }

		public void SetPoints(PointType type, int points)
		{
			// A PointType that is not listed here is silently ignored.
			switch (type)
			{
				case PointType.Round: m_points = points; break;
				case PointType.Turn: m_pointsTurn = points; break;
				case PointType.Match: m_pointsMatch = points; break;
				case PointType.Sandbags: m_pointsSandbags = points; break;
				case PointType.Reserved1: m_pointsReserved1 = points; break;
				case PointType.Reserved2: m_pointsReserved2 = points; break;
				case PointType.Reserved3: m_pointsReserved3 = points; break;
				case PointType.Reserved4: m_pointsReserved4 = points; break;
				case PointType.Reserved5: m_pointsReserved5 = points; break;
			}
		}

		public void AddPoints(PointType type, int points)
		{
			// This reads through GetPoints and writes back the sum. For example, Round at 10 with
			// 3 added becomes 13.
			SetPoints(type, GetPoints(type) + points);
		}

		//---------------------------------------------

		public override void SYS_SetAFK(bool bAFK)
		{
			IsAFK = bAFK;
		}

		public override void SYS_SetInvisible(bool bInvisible)
		{
			IsInvisible = bInvisible;
		}
	} //cls
} //ns
