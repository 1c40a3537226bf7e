using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BeltaRo.Input
{
	/// <summary>
	/// Raised for a button going down (bPressed true, also for each repeat) or up (false).
	/// </summary>
	public delegate void DOnButtonStatusChanged(VirtualButtons btn, bool bPressed);

	/// <summary>
	/// Pads and keys seen as one set of VirtualButtons.
	/// </summary>
	public interface IVirtualGamepad
	{
		event DOnButtonStatusChanged OnButtonStatusChanged;
		bool ButtonRepeatEnabled { get; set; }
		bool IsConnected { get; }
		void AddMapping(PlayerIndex playerIndex);
		void AddMapping(Keys key, VirtualButtons btn);
		PlayerIndex SYS_SetControllingPlayerNow();
	}
}
