/*
 * Document kinds; value 0 marks an unsupported one, so a default value counts as unsupported.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum GCDocumentType
    {
        UnsupportedDocument = 0,
        JobDocument,
        CsvDocument,
        IniDocument,
        VclDocument,
        ProDocument,
        DxfDocument
    }
}
