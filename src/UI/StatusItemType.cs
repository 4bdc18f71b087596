namespace Brimeto.TELMELIX.UI
{
	/// <summary>
	/// This enumeraiton defines the various types of status items that are available to include in the status bar.
	/// </summary>
	public enum StatusItemType
	{
		/// <summary>
		/// The order of these values does not match the factory methods; pick by name, not by
		/// position.
		/// </summary>
		Mode,
		Connection,
		Battery,
		Wan,
        /// <summary>
        /// Feature and Feature1 are separate items, paired with the feature1 flag of the factory
        /// methods.
        /// </summary>
        Feature,
        Feature1,
        RemoteAssistance,
        HeartbeatStatus
	}
}
