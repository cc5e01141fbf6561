/*
 * Contract for handing out NumberOfProcesses equal progress shares, one per CreateProgressPart
 * call.
 */
namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    public interface IEqualProcessProgressAggregator
    {
        int NumberOfProcesses { get; }

        IProcessProgress CreateProgressPart();        
    }
}
