using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Validation;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// Help keywords are keyed by an implementation type's full name, or by that name plus "/" plus
	/// a role or property name. A lookup with no entry returns an empty string, never null.
	/// </summary>
	public abstract class LanguageDSLHelpKeywordHelperBase 
	{
		private Dictionary<string, string> helpKeywords;

		/// <summary>
        /// Call Initialize in your constructor if you override this constructor.
        /// </summary>
		protected LanguageDSLHelpKeywordHelperBase()
        {
        }
        
        /// <summary>
        /// Initialize the help keyword helper by registering help keywords.
        /// This only needs to be called if this helper is created manually,
        /// but not assigned to the store via SetLanguageDSLHelpKeywordHelper.
        /// Otherwise, this will be called during the first call to GetHelpKeyword.
        /// </summary>
		protected virtual void Initialize()
		{
			this.helpKeywords = 
				new Dictionary<string, string>(0);
		}
		
		/// <summary>
        /// IDictionary managing mappings from implementation types names and property names to help keywords.
        /// Derived classes may add mappings to this collection.
        /// </summary>       
        protected IDictionary<string, string> HelpKeywords
		{
			get
			{
				// Created on first access so that derived classes can add mappings here. Once the
				// map exists, the lookups below no longer call Initialize.
				if (this.helpKeywords == null)
				{ 
					this.helpKeywords = 
						new Dictionary<string, string>(10);
				}
				return this.helpKeywords;
			}
		}

		public virtual string GetHelpKeyword(Microsoft.VisualStudio.Modeling.ModelElement modelElement) 
		{
			if(modelElement == null) throw new System.ArgumentNullException("modelElement");
			
			// Initialize runs only while the map is still null, so at most once before the first
			// lookup.
			if(this.helpKeywords == null)
			{
				this.Initialize();
			}
			
			string returnValue;
			// Matches the exact run-time type name, so a subclass without its own entry gets an
			// empty string, not its base class's keyword.
			if(this.helpKeywords.TryGetValue(modelElement.GetType().FullName,out returnValue))
			{
				return returnValue;
			}
			else
			{
				return string.Empty;
			}
		}
		
		public virtual string GetDomainRoleHelpKeyword(Microsoft.VisualStudio.Modeling.DomainRoleInfo domainRole) 
		{
			if(domainRole == null) throw new System.ArgumentNullException("domainRole");
			
			if(this.helpKeywords == null)
			{
				this.Initialize();
			}
			
			string returnValue;
			// The key joins the relationship's implementation class and the role, as
			// "<relationship full name>/<role name>".
			if(this.helpKeywords.TryGetValue(domainRole.DomainRelationship.ImplementationClass.FullName + "/" + domainRole.Name, out returnValue))
			{
				return returnValue;
			}
			else
			{
				return string.Empty;
			}
		}
		
		public virtual string GetDomainPropertyHelpKeyword(Microsoft.VisualStudio.Modeling.DomainPropertyInfo domainProperty) 
		{
			if(domainProperty == null) throw new System.ArgumentNullException("domainProperty");
			
			if(this.helpKeywords == null)
			{
				this.Initialize();
			}
			
			string returnValue;
			// Properties are keyed under the class that declares them, not the run-time type of
			// the element that carries them.
			if(this.helpKeywords.TryGetValue(domainProperty.DomainClass.ImplementationClass.FullName + "/" + domainProperty.Name, out returnValue))
			{
				return returnValue;
			}
			else
			{
				return string.Empty;
			}
		}
    }
}

namespace Synedor.PDE.LanguageDSL
{
    public class LanguageDSLHelpKeywordHelper : LanguageDSLHelpKeywordHelperBase
    {
        /// <summary>
        /// Constructor - protected to only allow one instance through singleton
        /// </summary>
        protected LanguageDSLHelpKeywordHelper()
            : base() { }

        /// <summary>
        /// Singleton instance
        /// </summary>
        public static LanguageDSLHelpKeywordHelper Instance { get { return instance; } }
        private static readonly LanguageDSLHelpKeywordHelper instance = new LanguageDSLHelpKeywordHelper();
    }
}
