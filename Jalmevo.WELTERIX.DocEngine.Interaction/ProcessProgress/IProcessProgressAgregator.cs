/*
 * Contract for creating a child progress that has a caller-chosen fractional weight.
 */
namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    public interface IProcessProgressAgregator
    {
        IProcessProgress CreateProgressPart(double part);        
    }
}
