/*
 * Plain data for one 3D map object: its type, a width, and X, Y, Z coordinates.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class View3D_MapObject
    {
        public View3D_MapObjectTypes ObjectType { get; set; }
        public float Width3D { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
    }
}
