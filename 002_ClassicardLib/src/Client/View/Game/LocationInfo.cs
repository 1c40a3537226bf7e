using Libs.Net.Concepts.Facade;
using Microsoft.Xna.Framework;

using ClassicardLib.Facade.Model;
using BeltaRo.Container;

namespace ClassicardLib.Client.View.Game
{
	//-------------------------------------------------------------------------
	// LocationInfo

	class LocationInfo
	{
		/// <summary>
		/// Where a pile card sits relative to its player, as an offset and a rotation angle.
		/// </summary>
		public struct PileCardLocation
		{
			public Vector2	Distance;
            public float	Angle;

            public PileCardLocation(Vector2 distance, float angle)
            {
				Distance	= distance;
				Angle		= angle;
            }
		}

		// cTor

		private IGame		m_game;
		private byte		m_connId;

		private const int	pileCardDistance = 40;

		private Point		m_cardSize;
		private Rectangle	m_safeArea;

		// returns

		private CardLocation[]			m_cardLocations;
		private Rectangle[]				m_cardAreaRects;
		private PlayerScoreHUD.FieldLocation[] m_textAlignment;
		private PileCardLocation[]		m_pileCardLocations;

		/// <summary>
		/// Remaps a player index to the screen slot it is drawn in, so the local player can be
		/// placed apart from seat order.
		/// </summary>
		private int[]					m_viewLocationRemapIdx;

		// hardcoded

		private Rectangle[]				m_cardAreaRectsHardcoded;

		/// <summary>
		/// Static layout tables are shared by every instance; the per-instance arrays above are
		/// what the getters return.
		/// </summary>
		private static readonly PlayerScoreHUD.FieldLocation[] g_textAlignmentHardCoded;
		private static readonly CardLocation[] g_cardLocationsHardcoded;
		private static readonly PileCardLocation[] g_pileCardLocationsHardcoded;

		private int						m_localPlayerIdx = -1;

		/// <summary>
		/// The table's places in CardLocation order (bottom, left, top, right): where the hands
		/// lie relative to the safe area, how their players' score fields are aligned and where
		/// their cards land on the pile, relative to the table's centre (y down).
		/// </summary>
		static LocationInfo()
		{
			g_cardLocationsHardcoded = new CardLocation[] { CardLocation.Bottom, CardLocation.Left, CardLocation.Top, CardLocation.Right };
			g_textAlignmentHardCoded = new PlayerScoreHUD.FieldLocation[]
				{ PlayerScoreHUD.FieldLocation.Right, PlayerScoreHUD.FieldLocation.Right, PlayerScoreHUD.FieldLocation.Right, PlayerScoreHUD.FieldLocation.Left };
			g_pileCardLocationsHardcoded = new PileCardLocation[]
			{
				new PileCardLocation(new Vector2(0, pileCardDistance), 0.0f),
				new PileCardLocation(new Vector2(-2 * pileCardDistance, 0), MathHelper.PiOver2),
				new PileCardLocation(new Vector2(0, -pileCardDistance), 0.0f),
				new PileCardLocation(new Vector2(2 * pileCardDistance, 0), -MathHelper.PiOver2)
			};
		}

		/// <summary>
		/// The table as the player of connection connId sees it: his hand at the bottom and the
		/// next seats clockwise, left, top and right. The hands' rectangles (a row or column of
		/// cards of cardSize) lie within safeArea.
		/// </summary>
		public LocationInfo(IGame game, byte connId, Point cardSize, Rectangle safeArea)
		{
			m_game = game;
			m_connId = connId;
			m_cardSize = cardSize;
			m_safeArea = safeArea;

			Rectangle s = safeArea;
			int side = s.Height / 2;
			m_cardAreaRectsHardcoded = new Rectangle[]
			{
				new Rectangle(s.X + s.Width / 4, s.Bottom - cardSize.Y, s.Width / 2, cardSize.Y),
				new Rectangle(s.X + s.Width / 10, s.Y + (s.Height - side) / 2, cardSize.Y, side),
				new Rectangle(s.X + s.Width * 3 / 8, s.Y + cardSize.Y / 3, s.Width / 4, cardSize.Y),
				new Rectangle(s.Right - s.Width / 10 - cardSize.Y, s.Y + (s.Height - side) / 2, cardSize.Y, side)
			};
			Update();
		}

		/// <summary>
		/// The seat of this connection's player; seat 0 for a client without one.
		/// </summary>
		public int LocalPlayerIdx
		{
			get { return m_localPlayerIdx; }
		}

		/// <summary>
		/// Places the seats again when the local player has changed seat (or got one); true when
		/// it did.
		/// </summary>
		public bool Update()
		{
			int count = m_game.Players.Count;
			int localIdx = 0;
			for (int i = 0; i < count; i++)
			{
				if (m_game.Players[i].ConnId == m_connId)
				{
					localIdx = i;
				}
			}
			if (localIdx == m_localPlayerIdx)
			{
				return false;
			}

			m_localPlayerIdx = localIdx;
			m_viewLocationRemapIdx = new int[count];
			m_cardLocations = new CardLocation[count];
			m_cardAreaRects = new Rectangle[count];
			m_textAlignment = new PlayerScoreHUD.FieldLocation[count];
			m_pileCardLocations = new PileCardLocation[count];
			for (int i = 0; i < count; i++)
			{
				int slot = (i - localIdx + count) % count % g_cardLocationsHardcoded.Length;
				m_viewLocationRemapIdx[i] = slot;
				m_cardLocations[i] = g_cardLocationsHardcoded[slot];
				m_cardAreaRects[i] = m_cardAreaRectsHardcoded[slot];
				m_textAlignment[i] = g_textAlignmentHardCoded[slot];
				m_pileCardLocations[i] = g_pileCardLocationsHardcoded[slot];
			}
			return true;
		}

		public CardLocation[] CardLocations
		{
			get { return m_cardLocations; }
		}
	  
		public Rectangle[] CardAreaRects
		{
			get { return m_cardAreaRects; }
		}

		public PlayerScoreHUD.FieldLocation[] TextAlignment
		{
			get { return m_textAlignment; }
		}

		public PileCardLocation[] PileCardLocations
		{
			get { return m_pileCardLocations; }
		}
	}
}
