/*
 * Shard selector that always returns the number it was built with, but never less than 1.
 */
using System.Data.SqlClient;
using RalleTro.WELTERIX.Common.DALC;
using Jalmevo.Shared.Diagnostics;

namespace Jalmevo.Shared.ConnectionScope
{
    public class ImmutableSimpleShardSelector : ISimpleShardSelector
    {
        public ImmutableSimpleShardSelector(int shardNumber)
        {
            ShardNumber = shardNumber;
        }

        /// <summary>
        /// Example: ShardNumber 0 or -3 gives 1, and 5 gives 5.
        /// </summary>
        public int Select()
        {
            return ShardNumber > 1 ? ShardNumber : 1; // 1, т.к. номера шардов начинаются с 1
        }

        public int ShardNumber
        {
            get; 
            private set;
        }
    }
}
