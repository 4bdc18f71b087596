/*
 * Describes one attachment by name and size, linked to an issue by its Guid and fixed at
 * construction.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Services
{
	public class AttachmentFileInfo
	{
		public Guid IssueId { get; private set; }
		public string Name { get; private set; }
		public double Size { get; private set; }

		public AttachmentFileInfo(Guid issueId, string name, double size)
		{
			IssueId = issueId;
			Name = name;
			Size =size;
		}
	}
}
