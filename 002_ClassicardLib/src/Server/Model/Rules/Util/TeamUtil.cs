namespace ClassicardLib.Server.Model.Rules.Util
{
    /// <summary>
    /// Helpers for team values such as bids.
    /// </summary>
    public class TeamUtil
    {
        public TeamUtil()
        {
        }
    }
}
