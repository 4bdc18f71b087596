/*
 * Callback type that takes an issue index and the total issue count.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public delegate void OnUploadingIssueHandler(int issueIndex, int issueCount);
}
