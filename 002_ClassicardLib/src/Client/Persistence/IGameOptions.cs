using Libs.Net;
using Libs.Render;
using Lib.Storage.Persistent;
using ClassicardLib.Client.View;
using ClassicardLib.Client.View.Game;
using Libs.Util.Rumble;

namespace ClassicardLib.Client.Persistence
{
    public delegate void DGameOptionsChanged();

    public interface IGameOptions
    {
        event DPersistentContentChanged OnChanged;

        void SetToDefault();

        /// <summary>
        /// The min and max pairs give the valid ranges for the card and background indices.
        /// </summary>
        int CardNumberFrontMin { get; }

        int CardNumberFrontMax { get; }

        int CardNumberBackMin { get; }

        int CardNumberBackMax { get; }

        int BackgroundMin { get; }

        int BackgroundMax { get; }

        bool Music { get; set; }

        bool SoundFX { get; set; }

        bool KeyRepeat { get; set; }

        int CardNumberBack { get; set; }

        int CardNumberFront { get; set; }

        Libs.Util.Rumble.GameOptionRumbleSetting Rumble { get; set; }

        /// <summary>
        /// The setting for the mats.
        /// </summary>
        GameOptionMatsSetting Mats { get; set; }
        
        /// <summary>
        /// The value of the background.
        /// </summary>
        TextureBGtype Background { get; set; }

        /// <summary>
        /// Setting to make the player frames (boxes) more or less transparent.
        /// A value of 0 means totally transparent - the player frames won't render
        /// at all.
        /// A value of 100 means they won't be transparent at all.
        /// </summary>
        int FrameAlpha { get; set; }

        /// <summary>
        /// How wide to draw the play area.
        /// This value should always be 100 or greater.
        /// 100 assumes the materials (felt) is originally for an 800x600 screen.
        /// If you set it larger, it slices off the edges of the materials (felt)
        /// and stretches it larger.
        /// This is done to create the effect of zooming in.
        /// 
        /// This type of behaviour is easy to create a PC, since that's where
        /// the materials for the zoomed in versions are draw5n for.
        /// On Xbox, the materials are drawn for 800x600, so in order to get something
        /// better looking we slice off the edges, and pretend it's a zoom.
        /// </summary>
        int IngameZoom { get; set; }

        /// <summary>
        /// At load time, we keep track of which version is stored in the game prefs.  
        /// When may move to a new version, new settings may be automatically added, 
        /// and migrated.  Or, certain items may be migrated into account storage.  
        /// 
        /// This keeps track of what the newest version we know about is, when we first load.  
        /// This is important, as game prefs writing happen periodically, and you may want to
        /// run code (one time) to migrate or normalize something.  Just check the value of
        /// OldestKnownVersion when you first load, to decide what code to execute (one time.)
        /// </summary>
        int OldestKnownVersion { get; }

        /// <summary>
        /// Enable or disable player particle fx.
        /// </summary>
        bool EnablePlayerParticles { get; set; }

        /// <summary>
        /// Brackets a batch of option changes and must always be called in pairs.
        /// </summary>
        void BeginUpdate();
        void EndUpdate();
    }
}
