/*
 * A shape document that also lists node types, counts networks, and returns an inspection
 * collection by name for a utility line.
 */
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IGCVclDocument : IGCDocument, IGCShapeObjectDocument 
	{
		IEnumerable<IGCInspectionDesignCriterion> GetInpsectionCollection(string collectionName, IGCUtilityLinePolyline utline);

		IEnumerable<SupportedUtilityNodeType> GetNodeTypes();

		int NumberOfNetworks { get; }
	}
}
