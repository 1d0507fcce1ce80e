// Stand-in for the Visual Studio Modeling SDK (not served by any registry): design-time namespaces that the library only names in using directives.
namespace Microsoft.VisualStudio.Modeling.Design.Data
{
	internal class NamespacePlaceholder { }
}

namespace Microsoft.VisualStudio.Modeling.Design.Diagram
{
	internal class NamespacePlaceholder { }
}
