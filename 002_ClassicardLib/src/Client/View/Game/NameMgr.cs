namespace ClassicardLib.Client.View.Game
{
	// NameMgr to have a central place for creating (player) uses entered / configured names.
	internal class NameMgr 
	{
		static readonly string[] g_strAIName =
		{
			"Skynet",
			"The Borg",
			"C3PO",
			"ArnoldS",
			"T900",
			"WallE",
			"Eve",
			"Chappie",
			"Bishop",
			"Robot #5"
		};
	}
}
