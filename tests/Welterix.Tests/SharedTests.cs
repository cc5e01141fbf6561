/*
 * Checks shared infrastructure in isolation. Covered are contract serializers and their failure on
 * a broken body, async task handler creation by name with a fallback to the default, shard
 * selector ranges, and DBNull mapping helpers. Also covered are sharable connection scopes: scopes
 * with equal keys share one connection, nest as a stack through ConnectionScopeBase.Current, and
 * give up the connection once the outermost scope is disposed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Jalmevo.Shared.AsyncTasks;
using Jalmevo.Shared.ConnectionScope;
using Jalmevo.Shared.Contracts;
using Jalmevo.Shared.Enums;
using Jalmevo.Shared.Utils;
using RalleTro.WELTERIX.Common.DALC;
using Xunit;

namespace Welterix.Tests
{
    public class SharedTests
    {
        [DataContract]
        public class Task
        {
            [DataMember] public string Name { get; set; }
        }

        /// <summary>
        /// Tag records which registered factory built the instance.
        /// </summary>
        private class Handler : IAsyncTaskHandlerRelaxed<Task, string>
        {
            public string Tag;
            public void Handle(string context, Task task) { }
            public bool PropagateTransactionOnPostHandle { get { return false; } }
            public IList<AsyncTaskDescription> PostHandle(string context) { return null; }
        }

        [Fact]
        public void ContractSerializersRoundTripAndRefuseBrokenBody()
        {
            foreach (IContractSerializer s in new IContractSerializer[] { new DataContractBasedContractSerializer(), new XmlSerializerBasedContractSerializer() })
            {
                Assert.Equal("t1", s.Deserialize<Task>(s.Serialize(new Task { Name = "t1" })).Name);
                // Three random bytes cannot be read by either serializer, and the exception names
                // the target contract type.
                var e = Assert.Throws<ContractViolationException>(() => s.Deserialize<Task>(new byte[] { 1, 2, 3 }));
                Assert.Equal(typeof(Task), e.ContractType);
            }
            var n = new NullContractSerializer();
            // The null serializer writes nothing but still hands back a fresh, non-null object.
            Assert.Null(n.Serialize(new Task()));
            Assert.NotNull(n.Deserialize<Task>(null));
        }

        [Fact]
        public void HandlerFactoryCreatesByNameAndFallsBack()
        {
            var f = new AsyncTaskHandlerFactory();
            // Registered without a name, this factory serves as the default.
            f.AddHandlerFactory<Task, string>(() => new Handler { Tag = "default" });
            f.AddHandlerFactory<Task, string>("named", () => new Handler { Tag = "named" });

            Assert.Equal("named", ((Handler)f.CreateHandler<Task, string>("named")).Tag);
            Assert.Equal("default", ((Handler)f.CreateHandler<Task, string>()).Tag);
            // SafeCreateHandler falls back to the default for an unknown name, where CreateHandler
            // throws.
            Assert.Equal("default", ((Handler)f.SafeCreateHandler<Task, string>("other")).Tag);
            Assert.Throws<InvalidOperationException>(() => f.CreateHandler<Task, string>("other"));
            // No factory was registered for the Task and int pair, so even the default lookup
            // fails.
            Assert.Throws<InvalidOperationException>(() => f.CreateHandler<Task, int>());
        }

        [Fact]
        public void ShardSelectorsStayInRange()
        {
            // A shard number of 0 becomes 1, while 3 stays 3.
            Assert.Equal(1, new ImmutableSimpleShardSelector(0).Select());
            Assert.Equal(3, new ImmutableSimpleShardSelector(3).Select());
            var random = new RandomSimpleShardSelector(3);
            // Fifty draws from 3 shards must all fall between 1 and 3 inclusive.
            for (var i = 0; i < 50; i++)
                Assert.InRange(random.Select(), 1, 3);
        }

        [Fact]
        public void NullUtilMapsNullsToDbNull()
        {
            Assert.Equal(DBNull.Value, NullUtil.NullStringToDBNull(null));
            Assert.Equal(DBNull.Value, NullUtil.GuidToDBNull(Guid.Empty));
            // Value types come back nullable: DBNull gives null and a boxed 5 gives 5.
            Assert.Null(NullUtil.DBNullToValueType<int>(DBNull.Value));
            Assert.Equal(5, NullUtil.DBNullToValueType<int>(5));
            Assert.Null(NullUtil.DBNullToNullString(DBNull.Value));
        }

        [Fact]
        public void SharableConnectionScopesShareByKeyAndStack()
        {
            // Keys are compared by value: a new key with the same name and null second part shares
            // the scope.
            var key = new SharableConnectionScopeKey("WELTERIX", null);
            Assert.Null(ConnectionScopeBase.Current);
            System.Data.SqlClient.SqlConnection shared;
            using (var outer = new SharableConnectionScope(key))
            {
                shared = outer.Connection;
                // The connection string comes from the test config under the "WELTERIX" name.
                Assert.Contains("welterix-test", shared.ConnectionString);
                using (var inner = new SharableConnectionScope(new SharableConnectionScopeKey("WELTERIX", null)))
                {
                    Assert.Same(shared, inner.Connection);
                    // Current always points to the innermost open scope.
                    Assert.Same(inner, ConnectionScopeBase.Current);
                    // A different second key part gives a separate connection even while nested.
                    using (var other = new SharableConnectionScope(new SharableConnectionScopeKey("WELTERIX", "other")))
                        Assert.NotSame(shared, other.Connection);
                }
                Assert.Same(outer, ConnectionScopeBase.Current);
            }
            Assert.Null(ConnectionScopeBase.Current);
            using (var again = new SharableConnectionScope(key))
                Assert.NotSame(shared, again.Connection);

            // An unknown name fails in the constructor, with the name in the message, and leaves
            // no current scope behind.
            var e = Assert.Throws<ConnectionStringNotFoundException>(() => new SharableConnectionScope(new SharableConnectionScopeKey("Missing", null)));
            Assert.Contains("Missing", e.Message);
            Assert.Null(ConnectionScopeBase.Current);
        }

        [Fact]
        public void NumberConvertsToBodyStorageMethod()
        {
            // A boxed int maps to the enum member with the same number.
            Assert.Equal(2, (int)((object)2).ToBodyStorageMethod());
        }
    }
}
