/*
 * Client copy of a deck whose public methods let outside code fire the base class's shuffle and
 * deal notifications.
 */
using Libs.Net.Shadow;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model
{
	public class DeckShadow : DeckBase
	{
		public DeckShadow() : base(ShadowConstructorOnly.Instance)
		{
		}


		public void ProxiedSendOnShuffle()
		{
			SendOnShuffle();
		}


		//Called by Proxy
		public void ProxiedSendOnDeal()
		{
			SendOnDeal();
		}
	}
}
