/*
 * Command info for a card selection: the allowed count range and the number now selected.
 */
namespace ClassicardLib.Client.View.Game
{
	public interface IPlayerCardSelectionInfo : IPlayerCmdInfo
	{
		int MinSelect						{ get; }
		int MaxSelect						{ get; }
		int NumCurrentlySelected			{ get; }
	}
}
