namespace Jalmevo.WELTERIX.Container.Entities
{
    /// <summary>
    /// Состояние документооборота.
    /// </summary>
    public enum DocflowStatus
    {
    }
}
