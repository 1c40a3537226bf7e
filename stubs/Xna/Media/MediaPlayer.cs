// Stand-in for the XNA Framework 3.x media namespace (shared/DESIGN.md §2): a file imports it and
// uses none of its types; there is no music player.
namespace Microsoft.Xna.Framework.Media
{
	public static class MediaPlayer
	{
	}
}
