/*
 * Dictionary from scope key to shared connection info; ConnectionSharingManager keeps one per
 * thread.
 */
namespace RalleTro.WELTERIX.Common.DALC
{
    internal class SharableConnectionPool : System.Collections.Generic.Dictionary<SharableConnectionScopeKey, SharableConnectionInfo>
    {
        public SharableConnectionPool() : base()
        {
        }
    }
}
