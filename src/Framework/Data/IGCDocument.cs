/*
 * A document of one GCDocumentType that is opened from a file, optionally read-only, and later
 * closed.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public interface IGCDocument
    {
        GCDocumentType DocumentType { get; }
        bool OpenDocument(string fileName, bool readOnly );
        bool CloseDocument();
    }
}
