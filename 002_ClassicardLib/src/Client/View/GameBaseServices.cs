using Microsoft.Xna.Framework;
using LibsUi = Libs.UI;
using LibsUiLegacy = Libs.UI.Legacy;
using LibsUiGame = Libs.UI.Legacy.Game;
using LibsRender = Libs.Render;
using UnaInput = BeltaRo.Input;

namespace ClassicardLib.Client.View
{
	public class GameBaseServices : LibsUi.Legacy.ViewBaseServices
	{
		Persistence.IGameOptions m_options;
		new IGameTextureManager m_texMgr;
		GameSoundMgr m_soundEffects;

		/// <summary>
		/// The services of the library's views, with the game's textures and sounds; the options
		/// are the ones the storage manager keeps.
		/// </summary>
		public GameBaseServices(Microsoft.Xna.Framework.Graphics.GraphicsDevice device, Microsoft.Xna.Framework.Content.ContentManager contentMgr,
			BeltaRo.components.UConsole console, Libs.Storage.StorageMgr storageMgr, GameServiceContainer service,
			IGameTextureManager texMgr, GameSoundMgr soundMgr, LibsUiLegacy.IMenuConfig menuConfig)
			: base(device, contentMgr, console, storageMgr, service, texMgr, soundMgr, menuConfig)
		{
			m_options = storageMgr.Get<Persistence.IGameOptions>();
			m_texMgr = texMgr;
			m_soundEffects = soundMgr;
		}

		public Persistence.IGameOptions Options			{ get { return m_options; } }
		public IGameTextureManager TexMgr				{ get { return m_texMgr; } }
		public GameSoundMgr SoundEffects				{ get { return m_soundEffects; } }
	}
}
