/*
 * Typed workflow arguments carrying a photo filename and a geodetic location. Both are stored in
 * the base class's keyed data under two fixed string keys, which the constructor registers
 * together with their types.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Workflow;

#pragma warning disable
public class TakePhotoArgs : BaseWorkflowArgs
{
    // The key to the data
    private string _locationDataKey = "TakePhoto.GeodeticLocation";
    private string _photoFilenamePath = "TakePhoto.PhotoFilename";

    public TakePhotoArgs()
    {
        AddDataType(_locationDataKey, typeof(NLGeodeticLocation));
        AddDataType(_photoFilenamePath, typeof(string));
    }

    public string PhotoFilename
    {
        get { return (string)GetData(_photoFilenamePath); }
        set { SetData(_photoFilenamePath, value); }
    }

    public NLGeodeticLocation GeoLocation
    {
        get { return (NLGeodeticLocation)GetData(_locationDataKey); }
        set { SetData(_locationDataKey, value); }
    }
}
