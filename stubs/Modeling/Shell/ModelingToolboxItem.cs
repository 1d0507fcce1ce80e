// Stand-in for the Visual Studio Modeling SDK (not served by any registry): the toolbox item type the toolbox helper lists.
namespace Microsoft.VisualStudio.Modeling.Shell
{
	/// <summary>A toolbox item of a modeling designer. The library only names the type (its toolbox helper creates no items).</summary>
	public partial class ModelingToolboxItem : System.Drawing.Design.ToolboxItem
	{
	}
}
