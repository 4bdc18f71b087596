/*
 * Defines a map point that always reports its type as Custom; its Draw hook is virtual and empty,
 * leaving any rendering to overriding subclasses.
 */
using Brimeto.Notelib;
using System.Drawing;

namespace Brimeto.TELMELIX.Framework.Map
{
    public class MapCustomPoint : MapPoint, IMapObject, IMapCustomObject
    {
        public virtual void Draw(System.Drawing.Graphics g,  IGCMapTransformer transformer, System.Drawing.Rectangle drawRectangle)
        {
        }
        public override MapObjectType GetMapObjectType()
        {
            MapObjectType result = MapObjectType.Custom;
            return result;
        }
    }
}
