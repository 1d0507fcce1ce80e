namespace Synedor.PDE.LanguageDSL
{
	#region TreeNodeSerializer class

	/// <summary>
	/// Serializer for TreeNode instances.
	/// </summary>
	public class TreeNodeSerializer : TreeNodeSerializerBase
	{
	}

	#endregion
}