/*
 * Enumerates the kind of edit that a single recorded change describes.
 */
namespace RalleTro.WELTERIX.TrackingChanges.BE
{
    public enum ChangeType
    {
        Added,
        Removed,
        Changed
    }
}
