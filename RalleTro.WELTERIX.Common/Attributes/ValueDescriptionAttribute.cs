namespace RalleTro.WELTERIX.Common.Attributes
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Атрибут, задающий текстовое описание значения, сама текстовая строка указывается в качестве параметра атрибута
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class ValueDescriptionAttribute : DescriptionAttribute
    {
       /// <summary>
       /// Инициализирует новый экземпляр класса <see cref="ValueDescriptionAttribute"/>.
       /// </summary>
       /// <param name="text">Description text.</param>
      public ValueDescriptionAttribute(string text) : base(text)
      {
      }
    }
}
