/*
 * Turns game events into sound effects. The constructor hooks handlers onto the game, its deck and
 * its pile, and each handler plays one effect from the base services' sound list through the audio
 * manager. Dispose unhooks the same six handlers and drops the game, and the finalizer calls
 * Dispose too.
 */
using Microsoft.Xna.Framework;

using Libs.Audio;

using ClassicardLib.Facade.Model;


namespace ClassicardLib.Client.View.Game
{
	partial class Sound
	{
		IGame m_game;
		GameBaseServices m_baseServices;
		AudioMgr m_audioMgr;

		/// <summary>
		/// While true, the next card a player puts on the pile sets the effects volume to 0 when
		/// the SoundFX option is off. It then clears the flag, so this happens only once.
		/// </summary>
		bool m_bDevVolume = false;

		/// <summary>
		/// Plays the table's sounds for the events of the game, its deck and its pile.
		/// </summary>
		public Sound(GameBaseServices baseServices, IGame game)
		{
			m_baseServices = baseServices;
			m_audioMgr = baseServices.AudioMgr;
			m_game = game;
			m_game.Deck.OnDeal += DeckOnDeal;
			m_game.Deck.OnShuffle += DeckOnShuffle;
			m_game.OnTurnCycleEnd += TurnCycleEnd;
			m_game.OnRoundEnd += RoundEnd;
			m_game.OnMatchEnd += MatchEnd;
			m_game.Pile.OnCardToPileFromPlayer += OnCardToPileFromPlayer;
		}

		/// <summary>
		/// Stops listening to the game; later calls do nothing.
		/// </summary>
		public void Dispose()
		{
			if (m_game != null)
			{
				m_game.Deck.OnDeal -= DeckOnDeal;
				m_game.Deck.OnShuffle -= DeckOnShuffle;
				m_game.OnTurnCycleEnd -= TurnCycleEnd;
				m_game.OnRoundEnd -= RoundEnd;
				m_game.OnMatchEnd -= MatchEnd;
				m_game.Pile.OnCardToPileFromPlayer -= OnCardToPileFromPlayer;
				m_game = null;
			}
		}

		// dtor

		~Sound()
		{
			Dispose();
		}

		public void DeckOnDeal(object sender)
		{
			// Dealing and shuffling go through playStopping, while the other events use play.
			m_audioMgr.playStopping(m_baseServices.SoundEffects.slideSlowId);
		}

		public void DeckOnShuffle(object sender)
		{
			m_audioMgr.playStopping(m_baseServices.SoundEffects.tackleId);
		}

		public void TurnCycleEnd(object sender)
		{
			m_audioMgr.play(m_baseServices.SoundEffects.pileDeckId);
		}

		public void RoundEnd(object sender)
		{
			m_audioMgr.play(m_baseServices.SoundEffects.tackleId);
		}

		public void MatchEnd(object sender)
		{
			m_audioMgr.play(m_baseServices.SoundEffects.applauseId);
		}

		public void OnCardToPileFromPlayer(object sender)
		{
			m_audioMgr.play(m_baseServices.SoundEffects.slideSlowId);

			if(m_bDevVolume && !m_baseServices.Options.SoundFX)
			{
				m_audioMgr.setSoundFxVolume(0f);
				m_bDevVolume = false;
			}
		}

		/// <summary>
		/// The award id is not read, so every award plays the same effect.
		/// </summary>
		public void OnNewAward(int awardId)
		{
			m_audioMgr.play(m_baseServices.SoundEffects.awardId);
		}
	}
}
