/*
 * Declares one operation: opening the PDF file at a given path.
 */
namespace PatientenAuskunftApp.Interfaces
{
    public interface IOpenPdf
    {
        void OpenFile(string filePath);
    }
}
