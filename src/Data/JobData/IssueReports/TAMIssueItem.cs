/*
 * Holds one issue report record: identifiers, creator and updater details, free-text fields, photo
 * and tag arrays, and a geographic position. The position is passed to the constructor and has
 * only private setters, so it stays fixed after construction. Every other property is a plain
 * read/write wrapper over its backing field, with no validation or change tracking.
 */
namespace Brimeto.TELMELIX.Data.JobData.IssueReports;

using System;

public class TAMIssueItem {
    /// <summary>
    /// Coordinates are stored as given, with no range check, so callers must supply valid latitude,
    /// longitude and height values.
    /// </summary>
    public TAMIssueItem(double lat, double lon, double height) {
        this.LocationLat = lat;
        this.LocationLong = lon;
        LocationHeight = height;
    }

    public uint PointRecordID {
        get { return this.pointRecordId; }
        set { this.pointRecordId = value; }
    }

    /// <summary>
    /// The nullable Guid identifiers are null until assigned, which lets a caller tell an unset ID
    /// apart from Guid.Empty.
    /// </summary>
    public Nullable<Guid> SyncID {
        get { return this.syncId; }
        set { this.syncId = value; }
    }

    public Nullable<Guid> IssueID {
        get { return this.issueId; }
        set { this.issueId = value; }
    }

    public Nullable<Guid> ProjectID {
        get { return this.projectId; }
        set { this.projectId = value; }
    }

    public Nullable<Guid> ObjectID {
        get { return this.objectId; }
        set { this.objectId = value; }
    }

    public string CreatedByDeviceIdVal {
        get { return this.createdByDeviceId; }
        set { this.createdByDeviceId = value; }
    }

    public string CreatedByCrewNameVal {
        get { return this.createdByCrewName; }
        set { this.createdByCrewName = value; }
    }

    public Nullable<DateTime> CreationDateVal {
        get { return this.creationDate; }
        set { this.creationDate = value; }
    }

    public string CreatorVal {
        get { return this.creator; }
        set { this.creator = value; }
    }

    /// <summary>
    /// Unlike CreationDateVal, this is not nullable, so an item that was never updated reports
    /// DateTime.MinValue rather than null.
    /// </summary>
    public DateTime UpdateDateVal {
        get { return this.updateDate; }
        set { this.updateDate = value; }
    }

    public string UpdaterVal {
        get { return this.updater; }
        set { this.updater = value; }
    }

    public double LocationLat {
        get { return this.locationLat; }
        private set { this.locationLat = value; }
    }

    public double LocationLong {
        get { return this.locationLong; }
        private set { this.locationLong = value; }
    }

    public double LocationHeight {
        get { return this.locationHeight; }
        private set { this.locationHeight = value; }
    }

    public string ContentVal {
        get { return this.content; }
        set { this.content = value; }
    }

    public string SeverityVal {
        get { return this.severity; }
        set { this.severity = value; }
    }

    public string StatusVal {
        get { return this.status; }
        set { this.status = value; }
    }

    public string SubjectVal {
        get { return this.subject; }
        set { this.subject = value; }
    }

    /// <summary>
    /// The array itself is returned, not a copy, so a caller that changes its elements changes this
    /// item's photos too; the same holds for TagsVal.
    /// </summary>
    public string[] Photos {
        get { return this.photos; }
        set { this.photos = value; }
    }

    public string[] TagsVal {
        get { return this.tags; }
        set { this.tags = value; }
    }

    /// <summary>
    /// An unassigned record ID reads as 0, and the string and array fields read as null.
    /// </summary>
    uint pointRecordId;
    Nullable<Guid> syncId;
    Nullable<Guid> issueId;
    Nullable<Guid> projectId;
    Nullable<Guid> objectId;
    string createdByDeviceId;
    string createdByCrewName;
    Nullable<DateTime> creationDate;
    string creator;
    DateTime updateDate;
    string updater;

    double locationLat;
    double locationLong;
    double locationHeight;

    string content;
    string severity;
    string status;
    string subject;
    string[] photos;

    string[] tags;
}
