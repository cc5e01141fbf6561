namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>Параметры интеграции, по ним находим CREx-путь</summary>
    public class Integrator
    {
        /// <summary>
        /// A Guid key and the Identifier string are separate values.
        /// </summary>
        public System.Guid Id {get; set;}
        public string Identifier { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
