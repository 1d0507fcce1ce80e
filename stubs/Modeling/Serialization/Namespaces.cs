// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the serializer namespace, which the library only names in a using directive.
namespace Microsoft.VisualStudio.Modeling.Serializer
{
	internal class NamespacePlaceholder { }
}
