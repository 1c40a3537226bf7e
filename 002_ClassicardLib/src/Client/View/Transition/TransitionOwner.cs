/*
 * Which game-view collection owns a transition state; NotSet is zero.
 */
namespace ClassicardLib.Client.View.Transition
{
	public enum TransitionOwner
	{
		NotSet = 0,
		GameViewSimplePlayerHand,
		GameViewSimplePlayerTricks,
		GameViewSimplePlayerBids,
		GameViewSimpleDeck,
		GameViewSimplePile
	}
}
