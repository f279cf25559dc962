// Stand-in placeholder: a namespace of the component library that the callers import but take
// nothing from; it holds one internal marker so the namespace exists.
namespace MindFusion.Diagramming.WinForms.Controls { internal static class NamespaceMarker { } }
