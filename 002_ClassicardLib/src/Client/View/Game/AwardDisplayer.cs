namespace ClassicardLib.Client.View.Game
{
    /// <summary>
    /// The popup that announces an unlocked award during a game; GameAwards draws it each frame.
    /// Its drawing comes with the game view's drawing.
    /// </summary>
    internal class AwardDisplayer
    {
        public void Draw()
        {
        }
    }
}
