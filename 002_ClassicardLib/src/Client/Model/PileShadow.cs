/*
 * A client-side pile made with the base's shadow-only constructor, with one public method that
 * forwards to the base's SendOnCardToPileFromPlayer.
 */
using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;
using Libs.Util;
using ClassicardLib.Facade.Model;
using ClassicardLib.Client.Model;
using ClassicardLib.Shared.Model;
using ClassicardLib.Server.Model;

namespace ClassicardLib.Client.Model
{
	public class PileShadow : PileBase
	{
		public PileShadow()
			: base(ShadowConstructorOnly.Default)
		{
		}

		public void ProxiedSendOnCardToPileFromPlayer()
		{
			SendOnCardToPileFromPlayer();
		}
	}
}
