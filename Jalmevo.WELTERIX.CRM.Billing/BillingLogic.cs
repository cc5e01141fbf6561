/*
 * Decides whether a document type is charged and, if so, charges it to one counter from a set.
 * Bill sorts the counters by type and then by end date, and lists the types that could serve the
 * document. Consume then charges one unit to the first usable counter with room. If that counter
 * is Debit or Credit and the document is one of four invoice types, the first Bonus_NF counter of
 * the same tariff type has its limit raised by 2.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Jalmevo.WELTERIX.Container.Entities;
using Jalmevo.WELTERIX.CRM.Billing.BE;

namespace Jalmevo.WELTERIX.CRM.Billing
{
	public static class BillingLogic
	{
		/// <summary>
		/// Any type not listed here throws NotSupportedException, so a new DefinitionTypeName value
		/// makes Bill throw until it is added to this switch.
		/// </summary>
		public static bool IsBillable(DefinitionTypeName documentType)
		{
			switch (documentType)
			{
				case DefinitionTypeName.AllDocuments:
				case DefinitionTypeName.DeclarationVATReport:
				case DefinitionTypeName.DeclarationVATJournalReq:
				case DefinitionTypeName.DeclarationVATJournalAdd:
				case DefinitionTypeName.DeclarationVATJournalNotAdd:
				case DefinitionTypeName.StatisticsInvoice:
				case DefinitionTypeName.StatisticsReceipt:
				case DefinitionTypeName.StatisticsHub:
				case DefinitionTypeName.ReconciliationConfirmInvoiceSent:
				case DefinitionTypeName.ReconciliationConfirmInvoiceReceived:
				case DefinitionTypeName.ReconciliationTransfer:
					return false;

				case DefinitionTypeName.Invoice81:
				case DefinitionTypeName.InvoiceAgent:
				case DefinitionTypeName.InvoiceCommissioner:
				case DefinitionTypeName.InvoiceContract:
				case DefinitionTypeName.InvoiceCorrectionCost:
				case DefinitionTypeName.InvoiceCorrectionContract:
				case DefinitionTypeName.InvoiceCorrectionCost919Px:
				case DefinitionTypeName.InvoiceCorrectionContractOld:
				case DefinitionTypeName.InvoiceCorrectionCost919PxOld:
				case DefinitionTypeName.InvoiceFix:
				case DefinitionTypeName.InvoiceFixOld:
				case DefinitionTypeName.BillUpd:
				case DefinitionTypeName.ActUpd:
				case DefinitionTypeName.SchFactUpd:
				case DefinitionTypeName.SchFactCorrectionUpd:
				case DefinitionTypeName.PrimaryFromClient:
				case DefinitionTypeName.Primary:
				case DefinitionTypeName.InvoiceFixJG:
				case DefinitionTypeName.CorrectionInvoiceFixJG:
				case DefinitionTypeName.DebitMemoFixJG:
				case DefinitionTypeName.CreditMemoFixJG:
					return true;

				default:
					throw new NotSupportedException("Unknown document type: " + documentType);
			}
		}

		/// <summary>
		/// Sorts by the enum's numeric value, so OutboxFree (1) comes before Unlim (2). Counters of
		/// the same type are sorted by EndDate, earliest first.
		/// </summary>
		private class BillingCounterPriorityComparer : IComparer<IBillingCounter>
		{
			public static BillingCounterPriorityComparer Instance { get; private set; }

			static BillingCounterPriorityComparer()
			{
				Instance = new BillingCounterPriorityComparer();
			}

			private BillingCounterPriorityComparer()
			{
			}

			public int Compare(IBillingCounter x, IBillingCounter y)
			{
				var result = x.CounterType.CompareTo(y.CounterType);
				if (result == 0)
					result = x.EndDate.CompareTo(y.EndDate);
				return result;
			}
		}

		/// <summary>
		/// With checkLimit, a counter whose Consumed has reached its Limit is rejected, for example
		/// Limit 10 and Consumed 10. Bonus_NF never serves Invoice81 or InvoiceFix.
		/// </summary>
		private static bool CanUse(IBillingCounter counter, DefinitionTypeName documentType, bool checkLimit = true)
		{
			if (checkLimit && counter.Consumed >= counter.Limit)
				return false;

			switch (counter.CounterType)
			{
				case TariffCounterType.OutboxFree:
				case TariffCounterType.Unlim:
				case TariffCounterType.Debit:
				case TariffCounterType.Credit:
					return true;

				case TariffCounterType.Bonus_NF:
					switch (documentType)
					{
						case DefinitionTypeName.Invoice81:
						case DefinitionTypeName.InvoiceFix:
							return false;
						default:
							return true;
					}

				default:
					throw new NotSupportedException("Unknown BillingCounter type: " + counter.CounterType);
			}
		}

		private static void CalculateBonuses(DefinitionTypeName documentType, IBillingCounter usedCounter, IEnumerable<IBillingCounter> tariffCounters)
		{
			switch (usedCounter.CounterType)
			{
				case TariffCounterType.Debit:
				case TariffCounterType.Credit:
					CalculateBonusForDebitCreditCounter(documentType, tariffCounters);
					break;
			}
		}

		private static void CalculateBonusForDebitCreditCounter(DefinitionTypeName documentType, IEnumerable<IBillingCounter> sortedTariffCounters)
		{
			switch (documentType)
			{
				case DefinitionTypeName.Invoice81:
				case DefinitionTypeName.InvoiceFix:
				case DefinitionTypeName.InvoiceFixJG:
				case DefinitionTypeName.CorrectionInvoiceFixJG:
					// FirstOrDefault stops at the first Bonus_NF counter whose ChangeLimit(2)
					// returns true. It is called only for that side effect, and its result is
					// discarded.
					sortedTariffCounters.Where(t => t.CounterType == TariffCounterType.Bonus_NF).FirstOrDefault(t => t.ChangeLimit(2));
					break;
			}
		}

		public static bool Bill(DefinitionTypeName documentType, IEnumerable<IBillingCounter> counters)
		{
			IList<TariffCounterType> counterTypes;
			return Bill(documentType, counters, out counterTypes);
		}

		public static bool Bill(DefinitionTypeName documentType, IEnumerable<IBillingCounter> counters, out IList<TariffCounterType> counterTypes)
		{
			// A non-billable type returns true with an empty list, and the counters are left
			// untouched.
			counterTypes = new List<TariffCounterType>();
			if (!IsBillable(documentType))
				return true;

			// OrderBy is lazy, so the loop below, Consume and the bonus search each sort the
			// counters again. The sort keys do not depend on Consumed, so the order stays the same
			// each time.
			counters = counters.OrderBy(t => t, BillingCounterPriorityComparer.Instance);
			// The limit is ignored here, so exhausted counters and repeated types are listed too.
			// The list is filled even when Bill returns false.
			foreach (var counter in counters.Where(c => CanUse(c, documentType, false)))
			{
				counterTypes.Add(counter.CounterType);
			}

			var usedCounter = Consume(documentType, counters);

			if (usedCounter == null)
				return false;

			// The result includes the counter that was just charged, but the bonus search picks
			// out only Bonus_NF counters.
			var tariffCounters = GetTariffCounters(usedCounter, counters);
			CalculateBonuses(documentType, usedCounter, tariffCounters);

			return true;
		}

		private static IEnumerable<IBillingCounter> GetTariffCounters(IBillingCounter counter, IEnumerable<IBillingCounter> counters)
		{
			return counters.Where(t => t.TariffType == counter.TariffType);
		}

		/// <summary>
		/// A counter whose ChangeConsumed(1) returns false is skipped, and the next one in priority
		/// order is tried. Null means no counter took the charge.
		/// </summary>
		private static IBillingCounter Consume(DefinitionTypeName documentType, IEnumerable<IBillingCounter> sortedCounters)
		{
			return sortedCounters
					.Where(counter => CanUse(counter, documentType))
					.FirstOrDefault(counter => counter.ChangeConsumed(1));
		}
	}
}
