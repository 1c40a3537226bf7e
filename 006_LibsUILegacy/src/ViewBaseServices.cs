/*
 * Bundles the graphics device, content manager, console, storage, service container, texture and
 * sound managers and menu config passed in by the caller. It also owns a sprite batch, a random
 * generator and a rumble helper. Dialogs read their font, device, content and storage through it.
 * The properties return the stored references without checks.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Libs.Render;
using Libs.Storage;
using Libs.UI.Legacy;
using BeltaRo.components;
using BeltaRo.Math2;
using Libs.Util.Rumble;

namespace Libs.UI.Legacy
{
    public class ViewBaseServices : IBaseServices
    {
        public ViewBaseServices(GraphicsDevice device, Microsoft.Xna.Framework.Content.ContentManager contentMgr, UConsole console,
                            StorageMgr storageMgr, GameServiceContainer service, ITextureManager texMgr,
                            ISoundManager soundMgr, IMenuConfig menuConfig)
        {
            m_device = device;
            m_contentMgr = contentMgr;
            m_console = console;
            m_storageMgr = storageMgr;
            m_service = service;
            m_texMgr = texMgr;
            m_soundMgr = soundMgr;
            m_menuConfig = menuConfig;
            // Seeds the generator from the current tick count cast to uint, so each run gets a
            // different sequence; the unchecked cast keeps only the low 32 bits.
            m_randomizer.Seed((uint)DateTime.Now.Ticks);
            // The sprite batch is created after the device is stored and is bound to that device.
            m_spriteBatch = new SpriteBatch(m_device);
        }

        #region IBaseServices member
        public GraphicsDevice Device { get { return m_device; } }
        public Microsoft.Xna.Framework.Content.ContentManager ContentMgr { get { return m_contentMgr; } }
        public UConsole Console { get { return m_console; } }
        /// <summary>
        /// Forwards to the sound manager, so reading it requires a non-null sound manager.
        /// </summary>
        public Libs.Audio.AudioMgr AudioMgr { get { return m_soundMgr.AudioMgr; } }
        public MersenneTwister Randomizer { get { return m_randomizer; } }
        public StorageMgr StorageMgr { get { return m_storageMgr; } }
        public GameServiceContainer Service { get { return m_service; } }
        public SpriteBatch SpriteBatch { get { return m_spriteBatch; } }
        public ITextureManager UITexMgr { get { return m_texMgr; } }
        public ISoundManager SoundMgr { get { return m_soundMgr; } }
        private MersenneTwister m_randomizer = new MersenneTwister();
        private Rumble m_rumble = new Rumble();
        public Rumble Rumble { get { return m_rumble; } }
        public IMenuConfig Config { get { return m_menuConfig; } }
        #endregion

        #region Private Member
        private GraphicsDevice m_device = null;
        private Microsoft.Xna.Framework.Content.ContentManager m_contentMgr = null;
        private UConsole m_console = null;
        private StorageMgr m_storageMgr = null;
        private GameServiceContainer m_service = null;
        protected ITextureManager m_texMgr = null;
        private SpriteBatch m_spriteBatch = null;
        private ISoundManager m_soundMgr = null;
        private IMenuConfig m_menuConfig = null;
        #endregion
    }
}
