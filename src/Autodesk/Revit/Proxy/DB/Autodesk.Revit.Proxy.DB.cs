/*
 * Declares three internal enumerations with explicit integer values, so each member keeps its
 * number regardless of listing order.
 */
namespace Autodesk.Revit.Proxy.DB
{
    internal enum LayerCategoryTypeProxy
    {
        /// <summary>
        /// Unsorted is -1, outside the zero-based run, so a zero-initialized LayerCategoryTypeProxy
        /// means Model, not Unsorted.
        /// </summary>
        Unsorted = -1,
        Model = 0,
        Annotation = 1,
        AnalyticalModel = 2,
        Imported = 3,
        Modifier = 4,
    }

    internal enum ModifierTypeProxy
    {
        UnknownType = -1,
        Category = 0,
        Custom1 = 1,
        Custom2 = 2,
        Custom3 = 3,
        FireRating = 4,
        Function = 5,
        Level = 6,
        PhaseCreated = 7,
        PhaseDemolished = 8,
        PhaseStatus = 9,
        StructuralMaterialType = 10,
        StructuralUsage = 11,
        SystemName = 12,
        SystemType = 13,
        Underlay = 14,
        ViewType = 15,
        Workset = 16,
        AnalyzesAs = 17,
        SystemClassification = 18,
        DomainType = 19,
        FabricationService = 20,
    }

    internal enum SpecialTypeProxy
    {
        /// <summary>
        /// No member is 0, so a default-initialized SpecialTypeProxy holds 0, which matches neither
        /// Default nor any wall type.
        /// </summary>
        Default = -1,
        InteriorWall = 1,
        ExteriorWall = 2,
        FoundationWall = 3,
        RetainingWall = 4,
    }
}
