namespace ClassicardLib.Client.View
{
	/// <summary>
	/// The table backgrounds, one texture each; the saved options store the value.
	/// </summary>
	public enum TextureBGtype
	{
		Default = 0,
		KoreanPaint,
		Wooden,
		Cover,
		CityNight,
		Blue
	}
}
