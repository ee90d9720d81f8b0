/*
 * Two-member enum; values default to 0 and 1 in declaration order.
 */
namespace Autodesk.Revit.Proxy.DB
{
	internal enum DirectShapeCreationModeProxy
	{
		OneDirectShape,
		OneDirectShapePerTopLevelChild
	}
}
