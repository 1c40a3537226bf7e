/*
 * Derives a dash-grouped code from one local player's Live gamertag, profile region and a
 * caller-supplied key. UpdateSerial, run by the indexed constructor and the GamerIndex setter,
 * folds those strings into a 64-bit value. GetSerialNumber then maps that value through a fixed
 * character table. A value of zero, left by the key-only constructor or when no profile is read,
 * gives an empty string.
 */
using System;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework;

namespace Libs.Util.SerialNumber
{
	public class SerialNumber
	{
		// Private members:
		private long			m_serialNumber;
		private SignedInGamer	m_signedInGamer;
		private PlayerIndex		m_gamerIndex;

		/// <summary>
		/// Five groups of five characters, with dashes at 5, 11, 17 and 23.
		/// </summary>
		char[]					m_serialChars	= new char[29];
		char[]					m_charArray		= ("MDTGV5EIDZ45JFYVJR84KJR87HJNP98W487R2DWZQPPLILMKIUHJ3YQHZPZ3L93LIJSD1348"
													+ "9WNDSAV67IAFE867TRQVL87LSLIRYBIL7TV84754YUBHERGI67BT54GTRHJI7FTFYGULIYTFJVYTRFCCRDD"
													+ "3SE21344G89UKNUTBJTHVCERXERZW2EWQERSR32DTRCYVRBKUNJI7TTVSDF8L7Y4UIHTSJFMBNFSKDUFS"
													+ "DYKJB4ET3W3SWEMDTGFV").ToCharArray();

		public SerialNumber(string encryptionKey)
		{
			m_gamerIndex		= PlayerIndex.One;
			m_serialNumber		= 0;
			m_encryptionKey		= encryptionKey;
		}

		public SerialNumber(PlayerIndex gamerIndex, string encryptionKey)
		{
			m_gamerIndex = gamerIndex;
			m_encryptionKey = encryptionKey;

			UpdateSerial();
		}

		public PlayerIndex GamerIndex
		{
			get { return m_gamerIndex; }
			set
			{
				m_gamerIndex = value;
				UpdateSerial();
			}
		}

		private string	m_encryptionKey;

		public string GetSerialNumber()
		{
			if (m_serialNumber == 0)
				return string.Empty;

			for (int outer = 0; outer < 5; outer++)
			{
				for (int inner = 0; inner < 5; inner++)
				{
					int where = outer * 6 + inner;
					// Each position reads two bits further along and adds its own index, keeping
					// the low byte as the table index: position 8 (group 1, char 2) shifts by 16
					// and adds 8.
					byte pos = (byte)((m_serialNumber >> (where * 2)) + where);
					m_serialChars[where] = m_charArray[pos];
				}
				if (outer != 4)
					m_serialChars[(outer + 1) * 6 - 1] = '-';
			}
			string serial = new string(m_serialChars);
			return serial;
		}

		private void UpdateSignedInGamers(PlayerIndex gamerIndex)
		{
			try
			{
				// Empty slots or lookup errors leave m_signedInGamer null, which UpdateSerial
				// treats as no serial.
				m_signedInGamer = Gamer.SignedInGamers[m_gamerIndex];
			}
			catch 
			{
				m_signedInGamer = null;
			}
		}

		private void UpdateSerial()
		{
			m_serialNumber = 0;
			UpdateSignedInGamers(m_gamerIndex);
			if (m_signedInGamer != null && m_signedInGamer.IsSignedInToLive)
			{
				GamerProfile profile = null;
				try
				{
					profile = m_signedInGamer.GetProfile();
				}
				catch (System.Exception) { }
				if (profile != null)
				{
					string region = profile.Region.EnglishName;
					bool metric = profile.Region.IsMetric;
					string gamertag = m_signedInGamer.Gamertag;

					// Seed 1 so the first multiplication keeps the character product: with
					// gamertag "Ab" and region "Canada", step one gives 65 * 67 = 4355.
					m_serialNumber = 1;

					for (int i = 0; i < gamertag.Length; ++i)
					{
						int index = i % region.Length;
						// Multiplies while the value is below 2^60 (or negative); past that it
						// xor-mixes the value with itself shifted left and adds the two
						// characters.
						if (m_serialNumber >> 60 <= 0)
						{
							m_serialNumber *= gamertag[i] * region[index];
						}
						else
						{
							m_serialNumber ^= (m_serialNumber << 1);
							m_serialNumber += region[index] + gamertag[i % gamertag.Length];
						}
					}

					for (int i = 0; i < region.Length; ++i)
					{
						int index = i % gamertag.Length;
						if (m_serialNumber >> 60 <= 0)
						{
							m_serialNumber *= region[i] * gamertag[index];
						}
						else
						{
							m_serialNumber ^= (m_serialNumber << 1);
							m_serialNumber += region[i] + gamertag[index];
							if (metric)
							{
								m_serialNumber += region[i] << 8;
							}
						}
					}
					// The key is folded in last by the same rules, so the code depends on the key
					// as well as the player.
					for (int i = 0; i < m_encryptionKey.Length; ++i)
					{
						int index = i % gamertag.Length;
						if (m_serialNumber >> 60 <= 0)
						{
							m_serialNumber *= m_encryptionKey[i] * gamertag[index];
						}
						else
						{
							m_serialNumber ^= (m_serialNumber << 1);
							m_serialNumber += m_encryptionKey[i] + gamertag[index];
							if (metric)
							{
								m_serialNumber += m_encryptionKey[i] << 8;
							}
						}
					}
				}
			}
		}
	}
}
