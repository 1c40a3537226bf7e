using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using ClassicardLib.Client.Persistence;

using Libs.UI.Hierarchy;
using Libs.UI.Legacy;

namespace ClassicardLib.Client.View
{
	public class GameMenuConfig : IMenuConfig
	{
		IGameOptions m_options;
		Viewport m_viewport;

		Point m_defaultMenuOffset;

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
