namespace ClassicardLib.Server.Model
{
	/// <summary>
	/// How the cards of a list are grouped: all in one group (None), or the cards of each move
	/// into the list as a new group (FormOnAdd, one group per trick).
	/// </summary>
	public enum CardGroupPolicy
	{
		None = 0,
		FormOnAdd
	}
}
