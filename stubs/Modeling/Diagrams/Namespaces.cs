// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the diagram namespaces, which the library only names in using directives.
namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	internal class NamespacePlaceholder { }
}

namespace Microsoft.VisualStudio.Modeling.Diagrams.GraphObject
{
	internal class NamespacePlaceholder { }
}
