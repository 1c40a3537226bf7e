using Lib.Storage.Framework;
using Libs.Audio.Sound.Plain;
using Libs.Net;
using Libs.Render;
using Lib.Storage.Persistent;

namespace ClassicardLib.Client.Persistence
{
    /// <summary>
    /// Persistent game options; the explicit interface members forward events and update brackets
    /// to APersistent.
    /// </summary>
    public class GameOptions : APersistent, IGameOptions
    {
        event DPersistentContentChanged IGameOptions.OnChanged
        {
            add { base.OnChanged += value; }
            remove { base.OnChanged -= value; }
        }
        /// <summary>
        /// Call BeginUpdate and EndUpdate in pairs around a batch of changes.
        /// </summary>
        void IGameOptions.BeginUpdate()
        {
            base.BeginUpdate();
        }
        void IGameOptions.EndUpdate()
        {
            base.EndUpdate();
        }
    }
}
