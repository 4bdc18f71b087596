namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// None is 0 for success; the other codes are explicit and stable.
	/// </summary>
	public enum PointExportErrors
	{
		None = 0,

		/// <summary>
		/// No style guide set.
		/// </summary>
		EmptyStyleGuide = 1,

		/// <summary>
		/// File name invalid.
		/// </summary>
		FailWriteForInvalidFileName = 2,

		/// <summary>
		/// Directory name is invalid.
		/// </summary>
		FailWritingForInvalidDirName = 3,

		/// <summary>
		/// Directory path is too long.
		/// </summary>
		FailWritingForFilePathTooLong = 4,

		/// <summary>
		/// File or folder is write protected.
		/// </summary>
		FailWritingForWriteProtection = 5,

		/// <summary>
		/// Decimal separator mismatch.
		/// </summary>
		FailDecimalSeparatorMisMatch = 6,
	}
}
