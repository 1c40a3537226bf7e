namespace ClassicardLib.Client.View.Game
{
	public interface IGameInfoArea
	{
		void WriteLine(string str);
	}
}
