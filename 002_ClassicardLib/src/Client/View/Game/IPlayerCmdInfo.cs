namespace ClassicardLib.Client.View.Game
{
	public interface IPlayerCmdInfo
	{
		bool IsActive						{ get; }
		bool AllowPass						{ get; }		// Per default true
	}
}
