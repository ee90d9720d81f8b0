namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Whether a fill pattern is for drafting or for model surfaces; crosses to native as its raw
	/// int.
	/// </summary>
	internal enum FillPatternTargetProxy
	{
		Drafting,
		Model
	}
}
