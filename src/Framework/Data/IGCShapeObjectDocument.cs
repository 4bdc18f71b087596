using Brimeto.Notelib;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Creates, saves and deletes points, polylines and attributes in a backing document.
	/// </summary>
	public interface IGCShapeObjectDocument : IGCDocument
	{
		#region Methods

		/// <summary>
		/// Load the shape objects from the document to the shape store
		/// </summary>
		/// <returns>True if the operation is successful, false otherwise</returns>
		bool LoadShapeObjects(IShapeObjectStore store, IGCUIFactory uiFactory);

		/// <summary>
		/// Create a point in the document.
		/// </summary>
		/// <returns>The point created in the document.</returns>
		IGCPoint CreatePoint(NLLocation location);

		/// <summary>
		/// Delete a point from the document
		/// </summary>
		/// <returns>True if the oepration is successful, false otherwise.</returns>
		bool DeletePoint(IGCPoint point);

		/// <summary>
		/// Save the changes made to a point in document
		/// </summary>
		/// <returns>True if the operation is successful, false otherwise</returns>
		bool SavePoint(IGCPoint point);

		/// <summary>
		/// Create a polyline in the document
		/// </summary>
		/// <returns>The polyline created in the document.</returns>
		IGCPolyline CreatePolyline();

		/// <summary>
		/// Add polyline into the document
		/// </summary>
		/// <returns>True if the operations is successful, false otherwise</returns>
		bool AddPolyline(IGCPolyline polyline);

		/// <summary>
		/// Save the content of a polyline to document
		/// </summary>
		/// <returns>True if the operation is successful, false otherwise</returns>
		bool SavePolyline(IGCPolyline polyline, bool bSaveHeaderOnly);

		/// <summary>
		/// Delete a polyline from the document
		/// </summary>
		/// <returns>True if the operation is successful, false otherwise</returns>
		bool DeletePolyline(IGCPolyline polyline);

		/// <summary>
		/// Create a line segment in the document
		/// </summary>
		/// <param name="polyline">The polyline that this segment belongs to</param>
		/// <param name="pt1">The first point of the segment</param>
		/// <param name="pt2">The second point of the segment</param>
		/// <returns>A new line segment created with the two points</returns>
		IGCLineSegment CreateLineSegment(IGCPolyline polyline, IGCPoint pt1, IGCPoint pt2, bool bSaveToFile);

		/// <summary>
		/// Set the attribute value for a shape object
		/// </summary>
		/// <param name="shapeObj">A shape object to set attribute value</param>
		/// <param name="attribute">The attribute to be set for the shape object</param>
		/// <param name="attrObj">The value to be set for the attribute</param>
		bool SetAttributeValue(IGCShapeObject shapeObj, ShapeAttribute attribute, object attrObj);

		/// <summary>
		/// Create a attribute map for shape ojbect
		/// </summary>
		IShapeAttributeMap CreateAttributeMap(IGCShapeObject shapeObj);

		/// <summary>
		/// Set the attribute map for a shape object
		/// </summary>
		bool SetAttributeValues(IGCShapeObject shapeObj, IShapeAttributeMap attrMap);

		/// <summary>
		/// Remove a particular attribute for a shape object
		/// </summary>
		/// <param name="shapeObj">A shape object to remove an atttribute from</param>
		/// <param name="attribute">The attribute to be removed from the shape object</param>
		/// <returns>True if the operation is successful, false otherwise</returns>
		bool RemoveAttribute(IGCShapeObject shapeObj, ShapeAttribute attribute);

		/// <summary>
		/// Get the internal document object that is used by RTL
		/// </summary>
		object GetInternalObject();

		/// <summary>
		/// Check this before calling the save and delete methods above.
		/// </summary>
		bool IsReadOnly();
		#endregion
	}
}
