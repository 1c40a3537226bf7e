using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using ClassicardLib.Client.Persistence;

using Libs.UI.Legacy;

namespace ClassicardLib.Client.View
{
	public class GameMenuConfig : IMenuConfig
	{
		IGameOptions m_options;
		Viewport m_viewport;

		Point m_defaultMenuOffset;

		/// <summary>
		/// Menus start a tenth of the screen in from the left, inside the title-safe area, and at
		/// two fifths of its height, above the version text. The transition length of
		/// ClassicardLib.Config is in ms and is counted here in ticks, 60 a second. Controllers are
		/// watched in a release build; a debug build watches them only when Config asks for it.
		/// </summary>
		public GameMenuConfig(IGameOptions options, Viewport viewport)
		{
			m_options = options;
			m_viewport = viewport;
			m_defaultMenuOffset = new Point(viewport.Width / 10, viewport.Height * 2 / 5);
			DefaultForceCenterMenuX = ClassicardLib.Config.DefaultForceCenterMenuX;
			DefaultForceCenterMenuY = ClassicardLib.Config.DefaultForceCenterMenuY;
			MenuTransitionSteps = ClassicardLib.Config.MenuTransitionSteps * 60 / 1000;
			MonitorControllers = !Libs.Util.Config.DebugEnabled || ClassicardLib.Config.DebugMonitorControllers;
		}

		#region IMenuConfig Implementation

		public bool DefaultForceCenterMenuX { get; }
		public bool DefaultForceCenterMenuY { get; }
		public Point DefaultMenuOffset { get { return m_defaultMenuOffset; } }

		public int MenuTransitionSteps { get; }

		public bool MonitorControllers { get; }

		public bool KeyRepeat { get { return m_options.KeyRepeat; } }

		#endregion
	}
}
