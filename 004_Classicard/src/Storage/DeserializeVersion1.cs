/*
 * Reads and writes the XML settings format through XmlSerializer. Read rewinds and deserializes;
 * if the XML cannot be parsed, it returns version 1 with music and sound effects on. write saves
 * only the version 1 fields, dropping bKeyRepeat and both card numbers, and silently ignores
 * serialization failures.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace Classicard.Storage
{
	public class DeserializeVersion1
	{
		[Serializable]
		public struct CardGameSettings
		{
			public int version;
			public bool bMusic;
			public bool bSoundFX;
		};

		public static CardGameSettings Read(Stream stream) {
			stream.Position = 0;
			CardGameSettings settings = new CardGameSettings();
			XmlSerializer serializer = new XmlSerializer(typeof(CardGameSettings));
			try {
				settings = (CardGameSettings)serializer.Deserialize(stream);
			}
			catch (System.InvalidOperationException) {
				settings.version = 1;
				settings.bMusic = true;
				settings.bSoundFX = true;
			}

			return settings;
		}

		public static void write(Stream stream, LegacySettings currentSettings) {
			stream.Position = 0;
			CardGameSettings settings;
			settings.version = 1;
			settings.bMusic = currentSettings.bMusic;
			settings.bSoundFX = currentSettings.bSoundFX;
            XmlSerializer serializer = new XmlSerializer(typeof(CardGameSettings));
			try {
				serializer.Serialize(stream, settings);
			}
			catch (System.InvalidOperationException) {
			}
		}
	}
}
