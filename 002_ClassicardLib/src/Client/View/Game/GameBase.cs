using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using ClassicardLib.Client.Model;
using ClassicardLib.Facade.Model;

using BeltaRo.Concepts;
using BeltaRo.Input;
using BeltaRo.Transition;

namespace ClassicardLib.Client.View.Game
{
	public partial class MenuBase
	{
		IGameTextureManager m_texMgr;
		IGame m_game;
		byte m_connId;

		bool m_bIsActive;

		SpriteFont m_font;
		TransitionValue m_alpha;

		#region Properties
		public bool IsActive { get { return m_bIsActive; } set { m_bIsActive = value; } }

		/// <summary>
		/// Size is held by the backing menu, not by this class.
		/// </summary>
		protected int Width { get { return m_blackMenu.Width; } set { m_blackMenu.Width = value; } }

		protected int Height { get { return m_blackMenu.Height; } set { m_blackMenu.Height = value; } }

		public Rectangle ScreenSpaceRect { get { return m_blackMenu.ScreenSpaceRect; } }

		protected float Alpha { get { return m_alpha.Value; } set { m_alpha.Value = value; } }

		protected GameBaseServices BaseServices { get { return m_baseServices; } }

		protected IGameTextureManager TexMgr { get { return m_texMgr; } }

		protected SpriteBatch SpriteBatch { get { return m_spriteBatch; } }

		protected SpriteFont Font { get { return m_font; } }

		protected IPlayer Player { get; }

		protected IPlayer PlayerCmd { get; }
		#endregion Properties


		public virtual bool OnButtonStatusChanged(VirtualButtons btn, bool bPressed)
		{
			return false;
		}

		/// <summary>
		/// Alpha is applied before it is advanced, so the drawn value trails the transition by one
		/// update.
		/// </summary>
		public virtual void Update()
		{
			if (IsActive)
			{
				m_blackMenu.Alpha = m_alpha.Value;
				m_alpha.Update();
			}
		}

		public virtual void Draw()
		{
			// Inactive menus draw nothing.
			if (IsActive)
			{
				m_blackMenu.Draw();
			}
		}
	}

	public class HudConfig
	{
	}
}
