/*
 * Entity with an id, a label and a validity period running from DateFrom to an optional DateTo,
 * all stored in settable fields.
 */
using System;

namespace RalleTro.WELTERIX.Common.BE
{
	public class GenericEntityWithLifeTime
	{
		private Guid _id;
		private string _label;
		/// <summary>
		/// Not nullable, so an instance built with the parameterless constructor holds
		/// DateTime.MinValue here.
		/// </summary>
		private DateTime _dateFrom;
		/// <summary>
		/// Nullable so that a missing end date can be represented; the three-argument constructor
		/// leaves it null.
		/// </summary>
		private DateTime? _dateTo;

		public GenericEntityWithLifeTime() { }
		public GenericEntityWithLifeTime(Guid id, string label, DateTime dateFrom)
		{
			_id = id;
			_label = label;
			_dateFrom = dateFrom;
		}
		public GenericEntityWithLifeTime(Guid id, string label, DateTime dateFrom, DateTime? dateTo)
		{
			_id = id;
			_label = label;
			_dateFrom = dateFrom;
			_dateTo = dateTo;
		}
		public Guid ID
		{
			get { return _id; }
			set { _id = value; }
		}
		public string Label
		{
			get { return _label; }
			set { _label = value; }
		}
		public DateTime DateFrom
		{
			get { return _dateFrom; }
			set { _dateFrom = value; }
		}
		public DateTime? DateTo
		{
			get { return _dateTo; }
			set { _dateTo = value; }
		}
	}
}
