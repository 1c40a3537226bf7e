/*
 * Holds a set of game options as public fields, each paired with a property that reads and writes
 * that same field. SetToDefaults fills every option, and Validate writes each field back through
 * its property. The table keeps no other state and calls no other code.
 */
using Libs.Render;
using Libs.Util;
using Libs.Util.Rumble;
using Lib.Storage;
using ClassicardLib.Client.View;
using ClassicardLib.Client.View.Game;
using ClassicardLib.Shared.Model;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Client.Persistence
{
	class GameOptionsTable6
	{
		#region Fields

		// Options.

		public bool m_bMusic;

		public bool Music
		{
			get { return m_bMusic; }
			set { m_bMusic = value; }
		}

		public bool m_bSoundFX;

		public bool SoundFX
		{
			get { return m_bSoundFX; }
			set { m_bSoundFX = value; }
		}

		public bool m_bKeyRepeat;

		public bool KeyRepeat
		{
			get { return m_bKeyRepeat; }
			set { m_bKeyRepeat = value; }
		}

		public int m_cardNumberBack;

		public int CardNumberBack
		{
			get { return m_cardNumberBack; }
			set { m_cardNumberBack = value; }
		}

		public int m_cardNumberFront;

		public int CardNumberFront
		{
			get { return m_cardNumberFront; }
			set { m_cardNumberFront = value; }
		}

		public GameOptionRumbleSetting m_rumble;

		public GameOptionRumbleSetting Rumble
		{
			get { return m_rumble; }
			set { m_rumble = value; }
		}

		public GameOptionMatsSetting m_mats;

		public GameOptionMatsSetting Mats
		{
			get { return m_mats; }
			set { m_mats = value; }
		}

		public TextureBGtype m_background;

		public TextureBGtype Background
		{
			get { return m_background; }
			set { m_background = value; }
		}

		public int m_frameAlpha;
		public int FrameAlpha
		{
			get { return m_frameAlpha; }
			set { m_frameAlpha = value; }
		}
		#endregion

		/// <summary>
		/// Music, sound effects and key repeat on, both card numbers 0, the MostIntense rumble,
		/// Glass mats, the Wooden background and a frame alpha of 2. The last four are set on the
		/// fields directly, which with these plain accessors is the same as going through the
		/// properties.
		/// </summary>
		public void SetToDefaults()
		{
			Music = true;
			SoundFX = true;
			KeyRepeat = true;
			CardNumberBack = 0;
			CardNumberFront = 0;
			m_rumble = GameOptionRumbleSetting.MostIntense;
			m_mats = GameOptionMatsSetting.Glass;
			m_background = TextureBGtype.Wooden;
			m_frameAlpha = 2;
		}

		/// <summary>
		/// Goes through each option in declaration order, reading it from its field and assigning
		/// it through its setter.
		/// </summary>
		public void Validate()
		{
			Music = m_bMusic;
			SoundFX = m_bSoundFX;
			KeyRepeat = m_bKeyRepeat;
			CardNumberBack = m_cardNumberBack;
			CardNumberFront = m_cardNumberFront;
			Rumble = m_rumble;
			Mats = m_mats;
			Background = m_background;
			FrameAlpha = m_frameAlpha;
		}
	}

}
