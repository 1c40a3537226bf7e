using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using ClassicardLib.Client.Model;
using ClassicardLib.Client.View.Transition;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

using Libs.Render.Particles;
using Libs.Util.Container;

using VC3 = Microsoft.Xna.Framework.Vector3;
using VC2 = Microsoft.Xna.Framework.Vector2;


namespace ClassicardLib.Client.View.Game
{
	internal partial class PlayerScoreHudTricks
	{
		const int MAX_BID_CARDS = 20;

		public const float TRICK_SCALE_FACTOR = 0.23f;
		public const float DEFAULT_SPACE = 22.5f;
		public const float DEFAULT_SCORE_SPACE = 24.0f;

		IPlayer m_player;
		VC3 m_position;
		PlayerScoreHUD.FieldLocation m_location;
		float m_trickRot;
		TrickDisplayMethod m_trickDisplay;
		int m_scoreFieldWidth;

		// Initialized in constructor
		TransitionState[] m_bidStateCache;
		DynamicArray<TransitionState> m_bidStates;
		ParticleSystemManager m_particleMgrHigh;
		ParticleSystemManager m_particleMgrLowest;

		SpriteBatch m_spriteBatch;
		IGameTextureManager m_texMgr;
		string m_strScore = string.Empty;
		float m_alpha = 1.0f;

		/// <summary>
		/// The bid and the tricks of player, as a row of circles (one per trick bid or won) or
		/// as text ("tricks/bid").
		/// </summary>
		public PlayerScoreHudTricks(GameBaseServices baseServices, IPlayer player)
		{
			m_player = player;
			m_spriteBatch = baseServices.SpriteBatch;
			m_texMgr = baseServices.TexMgr;
			m_trickDisplay = TrickDisplayMethod.Score;
			m_bidStateCache = new TransitionState[MAX_BID_CARDS];
			for (int i = 0; i < MAX_BID_CARDS; i++)
			{
				m_bidStateCache[i] = new TransitionState(0);
				m_bidStateCache[i].OwnerId = TransitionOwner.GameViewSimplePlayerBids;
			}
			m_bidStates = new DynamicArray<TransitionState>(MAX_BID_CARDS);
		}

		public float Alpha { get { return m_alpha; } set { m_alpha = value; } }

		/// <summary>
		/// The player's bid (the team's when the team bids together), or None before he has bid.
		/// </summary>
		BidType Bid
		{
			get
			{
				PlayerBase player = m_player as PlayerBase;
				if (player == null || player.BidChangeId == int.MinValue)
				{
					return BidType.None;
				}
				return player.IsTeamBid ? player.TeamBid : player.Bid;
			}
		}

		/// <summary>
		/// The number of tricks a bid stands for (Nil none); -1 for a bid that is not a number.
		/// </summary>
		static int BidTricks(BidType bid)
		{
			return bid <= BidType.Thirteen ? (int)bid : bid == BidType.Nil ? 0 : -1;
		}

		/// <summary>
		/// The field starts at Position, on the side of the name field TextFieldLocation gives.
		/// </summary>
		void CalcTrickLocation()
		{
			m_trickRot = m_location == PlayerScoreHUD.FieldLocation.Left ? MathHelper.Pi : 0.0f;
		}

		/// <summary>
		/// One circle for each trick bid or won, in a row.
		/// </summary>
		void UpdateBids()
		{
			int count = System.Math.Min(MAX_BID_CARDS, System.Math.Max(BidTricks(Bid), m_player.Tricks.Count));
			m_bidStates.Clear();
			for (int i = 0; i < count; i++)
			{
				TransitionState state = m_bidStateCache[i];
				state.Position = m_position + new VC3((m_trickRot == 0 ? 1 : -1) * i * DEFAULT_SPACE * m_scoreFieldWidth / 150.0f, 0, 0);
				m_bidStates.Add(state);
			}
		}

		/// <summary>
		/// The circles of won tricks are full, those still to win faint.
		/// </summary>
		void UpdateTricks()
		{
			for (int i = 0; i < m_bidStates.Count; i++)
			{
				m_bidStates[i].Color = new Microsoft.Xna.Framework.Vector4(1, 1, 1, (i < m_player.Tricks.Count ? 1.0f : 0.4f) * m_alpha);
				m_bidStates[i].Update();
			}
		}

		void UpdateBidsAsScore()
		{
			BidType bid = Bid;
			m_strScore = bid == BidType.None ? string.Empty : bid == BidType.Nil ? "/" + NameMgr.GetBidName(bid) : bid <= BidType.Thirteen ? "/" + (int)bid : " ";
		}

		/// <summary>
		/// Text "tricks/bid" once the player has bid a number of tricks (or Nil), the tricks alone
		/// after another bid.
		/// </summary>
		void UpdateTricksAsScore()
		{
			m_strScore = m_strScore.Length > 0 ? (m_player.Tricks.Count + m_strScore).Trim() : string.Empty;
		}

		public void Draw()
		{
			if (m_trickDisplay == TrickDisplayMethod.Hide || m_alpha <= 0.001f)
			{
				return;
			}
			m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
			if (m_trickDisplay == TrickDisplayMethod.BidAndTricks)
			{
				Texture2D tex = m_texMgr.GetPointSprite(TexPointSprite.RedYellowCircle);
				for (int i = 0; i < m_bidStates.Count; i++)
				{
					VC3 pos = m_bidStates[i].Position;
					m_spriteBatch.Draw(tex, new Rectangle((int)pos.X, (int)pos.Y, 16, 16), new Color(m_bidStates[i].Color));
				}
			}
			else if (m_strScore.Length > 0)
			{
				float width = m_texMgr.FontSmall.MeasureString(m_strScore).X;
				float x = m_location == PlayerScoreHUD.FieldLocation.Left ? m_position.X + m_scoreFieldWidth / 0.75f - width : m_position.X;
				m_spriteBatch.DrawString(m_texMgr.FontSmall, m_strScore, new VC2(x, m_position.Y), new Color(1.0f, 1.0f, 1.0f, m_alpha));
			}
			m_spriteBatch.End();
		}

		public IConstArray<TransitionState> BidStates { get { return m_bidStates; } }
		public VC3 Position { get { return m_position; } set { m_position = value; } }

		public TrickDisplayMethod TrickDisplay { get { return m_trickDisplay; } set { m_trickDisplay = value; } }

		/// <summary>
		/// Controls if/where the players name/score field is drawn.
		/// </summary>
		public PlayerScoreHUD.FieldLocation TextFieldLocation { get { return m_location; } set { m_location = value; } }

		public void Update(int scoreFieldWidth)
		{
			// The trick field uses 75% of the score field width; for example 200 gives 150.
			m_scoreFieldWidth = (int)((float)scoreFieldWidth * 0.75f);

			// Trick position is worked out before either display mode lays out bids and tricks.
			CalcTrickLocation();

			// Any display mode other than BidAndTricks shows bids and tricks as score.
			if (m_trickDisplay == TrickDisplayMethod.BidAndTricks)
			{
				UpdateBids();
				UpdateTricks();
			}
			else
			{
				UpdateBidsAsScore();
				UpdateTricksAsScore();
			}
		}
	}
}
