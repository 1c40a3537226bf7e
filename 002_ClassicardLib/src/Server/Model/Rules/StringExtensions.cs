namespace ClassicardLib.Server.Model.Rules
{
	/// <summary>
	/// Helpers for the texts of house rules.
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// A house rule text written in the code, such as "Free".SLT(): it is shown as it is.
		/// </summary>
		public static string SLT(this string text)
		{
			return text;
		}
	}
}
