using System;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Event data that is passed to subscribers of the SeeView.SnapFailed event
    /// </summary>
    public class CameraSnapFailedEventArgs : EventArgs
    {
        /// <summary>
        /// Possible camera errors
        /// </summary>
        public enum ErrorCodes
        {
            /// <summary>
            /// Unable to write the photo file to NAND memory (this error should not normally
            /// occur, and if it does, it is likely a hardware failure). Please contact Brimeto
            /// technical support if this error occurs.
            /// </summary>
            WriteError = -32,

            /// <summary>
            /// Unable to find the directory to save the photo file to. Please call 
            /// N66500Camera.CreatePhotoDirectory and then try the snap again (normally this will
            /// only occur if the photo directory has been accidentally moved or deleted).
            /// </summary>
            UnknownDirectory = -31,

            /// <summary>
            /// You attempted to snap a photo while the stream was stopped. Please call 
            /// N66500Camera.StartStreamAsync before attempting the snap again. Note that
            /// you should also ensure that when starting the stream, the wndHost parameter is not null,
            /// and points to a valid IntPtr (typically this pointer is for a control to host the video
            /// stream in, or if you have not provided a host control, the wndHost pointer might point
            /// to a pre-allocated IntPtr that simply does not have a host control associated with it).
            /// </summary>
            NotStreaming = -25,

            /// <summary>
            /// Unable to create a directory to save the photo in. Really this error can mean any number
            /// of possible things, but expressed in a simple way, it means that the camera video service
            /// was unable to create the photo directory and then save the file to it.
            /// </summary>
            FatalError = -21,

            /// <summary>
            /// Unknown error attempting to snap the photo
            /// </summary>
            UnknownError = 1,

            /// <summary>
            /// Unable to find the file that was saved as a result of the call to
            /// N66500Camera.SnapShot (normally this error should not occur, and if it does,
            /// it probably means the photo directory has been moved or deleted or that
            /// there is a hardware issue. Please contact Brimeto technical support if this
            /// error occurs). Somehow we could not find the preserved file.
            /// </summary>
            FileNotFound = 2,

            /// <summary>
            /// Generic out of memory error
            /// </summary>
            OutOfMemory = 3
        }

        /// <summary>
        /// The error code that identifies why the video snap failed on the camera service.
        /// </summary>
        public readonly ErrorCodes ErrorCode;

        /// <summary>
        /// Only constructor
        /// </summary>
        /// <param name="errorCode">The error code associated with the stream event</param>
        public CameraSnapFailedEventArgs(ErrorCodes errorCode)
        {
            ErrorCode = errorCode;
        }
    }
}
