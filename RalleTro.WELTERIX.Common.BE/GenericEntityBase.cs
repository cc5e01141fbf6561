/*
 * Holds an id of any type together with a label, both settable.
 */
namespace RalleTro.WELTERIX.Common.BE
{
    public class GenericEntityBase<T>
    {
        public GenericEntityBase()
        { }

        public GenericEntityBase(T id, string label)
        {
            Label = label;
            ID = id;
        }

        public string Label { get; set; }
        public T ID { get; set; }
    }
}
