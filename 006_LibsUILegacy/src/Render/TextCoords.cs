/*
 * Pairs a string with the screen position it is drawn at.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;


namespace Libs.UI.Legacy.Render
{
    public struct TextCoords
    {
        public Vector2 pos;
        public string text;
    }

}
