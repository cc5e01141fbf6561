/*
 * Checks BillingLogic against counters held in memory. Bill picks which counter pays for a
 * document type, and can report through an out list the counter types it went through. IsBillable
 * tells whether a type is charged at all.
 */
using System;
using System.Collections.Generic;
using Jalmevo.WELTERIX.Container.Entities;
using Jalmevo.WELTERIX.CRM.Billing;
using Jalmevo.WELTERIX.CRM.Billing.BE;
using Xunit;

namespace Welterix.Tests
{
    public class BillingTests
    {
        /// <summary>
        /// Fake IBillingCounter. EndDate is today plus days (10 by default), so counters can differ
        /// only by end date. ChangeConsumed and ChangeLimit just add delta and report success, so
        /// each change Bill makes can be read back from Consumed and Limit.
        /// </summary>
        private class Counter : IBillingCounter
        {
            public Counter(TariffCounterType type, int limit, int days = 10, string tariff = "T")
            {
                CounterType = type; Limit = limit; EndDate = DateTime.Today.AddDays(days); TariffType = tariff;
            }
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }
            public TariffCounterType CounterType { get; set; }
            public string TariffType { get; set; }
            public int Limit { get; set; }
            public int Consumed { get; set; }
            public bool ChangeConsumed(int delta) { Consumed += delta; return true; }
            public bool ChangeLimit(int delta) { Limit += delta; return true; }
        }

        [Fact]
        public void BillTakesCounterByTypeThenEndDate()
        {
            // All three counters have limit 5. They are passed as debit, late, early, so a pick by
            // list position would charge debit, not early.
            var debit = new Counter(TariffCounterType.Debit, 5);
            var late = new Counter(TariffCounterType.OutboxFree, 5, 20);
            var early = new Counter(TariffCounterType.OutboxFree, 5, 5);
            IList<TariffCounterType> types;

            Assert.True(BillingLogic.Bill(DefinitionTypeName.BillUpd, new[] { debit, late, early }, out types));

            // Only the OutboxFree counter ending in 5 days is charged. The one ending in 20 days
            // and the Debit counter stay untouched.
            Assert.Equal(1, early.Consumed);
            Assert.Equal(0, late.Consumed + debit.Consumed);
            // The out list is expected to hold both OutboxFree entries before Debit.
            Assert.Equal(new[] { TariffCounterType.OutboxFree, TariffCounterType.OutboxFree, TariffCounterType.Debit }, types);
        }

        [Fact]
        public void BillSkipsExhaustedAndBonusCountersForInvoices()
        {
            // Consumed equals Limit here, so this counter has nothing left to pay with.
            var full = new Counter(TariffCounterType.OutboxFree, 1) { Consumed = 1 };
            var bonus = new Counter(TariffCounterType.Bonus_NF, 5);
            var debit = new Counter(TariffCounterType.Debit, 5);

            Assert.True(BillingLogic.Bill(DefinitionTypeName.Invoice81, new[] { full, bonus, debit }));

            // For Invoice81 the exhausted counter and the Bonus_NF counter are passed over, and
            // Debit pays.
            Assert.Equal(1, debit.Consumed);
            Assert.Equal(0, bonus.Consumed);
            // The bonus counter's limit is expected to rise from 5 to 7 even though nothing was
            // consumed from it.
            Assert.Equal(7, bonus.Limit);
        }

        [Fact]
        public void BillFailsWhenNothingCanPayAndPassesNonBillable()
        {
            var bonus = new Counter(TariffCounterType.Bonus_NF, 5);
            // With only a Bonus_NF counter, an InvoiceFix cannot be paid, so Bill returns false.
            // StatisticsHub is not billable, so Bill returns true without charging.
            Assert.False(BillingLogic.Bill(DefinitionTypeName.InvoiceFix, new[] { bonus }));
            Assert.True(BillingLogic.Bill(DefinitionTypeName.StatisticsHub, new[] { bonus }));
            Assert.Equal(0, bonus.Consumed);
            Assert.True(BillingLogic.IsBillable(DefinitionTypeName.CreditMemoFixJG));
            Assert.False(BillingLogic.IsBillable(DefinitionTypeName.AllDocuments));
        }
    }
}
