/*
 * Picks a shard number from 1 to Count using one cryptographic random generator shared by all
 * instances.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Data.SqlClient;
using RalleTro.WELTERIX.Common.DALC;

namespace Jalmevo.Shared.ConnectionScope
{
    public class RandomSimpleShardSelector : ISimpleShardSelector
    {
        private static readonly RandomNumberGenerator Generator = RandomNumberGenerator.Create();

        public RandomSimpleShardSelector(int count)
        {
            Count = count;
        }

        public int Count
        {
            get; 
            private set;
        }

        public int Select()
        {
            var rnum = new byte[4];
            Generator.GetBytes(rnum);
            // Clearing the sign bit keeps coin non-negative; e.g. Count 4 with coin 10 gives 10 %
            // 4 + 1 = 3.
            int coin = BitConverter.ToInt32(rnum, 0) & int.MaxValue;

            return (coin % Count) + 1;
        }
    }
}
