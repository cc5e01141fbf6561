namespace Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress
{
    /// <summary>
    /// инфо-я о прогрессе
    /// </summary>
    public interface IProcessProgress
    {
        int StepCount { get; set; }

        int CompletedSteps { get; set; }
    }
}
