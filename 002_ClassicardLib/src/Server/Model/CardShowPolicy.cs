namespace ClassicardLib.Server.Model
{
	/// <summary>
	/// Whether the cards of a list are face up (Show) or face down (Hide).
	/// </summary>
	public enum CardShowPolicy
	{
		Show = 0,
		Hide
	}
}
