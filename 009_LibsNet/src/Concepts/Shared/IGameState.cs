using Libs.Net.Shadow;

namespace Libs.Net.Concepts.Shared
{
	/// <summary>
	/// A replicated part of the game's state, told when a new state has been read into it.
	/// </summary>
	public interface IGameState : IShadowable
	{
		/// <summary>
		/// Called on a client after every object of a packet has read its state, so references
		/// between them are in place.
		/// </summary>
		void DeserializationComplete();
	}
}
