namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Creates documents and owns task logging.
    /// </summary>
    public interface IGCDocumentManager
    {
        
        #region Methods

        /// <summary>
        /// Returns a document matching the given type.
        /// </summary>
        IGCDocument CreateDocument( GCDocumentType eType );

        IGCJobDocument CreateJobDocument();

        /// <summary>
        /// Works out the document type from the file name; unknown files give UnsupportedDocument.
        /// </summary>
        GCDocumentType GetDocumentType( string fileName );
        #endregion

        /// <summary>
        /// used to log operational stats related to the user
        /// </summary>
        IGCTaskLogger TaskLogger { get; }

        
        /// <summary>
        /// used to log operational stats related to the execution of this app for any site or work order
        /// </summary>
        IGCTaskLogger CreateTempTaskLogger(string sitePath, string site, string woPath, string workOrder);

        /// <summary>
        /// throws away the temporary task logger
        /// </summary>
        void DestroyTempTaskLogger(IGCTaskLogger taskLogger);

        #region Close Files
        /// <summary>
        /// Closes every open document.
        /// </summary>
        bool CloseAllDocuments();
        #endregion

        /// <summary>
        /// used to fetch the base output path for work orders, not 
        /// necessarily the path the workorder is in.
        /// </summary>
        string WorkOrderOutputPath { get; }

        /// <summary>
        /// used to fetch the "task logger" filename for tasks relating
        /// a user to a site
        /// </summary>
        string SiteTaskLoggerFilename { get; }

        /// <summary>
        /// used to fetch the "task logger" filename for tasks relating a
        /// user to a work order
        /// </summary>
        string WOTaskLoggerFilename { get; }
    }
}
