/*
 * Loads and saves settings in a binary layout: an eight-byte magic number, an Int32 version, then
 * fields in version order. Read checks the magic and dispatches on the version to a per-version
 * reader that clamps the numeric fields. Each reader hands its struct to an Upgrade overload,
 * which copies it into the next version's struct and fills new fields from that version's
 * defaults. The chain ends when Upgrade of the version 4 struct yields a LegacySettings. Write
 * always emits the version 4 layout.
 */
using System;
using System.IO;

namespace Classicard.Storage
{
	internal class DeserializeSettings
	{
		/// <summary>
		/// Read throws when the first eight bytes, taken as a little-endian UInt64, differ from
		/// this value.
		/// </summary>
		public const ulong HEADER_MAGIC = 7237954493464276035UL;
		/// <summary>
		/// Write stamps this number, so it must match the field order that Write emits and
		/// ReadVersion4 expects.
		/// </summary>
		public const int CURRENT_VERSION = 4;

		/// <summary>
		/// The field order of each struct matches the order in which its reader consumes them from
		/// the stream.
		/// </summary>
		public struct CardGameSettings2
		{
			public bool bMusic;
			public bool bSoundFX;
			public bool bKeyRepeat;
		}

		public struct CardGameSettings3
		{
			public bool bMusic;
			public bool bSoundFX;
			public bool bKeyRepeat;
			public int cardNumber;
		}

		public struct CardGameSettings4
		{
			public bool bMusic;
			public bool bSoundFX;
			public bool bKeyRepeat;
			public int cardNumber;
			public int cardNumberFront;
		}

		public static LegacySettings Read(BinaryReader reader) {
			// Rewinds before reading, so the stream must be seekable.
			reader.BaseStream.Position = 0;

			// Default settings...
			LegacySettings settings = GetDefaultSettings();

			// Read header
			ulong headerMagic = reader.ReadUInt64();
			if (headerMagic != HEADER_MAGIC)
				throw new Exception();
			int version = reader.ReadInt32();
			switch (version) {
			case 2: settings = ReadVersion2(reader); break;
			case 3: settings = ReadVersion3(reader); break;
			case 4: settings = ReadVersion4(reader); break;
			// Any other version, including 1, returns defaults instead of throwing.
			default: settings = GetDefaultSettings(); break;
			}

            return settings;
		}

		public static void Write(Stream stream, LegacySettings currentSettings) {
			stream.Position = 0;
			// Disposing the BinaryWriter also closes the stream. Bools take one byte each, so a
			// record is 23 bytes: 8 + 4 + 3 + 4 + 4.
			using (BinaryWriter writer = new BinaryWriter(stream)) {
				writer.Write(HEADER_MAGIC);
				writer.Write(CURRENT_VERSION);
				writer.Write(currentSettings.bMusic);
				writer.Write(currentSettings.bSoundFX);
				writer.Write(currentSettings.bKeyRepeat);
                writer.Write(currentSettings.cardNumber);
                writer.Write(currentSettings.cardNumberFront);
            }
		}

		public static LegacySettings ReadVersion2(BinaryReader reader) {
			CardGameSettings2 settings;
			settings.bMusic = reader.ReadBoolean();
			settings.bSoundFX = reader.ReadBoolean();
			settings.bKeyRepeat = reader.ReadBoolean();
            return Upgrade(settings);
		}

		public static LegacySettings ReadVersion3(BinaryReader reader) {
			CardGameSettings3 settings = new CardGameSettings3();
			settings.bMusic = reader.ReadBoolean();
			settings.bSoundFX = reader.ReadBoolean();
			settings.bKeyRepeat = reader.ReadBoolean();
            settings.cardNumber = reader.ReadInt32();
            // Clamps to 0..5: a stored 9 becomes 5 and -3 becomes 0.
            settings.cardNumber = Math.Max(0, settings.cardNumber);
            settings.cardNumber = Math.Min(5, settings.cardNumber); // Max 5...
            return Upgrade(settings);
		}

		public static LegacySettings ReadVersion4(BinaryReader reader) {
			CardGameSettings4 settings = new CardGameSettings4();
			settings.bMusic = reader.ReadBoolean();
			settings.bSoundFX = reader.ReadBoolean();
			settings.bKeyRepeat = reader.ReadBoolean();
            settings.cardNumber = reader.ReadInt32();
            settings.cardNumber = Math.Max(0, settings.cardNumber);
            settings.cardNumber = Math.Min(5, settings.cardNumber); // Max 5...
            settings.cardNumberFront = reader.ReadInt32();
            // Clamps to 0..1, so a stored 7 becomes 1.
            settings.cardNumberFront = Math.Max(0, settings.cardNumberFront);
            settings.cardNumberFront = Math.Min(1, settings.cardNumberFront);
            return Upgrade(settings);
		}

		public static LegacySettings Upgrade(CardGameSettings4 settings) {
			LegacySettings result = new LegacySettings();
			// This is the last step of every upgrade chain, so every reader returns version 4.
			result.version = 4;
			result.bMusic = settings.bMusic;
			result.bSoundFX = settings.bSoundFX;
			result.bKeyRepeat = settings.bKeyRepeat;
			result.cardNumber = settings.cardNumber;
			result.cardNumberFront = settings.cardNumberFront;
			return result;
		}

		public static LegacySettings Upgrade(CardGameSettings3 settings) {
			// cardNumberFront, absent in version 3, keeps its default of 0.
			CardGameSettings4 upgraded = GetDefaultSettings4();
			upgraded.bMusic = settings.bMusic;
			upgraded.bSoundFX = settings.bSoundFX;
			upgraded.bKeyRepeat = settings.bKeyRepeat;
			upgraded.cardNumber = settings.cardNumber;
			return Upgrade(upgraded);
		}

		public static LegacySettings Upgrade(CardGameSettings2 settings) {
			// cardNumber, absent in version 2, keeps its default of 0.
			CardGameSettings3 upgraded = GetDefaultSettings3();
			upgraded.bMusic = settings.bMusic;
			upgraded.bSoundFX = settings.bSoundFX;
			upgraded.bKeyRepeat = settings.bKeyRepeat;
			return Upgrade(upgraded);
		}

		public static LegacySettings Upgrade(DeserializeVersion1.CardGameSettings settings) {
			// Version 1 has no bKeyRepeat, so it keeps the default true; the version 1 version
			// field is ignored.
			CardGameSettings2 upgraded = GetDefaultSettings2();
			upgraded.bMusic = settings.bMusic;
			upgraded.bSoundFX = settings.bSoundFX;
			return Upgrade(upgraded);
		}

		public static CardGameSettings4 GetDefaultSettings4() {
			CardGameSettings4 settings;
			settings.bMusic = true;
			settings.bSoundFX = true;
			settings.bKeyRepeat = true;
            settings.cardNumber = 0;
            settings.cardNumberFront = 0;
            return settings;
		}

		public static CardGameSettings3 GetDefaultSettings3() {
			CardGameSettings3 settings;
			settings.bMusic = true;
			settings.bSoundFX = true;
			settings.bKeyRepeat = true;
            settings.cardNumber = 0;
            return settings;
		}

		public static CardGameSettings2 GetDefaultSettings2() {
			CardGameSettings2 settings;
			settings.bMusic = true;
			settings.bSoundFX = true;
			settings.bKeyRepeat = true;
            return settings;
		}

		public static LegacySettings GetDefaultSettings() {
			// Built through the upgrade chain, so the defaults match those of GetDefaultSettings4.
			LegacySettings settings = Upgrade(GetDefaultSettings2());
            settings.cardNumber = 0;
            return settings;
		}
	}
}
