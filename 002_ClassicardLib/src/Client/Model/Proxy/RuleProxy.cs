/*
 * The proxy registered for the rules class; it adds no members to ProxyBase.
 */
using Libs.Util.Container;
using ClassicardLib.Facade.Model;
using Libs.Net.Shadow;

namespace ClassicardLib.Client.Model.Proxy {
    public class RuleProxy : ProxyBase {
    }
}
