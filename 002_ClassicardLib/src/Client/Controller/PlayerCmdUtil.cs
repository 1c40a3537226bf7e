/*
 * An empty class that has only a parameterless constructor.
 */
using Libs.UI.Legacy;
using Libs.Util.Rumble;
using Libs.Render;

namespace ClassicardLib.Client.Controller
{
    public class PlayerCmdUtil
    {
        public PlayerCmdUtil()
        {
        }
    }
}
