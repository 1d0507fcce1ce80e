namespace Synedor.PDE.LanguageDSL
{
	using System;
	using Microsoft.VisualStudio.Modeling;

	#region Element Names

	/// <summary>
	/// <para>Provides methods to find the name of model elements.</para>
	/// <para>An element has a name when its domain class has a domain property marked as element name.</para>
	/// </summary>
	public class LanguageDSLElementNameProvider
	{
		/// <summary>
		/// Backing field for Instance; stays null until the property is first read.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static LanguageDSLElementNameProvider elementNameProvider = null;

		#region Properties
		/// <summary>
		/// Gets the singleton instance for this provider.
		/// </summary>
		/// <value>The singleton instance.</value>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public static LanguageDSLElementNameProvider Instance
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				if (elementNameProvider == null)
				{
					elementNameProvider = new LanguageDSLElementNameProvider();
				}
				return elementNameProvider;
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor, private because the provider is a singleton.
		/// </summary>
		private LanguageDSLElementNameProvider()
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// Tells whether the domain class of the given element has a name property.
		/// </summary>
		/// <param name="modelElement">Model element.</param>
		/// <returns>True if the element's domain class has a domain property marked as element name.</returns>
		public bool HasName(ModelElement modelElement)
		{
			if (modelElement == null)
				throw new ArgumentNullException("modelElement");

			return modelElement.GetDomainClass().NameDomainProperty != null;
		}

		/// <summary>
		/// Gets the value of the name property of the given element.
		/// </summary>
		/// <param name="modelElement">Model element, whose domain class has a name property (see HasName).</param>
		/// <returns>The name of the element.</returns>
		public string GetName(ModelElement modelElement)
		{
			if (modelElement == null)
				throw new ArgumentNullException("modelElement");

			return modelElement.GetDomainClass().NameDomainProperty.GetValue(modelElement) as string;
		}
		#endregion
	}

	#endregion
}
