using Libs.UI.Legacy;
using BeltaRo.UI.Widgets;
using Libs.UI.Legacy.View;
using Libs.UI;
using Libs.Render;
using ClassicardLib.Facade.Model;
using Libs.Util;
using Libs.Net;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.View.Menu
{
    public partial class MenuBackground : MenuBackgroundImage<GameBaseServices>
    {
        /// <summary>
        /// Suit symbols that rise slowly from the bottom of the screen and fade out.
        /// </summary>
        Libs.Render.Particles.ParticleSystemManager m_particleSystem;

        /// <summary>
        /// The picture with the version text in its corner (see MenuBackgroundImage), and the
        /// particles over it, drawn in screen pixels.
        /// </summary>
        public MenuBackground(GameBaseServices baseServices, string bkgFile, string versionText, string trialPromoTex, bool bScale)
            : base(baseServices, bkgFile, versionText, trialPromoTex, bScale)
        {
            Microsoft.Xna.Framework.Graphics.Viewport viewport = baseServices.Device.Viewport;
            Libs.Render.Particles.Basic.ParticleSystem particles = new Libs.Render.Particles.Basic.ParticleSystem(
                baseServices.Device, baseServices.ContentMgr, baseServices.TexMgr.GetPointSprite(TexPointSprite.Spades));
            Libs.Render.Particles.Emitter emitter = new Libs.Render.Particles.Emitter();
            emitter.EmitsPerFrame = 1.0f;
            // Pitch is measured from +Y, which points down the screen: a half turn sends them up.
            emitter.Pitch = Microsoft.Xna.Framework.MathHelper.Pi;
            emitter.PitchVar = 0.6f;
            emitter.Decay = 300.0f;
            emitter.DecayVar = 60.0f;
            emitter.Speed = 1.5f;
            emitter.SpeedVar = 0.5f;
            emitter.StartSize = 16.0f;
            emitter.EndSize = 48.0f;
            emitter.StartColor = new Microsoft.Xna.Framework.Vector4(1.0f, 1.0f, 1.0f, 0.3f);
            emitter.EndColor = new Microsoft.Xna.Framework.Vector4(1.0f, 1.0f, 1.0f, 0.0f);
            particles.EmitterEx = emitter;
            particles.Projection = Microsoft.Xna.Framework.Matrix.CreateOrthographicOffCenter(0, viewport.Width, viewport.Height, 0, 0, 1);
            particles.View = Microsoft.Xna.Framework.Matrix.Identity;
            particles.World = Microsoft.Xna.Framework.Matrix.CreateTranslation(viewport.Width / 2, viewport.Height, 0);
            m_particleSystem = new Libs.Render.Particles.ParticleSystemManager();
            m_particleSystem.Add(particles);
        }

        /// <summary>
        /// Particles advance before the base update; a null particle system is skipped, so the
        /// background still updates without it.
        /// </summary>
        public override void Update(IViewMgr viewMgr)
        {
            if (m_particleSystem != null)
            {
                m_particleSystem.Update();
            }

            base.Update(viewMgr);
        }

        public override void Draw()
        {
            // Base image draws first so the particles render on top of it.
            base.Draw();

            if (m_particleSystem != null)
            {
                m_particleSystem.Draw();
            }
        }
    }
}
