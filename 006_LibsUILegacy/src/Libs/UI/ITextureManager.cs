/*
 * Shared rendering services for UI code. IBaseServices bundles the graphics device, content
 * manager, sprite batch and a texture manager. ITextureManager supplies the menu background and
 * arrow, a texture per controller button, and fonts in three sizes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Libs.UI
{
    /// <summary>
    /// The controller buttons that have a texture; ControllerButton takes one of these values.
    /// </summary>
    public enum ButtonTexture
    {
        Start,
        Back,
        A,
        B,
        X,
        Y,
        LT,
    }
    public interface IBaseServices
    {
        GraphicsDevice Device
        {
            get;
        }

        ContentManager ContentMgr
        {
            get;
        }

        SpriteBatch SpriteBatch
        {
            get;
        }

        ITextureManager UITexMgr
        {
            get;
        }
    }

    public interface ITextureManager
    {
        Texture2D MenuBackground
        {
            get;
        }
        Texture2D MenuArrow
        {
            get;
        }
        Texture2D ControllerButton(ButtonTexture btn);
        SpriteFont Font
        {
            get;
        }
        SpriteFont FontSmall
        {
            get;
        }
        SpriteFont FontBig
        {
            get;
        }
    }

}
