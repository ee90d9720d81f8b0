/*
 * Three-member enum; values default to 0, 1 and 2 in order.
 */
namespace Autodesk.Revit.Proxy.DB
{
	internal enum MeshEdgeVisibilityOptionProxy
	{
		Default,
		ShowAll,
		HideAll
	}
}
