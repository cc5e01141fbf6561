/*
 * An IProcessProgress that simply stores StepCount and CompletedSteps as given, with no checks and
 * no forwarding to another progress.
 */
namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    public class NullProcessProgress : IProcessProgress
    {
        public NullProcessProgress()
        {
            CompletedSteps = 0;
        }

        #region  Implementation of IProcessProgress

        public int StepCount { get; set; }

        public int CompletedSteps { get; set; }

        #endregion
    }
}
