/*
 * Declares an issue report store. It looks up issues by sync id, lists their photos, and uploads
 * issues and attachments, returning ids through ref.
 */
using System;
using System.Collections.Generic;
using Brimeto.TELMELIX.Data.JobData.IssueReports;

namespace Brimeto.TELMELIX.Framework.Services
{
    public interface IIssueDataStore
    {
        Guid QueryForIssueId(Guid syncId, out DateTime lastUpatedTime);
        List<AttachmentFileInfo> QueryForIssuePhotos(Guid issueId);

        /// <summary>
        /// Returns a success flag, and the issue id comes back through ref.
        /// </summary>
        bool UploadIssue(TAMIssueItem muItem, ref Guid issueId);
        bool UploadAttachment(Guid issueId, string attachmentFileName, ref Guid imageIssueId);
    }
}
