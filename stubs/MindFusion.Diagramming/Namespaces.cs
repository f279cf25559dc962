// Stand-in placeholders: namespaces of the component library that the callers import but take
// nothing from. Each holds one internal marker so the namespace exists.
namespace MindFusion.Common.Licensing { internal static class NamespaceMarker { } }
namespace MindFusion.Diagramming.Design { internal static class NamespaceMarker { } }
namespace MindFusion.Diagramming.Components { internal static class NamespaceMarker { } }
namespace MindFusion.Diagramming.Export.Visio { internal static class NamespaceMarker { } }
namespace MindFusion.Diagramming.Import.Visio { internal static class NamespaceMarker { } }
