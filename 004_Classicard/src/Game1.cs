/*
 * Sets up the game window, storage and shared services, then runs every frame through a stack of
 * views held by a ViewMgr. The constructor configures graphics, the storage manager and the debug
 * components. LoadContent reads the saved options, builds the GameBaseServices that every view
 * shares, and pushes the first views. Update and Draw use m_baseServices and m_viewMgr, so they
 * depend on LoadContent having run first. When the view stack becomes empty, the game exits.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;

using BeltaRo.components;

using Libs.UI;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Dialogs;
using Libs.UI.Legacy.View;
using Libs.Util;
using ClassicardLib.Client.Model;
using ClassicardLib.Client.Persistence;
using ClassicardLib.Client.View;
using ClassicardLib.Client.View.Game;
using ClassicardLib.Client.View.Menu;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace Classicard
{
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Created in the constructor because XNA needs the device manager before Initialize and
        /// LoadContent run.
        /// </summary>
        GraphicsDeviceManager graphics;

        ViewMgr<GameBaseServices> m_viewMgr;
        UConsole m_console;

        /// <summary>
        /// Built in LoadContent and handed to every view. Update also ticks its audio and rumble
        /// managers each frame.
        /// </summary>
        GameBaseServices m_baseServices;

        Libs.Storage.StorageMgr m_storageMgr;

        /// <summary>
        /// Always false here, so LoadContent takes the menu branch unless this assignment is
        /// changed.
        /// </summary>
        bool m_bStartHeartsDirectly;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            GameHelper.SetResolution(graphics, false);
            graphics.PreferMultiSampling = true;
            // VSync is off only when debug is on and fast play is off. For example, DebugEnabled
            // true and FastPlayEnabled false gives !(true && true), which is false. Every other
            // combination keeps VSync on.
            graphics.SynchronizeWithVerticalRetrace = !(Config.DebugEnabled && !Config.FastPlayEnabled);
            Content.RootDirectory = "Content";

            // Debugging
            m_console = new UConsole(this);

            // Created in the constructor rather than in LoadContent, because LoadContent
            // immediately reads IGameOptions from this manager.
            m_storageMgr = new Libs.Storage.StorageMgr(new ClassicardLib.Client.Persistence.PersistenceRegistry(), "Classicard", null, new Classicard.Storage.DeserializeMgr());

            // guides and such
            Components.Add(new GamerServicesComponent(this));

            if (Config.DebugEnabled)
            {
                Components.Add(m_console);
                Components.Add(new FrameRateCounter(this));
            }

            m_bStartHeartsDirectly = false;

            if(Config.DebugSimulateTrialMode)
            {
                Guide.SimulateTrialMode = true;
            }
        }

        protected override void Initialize()
        {
            base.Initialize();
        }

        #region Load/UnloadContent
        protected override void LoadContent()
        {
            IGameOptions options = m_storageMgr.Get<IGameOptions>();
            GameMenuConfig menuConfig = new GameMenuConfig(options, GraphicsDevice.Viewport);
            GameTextureMgr texMgr = new GameTextureMgr(GraphicsDevice, Content, Services, options);
            GameSoundMgr soundMgr = new GameSoundMgr();
            m_baseServices = new GameBaseServices(GraphicsDevice, Content, m_console, m_storageMgr, Services, texMgr, soundMgr, menuConfig);
            SpriteFont font = texMgr.Font;

            // Skips the menus and pushes a local Hearts game, with player one set as the
            // controlling player.
            if (m_bStartHeartsDirectly)
            {
                IRuleSetInfo info = ServerInfo.GetRuleSet(RuleSet.Hearts);
                InputConfig.SYS_SetControllingPlayer(PlayerIndex.One);
                m_viewMgr = new ViewMgr<GameBaseServices>(m_baseServices);
                m_viewMgr.SecurePush(new ViewGame(m_baseServices,
                     new NetSessionConfig(PlayerIndex.One, NetworkSessionType.Local, true),
                     new ServerConfig(info, true),
                     null));
            }
            else
            {
                m_viewMgr = new ViewMgr<GameBaseServices>(m_baseServices);
                // Picks the wide background or the 4:3 one to match the screen shape.
                string bkgFile = GameHelper.IsWideScreen ? "Textures/MenuBackground" : "Textures/MenuBackground43";
                m_viewMgr.SecurePush(new MenuBackground(m_baseServices, bkgFile, ModelVersionDesc.Get(8), "Textures\\Trialpromo", true));
                m_viewMgr.SecurePush(new Classicard.Menu.MenuRender(m_baseServices));
                // The splash image is pushed last, after the background and the main menu.
                m_viewMgr.SecurePush(new ImageView(m_baseServices.Device, m_baseServices.TexMgr.Splash, 2));
            }
        }

        protected override void UnloadContent()
        {
        }
        #endregion
        protected override void Update(GameTime gameTime)
        {
            if (m_viewMgr.Count == 0)
            {
                this.Exit();
            }
            else
            {
                // When the manager returns false, ResetElapsedTime stops XNA's fixed-step loop
                // from running catch-up updates for the time that was lost.
                if (m_viewMgr.Update() == false)
                {
                    this.ResetElapsedTime();
                }
                // Keeps IsFixedTimeStep the opposite of FastPlayEnabled, and only writes it when
                // the two match. For example, fast play true with fixed step true sets fixed step
                // to false.
                if (Config.FastPlayEnabled == this.IsFixedTimeStep)
                {
                    this.IsFixedTimeStep = (Config.FastPlayEnabled == false);
                }
            }
            m_baseServices.AudioMgr.Update();
            m_baseServices.Rumble.Update();
            base.Update(gameTime);
        }

        /// <summary>
        /// A single shared array, reused every frame so the partial Clear below allocates nothing.
        /// </summary>
        private static Rectangle[] m_rects1 = new Rectangle[1];

        protected override void Draw(GameTime gameTime)
        {
            this.GraphicsDevice.Clear(Color.Black);
            m_viewMgr.Draw();
            if (!Libs.Net.Config.UseXNANetworking)
            {
                m_rects1[0] = new Rectangle(5, 5, 10, 10);
                // Clears only the 10 by 10 pixel square at (5, 5), after the views have drawn.
                GraphicsDevice.Clear(ClearOptions.Target, Color.Cyan, 0f, 0, m_rects1);
            }

            GameHelper.Draw<GameBaseServices>(m_baseServices);
            base.Draw(gameTime);
        }
    }
}
