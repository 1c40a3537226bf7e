using Microsoft.Xna.Framework;
using BeltaRo.Transition;

// This interface is used to identify classes with very similar
// interfaces which contain classes implementing IState which
// should be handled similarly.

// Class Owner is used to avoid mixing TransitionStates table entries
// which would be invalid when switching from one class to another.
// Note: Class Owner has to be set by each class inheriting from the
//       object implementing Properties.

namespace ClassicardLib.Client.View.Transition
{
	public interface ITransitionState
	{
		TransitionOwner OwnerId														{ get; set; }
		int OwnerValue																{ get; set; }
		Vector4 Color																{ get; set; }
		Vector4 ColorOverlay														{ get; set; }
		Vector3 Angle																{ get; set; }
		Vector3 Position															{ get; set; }
		Vector3 Scale																{ get; set; }
		void Update();
	}
}
