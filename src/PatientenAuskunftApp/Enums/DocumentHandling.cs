/*
 * Flags how a document is handled, with explicit numeric values.
 */
namespace PatientenAuskunftApp.Enums
{
    public enum DocumentHandling
    {
        None = 0,
        RemoteDataTransmission = 1,
    }
}
