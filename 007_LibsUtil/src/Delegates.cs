/*
 * Callback signatures for the controlling-player events raised by InputConfig.
 */
namespace Libs.Util
{
	public delegate void DOnControllingPlayerCleared();
	public delegate void DOnControllingPlayerSet(Microsoft.Xna.Framework.PlayerIndex newPlayerIdx);
}
