using Microsoft.Xna.Framework;
using LibsUi = Libs.UI;
using LibsUiInput = Libs.UI.Input;
using LibsUiLegacy = Libs.UI.Legacy;
using LibsUiGame = Libs.UI.Legacy.Game;
using LibsEngine = Libs.Engine;
using LibsRender = Libs.Render;
using UnaInput = BeltaRo.Input;

namespace ClassicardLib.Client.View
{
	public class GameBaseServices : LibsUi.Legacy.ViewBaseServices
	{
		public Persistence.IGameOptions Options			{ get { return m_options; } }
		public IGameTextureManager TexMgr				{ get { return m_texMgr; } }
		public GameSoundMgr SoundEffects				{ get { return m_soundEffects; } }
	}
}
