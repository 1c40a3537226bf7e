/*
 * A server player proxy that takes all of its behaviour from ProxyBase.
 */
using Libs.Net.Shadow;

namespace ClassicardLib.Server.Model
{
    public class PlayerProxy : ProxyBase
    {
    }
}
