namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Фамилия, имя и отчество.
    /// </summary>
    public class FullNameEntity
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Patronymic { get; set; }
    }
}
