/*
 * Choices for how table mats look: off, dark, glass or classic.
 */
namespace ClassicardLib.Client.View.Game
{
	public enum GameOptionMatsSetting
	{
		Off = 0,
		Dark,
		Glass,
		Classic
	}
}
