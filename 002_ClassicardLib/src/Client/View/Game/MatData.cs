using Microsoft.Xna.Framework.Graphics;

namespace ClassicardLib.Client.View.Game
{
	// Note: At the moment textures need to be 128x128 and are loaded with DefaultTextureLoader
	public enum MatType
	{
		Half = 0,
		Full
	}

	public struct MatData
	{
		public Texture2D BottomTexture;					// BLURRED! 
		public Texture2D SideTexture;					// NOT blured!
		public MatType matType; 
	}
}
