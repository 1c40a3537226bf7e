/*
 * Declares only a private vertex struct holding a position and an int OldIdx.
 */
using Libs.Render;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ClassicardLib.Client.View.Game
{
	public class CardGenerator
	{
		struct VertexInfo
		{
			public Vector3 Pos;
			public int OldIdx;
		}
	}
}
