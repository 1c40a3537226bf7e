/*
 * Pixel size of one card cell in the card atlas; CardRender steps its source rectangles by these
 * values.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using ClassicardLib.Facade.Model;


namespace ClassicardLib.Client.View
{
    public class TexCardSize
    {
		public const int CARD_WIDTH		= 150;
		public const int CARD_HEIGHT	= 213;
    }

}
