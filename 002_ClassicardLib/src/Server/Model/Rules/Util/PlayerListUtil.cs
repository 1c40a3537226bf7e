/*
 * Declares the public class PlayerListUtil, which has no members.
 */
using Libs.Net.Concepts.Facade;

namespace ClassicardLib.Server.Model.Rules.Util
{
	public class PlayerListUtil
	{
	}
}
