using System;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Event data that is passed to any subscribers of the CameraView.Snapped event
    /// </summary>
    public class CameraSnappedEventArgs : EventArgs
    {
        /// <summary>
        /// The full path of the saved photo file.
        /// </summary>
        public readonly string Filename;

        /// <summary>
        /// Only constructor
        /// </summary>
        /// <param name="fileName">The fully qualified path of the photo file that was saved as a result
        /// of a snap</param>
        public CameraSnappedEventArgs(string fileName)
        {
            Filename = fileName;
        }
    }
}
