/*
 * Yes/no answer to whether an operation may proceed, with private setters. Yes gives no reason; No
 * stores the caller's reason in Why.
 */
namespace RalleTro.WELTERIX.Common.BE
{
	public sealed class OperationApprove
	{
		public OperationApprove(bool forSure, string why)
		{
			ForSure = forSure;
			Why = why;
		}

		public static OperationApprove Yes()
		{
			return new OperationApprove(true, null);
		}

		public static OperationApprove No(string why)
		{
			return new OperationApprove(false, why);
		}

		public bool ForSure { get; private set; }
		public string Why { get; private set; }
	}
}
