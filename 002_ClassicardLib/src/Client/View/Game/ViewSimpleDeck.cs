namespace ClassicardLib.Client.View.Game
{
	/// <summary>
	/// Holds the texture manager; Update and Draw currently do nothing.
	/// </summary>
	public class ViewSimpleDeck
	{
		IGameTextureManager m_texMgr = null;

		#region Update/Draw

		public void Update()
		{
		}

		public void Draw()
		{
		}

		#endregion
	}
}
