using Microsoft.Xna.Framework.Graphics;

using ClassicardLib.Client.Model;
using ClassicardLib.Client.View.Transition;
using ClassicardLib.Facade.Model;

using Libs.Render.ModelContent;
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
