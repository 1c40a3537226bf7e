/*
 * A client player proxy that takes all of its behaviour from ProxyBase.
 */
using Libs.Net.Shadow;

namespace ClassicardLib.Client.Model.Proxy
{
    public class PlayerProxy : ProxyBase
    {
    }
}
