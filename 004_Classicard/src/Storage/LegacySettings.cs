/*
 * Flat in-memory settings; the Upgrade chain always stamps version 4.
 */
namespace Classicard.Storage
{
	public struct LegacySettings
	{
		public int version;
		public bool bMusic;
		public bool bSoundFX;
		public bool bKeyRepeat;
		public int cardNumber;
		public int cardNumberFront;
	}
}
