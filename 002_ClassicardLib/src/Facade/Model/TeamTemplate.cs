namespace ClassicardLib.Facade.Model
{
	public enum TeamTemplate
	{
		Individuals = 0,				// Duell, Threesome/Trialist, Foursome/Quartett, Six/Sixome -- avoid Fivesome!
		FreeStyle,
		NorthSouth_Vs_EastWest			// Only for 4 players to choose from
	}
}
