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
