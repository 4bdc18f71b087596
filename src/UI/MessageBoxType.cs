namespace Brimeto.TELMELIX.UI
{
	/// <summary>
	/// This enumeration defines the various types of message boxes that can be created.  Some
    /// are useful for notifying the user of an error, while others are useful for querying the user
    /// for a response to a question (YesNo prompts).
	/// </summary>
	public enum MessageBoxType
	{
        /// <summary>
        /// Returned by GetCurrentMessageBoxType when no box is open.
        /// </summary>
        None,
		Info,
        Error,
        /// <summary>
        /// The wait box has a cancel action, not yes/no answers.
        /// </summary>
        WaitingInfo, 
        /// <summary>
        /// The prompt types below return Yes, No or Cancel from ShowMessageBox.
        /// </summary>
        YesNoPrompt,
        YesNoCancelPrompt,
        OkPrompt,
        OkCancelPrompt
	}
}
