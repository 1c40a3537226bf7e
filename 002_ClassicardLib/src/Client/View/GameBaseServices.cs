using Microsoft.Xna.Framework;
using LibsUi = Libs.UI;
using LibsUiLegacy = Libs.UI.Legacy;
using LibsUiGame = Libs.UI.Legacy.Game;
using LibsRender = Libs.Render;
using UnaInput = BeltaRo.Input;

namespace ClassicardLib.Client.View
{
	/// <summary>
	/// The view services with the game's own options, texture manager and sounds.
	/// </summary>
	public class GameBaseServices : LibsUi.Legacy.ViewBaseServices
	{
		Persistence.IGameOptions m_options;
		/// <summary>
		/// The base's texture manager, as the game's; it hides the base field of the same name.
		/// </summary>
		IGameTextureManager m_texMgr;
		GameSoundMgr m_soundEffects;

		/// <summary>
		/// The options are the storage manager's table, so they follow each profile it loads.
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
