/*
 * A text area with a settable alpha that is updated, drawn and fed lines.
 */
namespace ClassicardLib.Client.View.Game
{
	public interface IGameInfoArea
	{
		float Alpha { get; set; }
		void Update();
		void Draw();
		void WriteLine(string str);
	}
}
