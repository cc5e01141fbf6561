namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Тип дополнительной информации обмена.
    /// </summary>
    public enum ExchangeDirectionExtensionType
    {
    }
}
