/*
 * Contract that registers rules through AddRule and processes a context into an error result.
 */
namespace RalleTro.WELTERIX.Common.Validation
{
	public interface IRuleBasedProcessor<TContext, TError>
	{
		void AddRule(IProcessingRule<TContext, TError> rule);

		IProcessingResult<TError> Process(TContext context);
	}
}
