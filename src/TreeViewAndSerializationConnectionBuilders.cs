#pragma warning disable 218, 162

namespace Synedor.PDE.LanguageDSL
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;
	using Microsoft.VisualStudio.Modeling;
	using Microsoft.VisualStudio.Modeling.Design;
	/// <summary>
	/// Checks and creates SerializedDomainRoleReferencesDomainRole links. The source is a
	/// SerializedDomainRole, the target a DomainRole, and each source may have at most one target.
	/// </summary>
	public static class SerializedDomainRoleReferencesDomainRoleBuilder
	{

		/// <summary>
		/// Test whether the element can be the source of a 'SerializedDomainRoleReferencesDomainRole' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the source of a 'SerializedDomainRoleReferencesDomainRole' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			// A null candidate is never an acceptable source. This check does not look at existing
			// links; those are tested only in CanAcceptSourceAndTarget.
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.SerializedDomainRole)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Test whether the element can be the target of a 'SerializedDomainRoleReferencesDomainRole' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the target of a 'SerializedDomainRoleReferencesDomainRole' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			// A null candidate is never an acceptable target. Only the type is tested here, so a
			// DomainRole is accepted even when it is already linked.
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.DomainRole)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Test whether the element can be connected as source and target of a 'SerializedDomainRoleReferencesDomainRole' ElementLink.
		/// In addition to verifying the ability to connect from source to target, this verifies whether the
		/// specified source and target's classes can be related through a SerializedDomainRoleReferencesDomainRole element.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be connected; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A null source with a non-null target is a caller error and throws. When both are
			// null, the method returns false instead of throwing.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new global::System.ArgumentNullException("candidateSource");
				}
				return false;
			}
			bool canAccept = CanAcceptSource(candidateSource);
			// When the source is acceptable but no target is given yet, the result is true. This
			// lets a caller ask whether a link may start from the source before the target is
			// known. The cardinality and duplicate checks run only once both ends are present.
			if (!canAccept || candidateTarget == null)
			{
				return canAccept;
			}
			if (candidateSource is global::Synedor.PDE.LanguageDSL.SerializedDomainRole)
			{
				if (candidateTarget is global::Synedor.PDE.LanguageDSL.DomainRole)
				{
					global::Synedor.PDE.LanguageDSL.SerializedDomainRole source = (global::Synedor.PDE.LanguageDSL.SerializedDomainRole)candidateSource;
					global::Synedor.PDE.LanguageDSL.DomainRole target = (global::Synedor.PDE.LanguageDSL.DomainRole)candidateTarget;
					// Each SerializedDomainRole may reference at most one DomainRole. If the
					// source already has such a link, the pair is refused, whichever DomainRole is
					// offered. A DomainRole may still be referenced by many SerializedDomainRoles,
					// because nothing checks links on the target side.
					if (source == null || global::Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole.GetLinkToDomainRole(source) != null) return false;
					// This refuses a second link between exactly this source and this target, even
					// when the cardinality rule above would allow it.
					if (target == null || source == null || global::Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Connect the specified elements as source and target of a 'SerializedDomainRoleReferencesDomainRole' ElementLink.
		/// </summary>
		/// <returns>
		/// The newly created ElementLink.
		/// </returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			// Unlike CanAcceptSourceAndTarget, Connect never accepts a null end, even when the
			// other end is also null.
			if (source == null)
			{
				throw new global::System.ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new global::System.ArgumentNullException("target");
			}
			// Connect runs the full acceptance check again. A pair that breaks a cardinality rule,
			// or is already linked, reaches the Debug.Fail below and then throws
			// InvalidOperationException. Callers should ask CanAcceptSourceAndTarget first rather
			// than relying on Connect to refuse quietly.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is global::Synedor.PDE.LanguageDSL.SerializedDomainRole)
				{
					if (target is global::Synedor.PDE.LanguageDSL.DomainRole)
					{
						global::Synedor.PDE.LanguageDSL.SerializedDomainRole elementSource = (global::Synedor.PDE.LanguageDSL.SerializedDomainRole)source;
						global::Synedor.PDE.LanguageDSL.DomainRole elementTarget = (global::Synedor.PDE.LanguageDSL.DomainRole)target;
						// Constructing the link adds it to the store that owns the two elements.
						// With the Modeling SDK this needs an open transaction on that store,
						// otherwise the constructor throws.
						ElementLink retVal = new global::Synedor.PDE.LanguageDSL.SerializedDomainRoleReferencesDomainRole(elementSource, elementTarget); 
						// A unique name is given only when the link's domain class has a name
						// property. Otherwise the link is returned unnamed.
						if (global::Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(retVal)) { global::Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(retVal); }
						return retVal;
					}
				}
			}
			// This is reached whenever the acceptance check failed or the type tests did not
			// match. In debug builds it asserts first; in every build it throws.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
	}
	/// <summary>
	/// Checks and creates SerializationClassReferencesAttributes links between a SerializationClass
	/// and a SerializationAttributeElement. The relationship is many-to-many, and only duplicate
	/// pairs are refused.
	/// </summary>
	public static class SerializationClassReferencesAttributesBuilder
	{

		/// <summary>
		/// Test whether the element can be the source of a 'SerializationClassReferencesAttributes' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the source of a 'SerializationClassReferencesAttributes' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.SerializationClass)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Test whether the element can be the target of a 'SerializationClassReferencesAttributes' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the target of a 'SerializationClassReferencesAttributes' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.SerializationAttributeElement)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Test whether the element can be connected as source and target of a 'SerializationClassReferencesAttributes' ElementLink.
		/// In addition to verifying the ability to connect from source to target, this verifies whether the
		/// specified source and target's classes can be related through a SerializationClassReferencesAttributes element.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be connected; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A null source with a non-null target throws. When both are null, the result is
			// false.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new global::System.ArgumentNullException("candidateSource");
				}
				return false;
			}
			bool canAccept = CanAcceptSource(candidateSource);
			// When the source is acceptable and the target is null, the result is true, and no
			// link checks run.
			if (!canAccept || candidateTarget == null)
			{
				return canAccept;
			}
			if (candidateSource is global::Synedor.PDE.LanguageDSL.SerializationClass)
			{
				if (candidateTarget is global::Synedor.PDE.LanguageDSL.SerializationAttributeElement)
				{
					global::Synedor.PDE.LanguageDSL.SerializationClass source = (global::Synedor.PDE.LanguageDSL.SerializationClass)candidateSource;
					global::Synedor.PDE.LanguageDSL.SerializationAttributeElement target = (global::Synedor.PDE.LanguageDSL.SerializationAttributeElement)candidateTarget;
					// This relationship has no one-to-one rule. The only test is that the same
					// SerializationClass and SerializationAttributeElement are not already linked,
					// so both sides may have many links. For example, linking class A to
					// attributes X and Y is accepted, but linking A to X a second time is refused.
					if (target == null || source == null || global::Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Connect the specified elements as source and target of a 'SerializationClassReferencesAttributes' ElementLink.
		/// </summary>
		/// <returns>
		/// The newly created ElementLink.
		/// </returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null)
			{
				throw new global::System.ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new global::System.ArgumentNullException("target");
			}
			// Connect runs the check again. Adding the same class and attribute pair twice ends in
			// InvalidOperationException.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is global::Synedor.PDE.LanguageDSL.SerializationClass)
				{
					if (target is global::Synedor.PDE.LanguageDSL.SerializationAttributeElement)
					{
						global::Synedor.PDE.LanguageDSL.SerializationClass elementSource = (global::Synedor.PDE.LanguageDSL.SerializationClass)source;
						global::Synedor.PDE.LanguageDSL.SerializationAttributeElement elementTarget = (global::Synedor.PDE.LanguageDSL.SerializationAttributeElement)target;
						ElementLink retVal = new global::Synedor.PDE.LanguageDSL.SerializationClassReferencesAttributes(elementSource, elementTarget); 
						if (global::Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(retVal)) { global::Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(retVal); }
						return retVal;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
	}
	/// <summary>
	/// Checks and creates DomainModelTreeViewReferencesRootNodes links. Each RootNode may belong to
	/// at most one DomainModelTreeView.
	/// </summary>
	public static class DomainModelTreeViewReferencesRootNodesBuilder
	{

		/// <summary>
		/// Test whether the element can be the source of a 'DomainModelTreeViewReferencesRootNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the source of a 'DomainModelTreeViewReferencesRootNodes' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.DomainModelTreeView)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Test whether the element can be the target of a 'DomainModelTreeViewReferencesRootNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the target of a 'DomainModelTreeViewReferencesRootNodes' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.RootNode)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Test whether the element can be connected as source and target of a 'DomainModelTreeViewReferencesRootNodes' ElementLink.
		/// In addition to verifying the ability to connect from source to target, this verifies whether the
		/// specified source and target's classes can be related through a DomainModelTreeViewReferencesRootNodes element.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be connected; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A null source with a non-null target throws. When both are null, the result is
			// false.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new global::System.ArgumentNullException("candidateSource");
				}
				return false;
			}
			bool canAccept = CanAcceptSource(candidateSource);
			// When the source is acceptable and the target is null, the result is true. The
			// one-tree-view rule is then not tested.
			if (!canAccept || candidateTarget == null)
			{
				return canAccept;
			}
			if (candidateSource is global::Synedor.PDE.LanguageDSL.DomainModelTreeView)
			{
				if (candidateTarget is global::Synedor.PDE.LanguageDSL.RootNode)
				{
					global::Synedor.PDE.LanguageDSL.DomainModelTreeView source = (global::Synedor.PDE.LanguageDSL.DomainModelTreeView)candidateSource;
					global::Synedor.PDE.LanguageDSL.RootNode target = (global::Synedor.PDE.LanguageDSL.RootNode)candidateTarget;
					// A RootNode may belong to at most one DomainModelTreeView. If the target
					// already has a link to any tree view, it is refused. The tree view side is
					// not limited, so one DomainModelTreeView can reference many RootNodes.
					if (target == null || global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.GetLinkToDomainModelTreeView(target) != null) return false;
					if (target == null || source == null || global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Connect the specified elements as source and target of a 'DomainModelTreeViewReferencesRootNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// The newly created ElementLink.
		/// </returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null)
			{
				throw new global::System.ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new global::System.ArgumentNullException("target");
			}
			// A RootNode that already belongs to a tree view fails this check, so Connect throws
			// rather than moving it.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is global::Synedor.PDE.LanguageDSL.DomainModelTreeView)
				{
					if (target is global::Synedor.PDE.LanguageDSL.RootNode)
					{
						global::Synedor.PDE.LanguageDSL.DomainModelTreeView elementSource = (global::Synedor.PDE.LanguageDSL.DomainModelTreeView)source;
						global::Synedor.PDE.LanguageDSL.RootNode elementTarget = (global::Synedor.PDE.LanguageDSL.RootNode)target;
						ElementLink retVal = new global::Synedor.PDE.LanguageDSL.DomainModelTreeViewReferencesRootNodes(elementSource, elementTarget); 
						if (global::Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(retVal)) { global::Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(retVal); }
						return retVal;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
	}
	/// <summary>
	/// Checks and creates TreeNodeReferencesEmbeddingRSNodes links. Each EmbeddingRSNode may have
	/// at most one TreeNode.
	/// </summary>
	public static class TreeNodeReferencesEmbeddingRSNodesBuilder
	{

		/// <summary>
		/// Test whether the element can be the source of a 'TreeNodeReferencesEmbeddingRSNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the source of a 'TreeNodeReferencesEmbeddingRSNodes' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.TreeNode)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Test whether the element can be the target of a 'TreeNodeReferencesEmbeddingRSNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the target of a 'TreeNodeReferencesEmbeddingRSNodes' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.EmbeddingRSNode)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Test whether the element can be connected as source and target of a 'TreeNodeReferencesEmbeddingRSNodes' ElementLink.
		/// In addition to verifying the ability to connect from source to target, this verifies whether the
		/// specified source and target's classes can be related through a TreeNodeReferencesEmbeddingRSNodes element.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be connected; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A null source with a non-null target throws. When both are null, the result is
			// false.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new global::System.ArgumentNullException("candidateSource");
				}
				return false;
			}
			bool canAccept = CanAcceptSource(candidateSource);
			// When the source is acceptable and the target is null, the result is true, and no
			// link checks run.
			if (!canAccept || candidateTarget == null)
			{
				return canAccept;
			}
			if (candidateSource is global::Synedor.PDE.LanguageDSL.TreeNode)
			{
				if (candidateTarget is global::Synedor.PDE.LanguageDSL.EmbeddingRSNode)
				{
					global::Synedor.PDE.LanguageDSL.TreeNode source = (global::Synedor.PDE.LanguageDSL.TreeNode)candidateSource;
					global::Synedor.PDE.LanguageDSL.EmbeddingRSNode target = (global::Synedor.PDE.LanguageDSL.EmbeddingRSNode)candidateTarget;
					// An EmbeddingRSNode may be referenced by at most one TreeNode. A TreeNode may
					// reference many EmbeddingRSNodes.
					if (target == null || global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes.GetLinkToTreeNode(target) != null) return false;
					if (target == null || source == null || global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Connect the specified elements as source and target of a 'TreeNodeReferencesEmbeddingRSNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// The newly created ElementLink.
		/// </returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null)
			{
				throw new global::System.ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new global::System.ArgumentNullException("target");
			}
			// Reconnecting an EmbeddingRSNode that already has a TreeNode fails here and throws.
			// The old link must be removed first.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is global::Synedor.PDE.LanguageDSL.TreeNode)
				{
					if (target is global::Synedor.PDE.LanguageDSL.EmbeddingRSNode)
					{
						global::Synedor.PDE.LanguageDSL.TreeNode elementSource = (global::Synedor.PDE.LanguageDSL.TreeNode)source;
						global::Synedor.PDE.LanguageDSL.EmbeddingRSNode elementTarget = (global::Synedor.PDE.LanguageDSL.EmbeddingRSNode)target;
						ElementLink retVal = new global::Synedor.PDE.LanguageDSL.TreeNodeReferencesEmbeddingRSNodes(elementSource, elementTarget); 
						if (global::Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(retVal)) { global::Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(retVal); }
						return retVal;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
	}
	/// <summary>
	/// Checks and creates EmbeddingRSNodeReferencesEmbeddingNode links. The relationship is
	/// one-to-one on both sides.
	/// </summary>
	public static class EmbeddingRSNodeReferencesEmbeddingNodeBuilder
	{

		/// <summary>
		/// Test whether the element can be the source of a 'EmbeddingRSNodeReferencesEmbeddingNode' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the source of a 'EmbeddingRSNodeReferencesEmbeddingNode' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.EmbeddingRSNode)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Test whether the element can be the target of a 'EmbeddingRSNodeReferencesEmbeddingNode' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the target of a 'EmbeddingRSNodeReferencesEmbeddingNode' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.EmbeddingNode)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Test whether the element can be connected as source and target of a 'EmbeddingRSNodeReferencesEmbeddingNode' ElementLink.
		/// In addition to verifying the ability to connect from source to target, this verifies whether the
		/// specified source and target's classes can be related through a EmbeddingRSNodeReferencesEmbeddingNode element.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be connected; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A null source with a non-null target throws. When both are null, the result is
			// false.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new global::System.ArgumentNullException("candidateSource");
				}
				return false;
			}
			bool canAccept = CanAcceptSource(candidateSource);
			// When the source is acceptable and the target is null, the result is true, even if
			// that source already has its one allowed link.
			if (!canAccept || candidateTarget == null)
			{
				return canAccept;
			}
			if (candidateSource is global::Synedor.PDE.LanguageDSL.EmbeddingRSNode)
			{
				if (candidateTarget is global::Synedor.PDE.LanguageDSL.EmbeddingNode)
				{
					global::Synedor.PDE.LanguageDSL.EmbeddingRSNode source = (global::Synedor.PDE.LanguageDSL.EmbeddingRSNode)candidateSource;
					global::Synedor.PDE.LanguageDSL.EmbeddingNode target = (global::Synedor.PDE.LanguageDSL.EmbeddingNode)candidateTarget;
					// The target side is one-to-one. An EmbeddingNode that is already referenced
					// by any EmbeddingRSNode is refused.
					if (target == null || global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode.GetLinkToEmbeddingRSNode(target) != null) return false;
					// The source side is one-to-one as well. An EmbeddingRSNode that already
					// references an EmbeddingNode is refused, so every link pairs exactly one of
					// each. Both checks must pass before the duplicate test below runs.
					if (source == null || global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode.GetLinkToEmbeddingNode(source) != null) return false;
					if (target == null || source == null || global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Connect the specified elements as source and target of a 'EmbeddingRSNodeReferencesEmbeddingNode' ElementLink.
		/// </summary>
		/// <returns>
		/// The newly created ElementLink.
		/// </returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null)
			{
				throw new global::System.ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new global::System.ArgumentNullException("target");
			}
			// Either end being linked already makes this check fail, so Connect throws.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is global::Synedor.PDE.LanguageDSL.EmbeddingRSNode)
				{
					if (target is global::Synedor.PDE.LanguageDSL.EmbeddingNode)
					{
						global::Synedor.PDE.LanguageDSL.EmbeddingRSNode elementSource = (global::Synedor.PDE.LanguageDSL.EmbeddingRSNode)source;
						global::Synedor.PDE.LanguageDSL.EmbeddingNode elementTarget = (global::Synedor.PDE.LanguageDSL.EmbeddingNode)target;
						ElementLink retVal = new global::Synedor.PDE.LanguageDSL.EmbeddingRSNodeReferencesEmbeddingNode(elementSource, elementTarget); 
						if (global::Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(retVal)) { global::Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(retVal); }
						return retVal;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
	}
	/// <summary>
	/// Checks and creates TreeNodeReferencesInheritanceNodes links. Each InheritanceNode may have
	/// at most one TreeNode.
	/// </summary>
	public static class TreeNodeReferencesInheritanceNodesBuilder
	{

		/// <summary>
		/// Test whether the element can be the source of a 'TreeNodeReferencesInheritanceNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the source of a 'TreeNodeReferencesInheritanceNodes' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.TreeNode)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Test whether the element can be the target of a 'TreeNodeReferencesInheritanceNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the target of a 'TreeNodeReferencesInheritanceNodes' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.InheritanceNode)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Test whether the element can be connected as source and target of a 'TreeNodeReferencesInheritanceNodes' ElementLink.
		/// In addition to verifying the ability to connect from source to target, this verifies whether the
		/// specified source and target's classes can be related through a TreeNodeReferencesInheritanceNodes element.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be connected; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A null source with a non-null target throws. When both are null, the result is
			// false.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new global::System.ArgumentNullException("candidateSource");
				}
				return false;
			}
			bool canAccept = CanAcceptSource(candidateSource);
			// When the source is acceptable and the target is null, the result is true, and no
			// link checks run.
			if (!canAccept || candidateTarget == null)
			{
				return canAccept;
			}
			if (candidateSource is global::Synedor.PDE.LanguageDSL.TreeNode)
			{
				if (candidateTarget is global::Synedor.PDE.LanguageDSL.InheritanceNode)
				{
					global::Synedor.PDE.LanguageDSL.TreeNode source = (global::Synedor.PDE.LanguageDSL.TreeNode)candidateSource;
					global::Synedor.PDE.LanguageDSL.InheritanceNode target = (global::Synedor.PDE.LanguageDSL.InheritanceNode)candidateTarget;
					// An InheritanceNode may be referenced by at most one TreeNode. A TreeNode may
					// reference many InheritanceNodes.
					if (target == null || global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.GetLinkToTreeNode(target) != null) return false;
					if (target == null || source == null || global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Connect the specified elements as source and target of a 'TreeNodeReferencesInheritanceNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// The newly created ElementLink.
		/// </returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null)
			{
				throw new global::System.ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new global::System.ArgumentNullException("target");
			}
			// An InheritanceNode that already has a TreeNode fails here, and Connect throws.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is global::Synedor.PDE.LanguageDSL.TreeNode)
				{
					if (target is global::Synedor.PDE.LanguageDSL.InheritanceNode)
					{
						global::Synedor.PDE.LanguageDSL.TreeNode elementSource = (global::Synedor.PDE.LanguageDSL.TreeNode)source;
						global::Synedor.PDE.LanguageDSL.InheritanceNode elementTarget = (global::Synedor.PDE.LanguageDSL.InheritanceNode)target;
						ElementLink retVal = new global::Synedor.PDE.LanguageDSL.TreeNodeReferencesInheritanceNodes(elementSource, elementTarget); 
						if (global::Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(retVal)) { global::Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(retVal); }
						return retVal;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
	}
	/// <summary>
	/// Checks and creates TreeNodeReferencesReferenceRSNodes links. Each ReferenceRSNode may have
	/// at most one TreeNode.
	/// </summary>
	public static class TreeNodeReferencesReferenceRSNodesBuilder
	{

		/// <summary>
		/// Test whether the element can be the source of a 'TreeNodeReferencesReferenceRSNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the source of a 'TreeNodeReferencesReferenceRSNodes' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.TreeNode)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Test whether the element can be the target of a 'TreeNodeReferencesReferenceRSNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the target of a 'TreeNodeReferencesReferenceRSNodes' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.ReferenceRSNode)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Test whether the element can be connected as source and target of a 'TreeNodeReferencesReferenceRSNodes' ElementLink.
		/// In addition to verifying the ability to connect from source to target, this verifies whether the
		/// specified source and target's classes can be related through a TreeNodeReferencesReferenceRSNodes element.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be connected; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A null source with a non-null target throws. When both are null, the result is
			// false.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new global::System.ArgumentNullException("candidateSource");
				}
				return false;
			}
			bool canAccept = CanAcceptSource(candidateSource);
			// When the source is acceptable and the target is null, the result is true, and no
			// link checks run.
			if (!canAccept || candidateTarget == null)
			{
				return canAccept;
			}
			if (candidateSource is global::Synedor.PDE.LanguageDSL.TreeNode)
			{
				if (candidateTarget is global::Synedor.PDE.LanguageDSL.ReferenceRSNode)
				{
					global::Synedor.PDE.LanguageDSL.TreeNode source = (global::Synedor.PDE.LanguageDSL.TreeNode)candidateSource;
					global::Synedor.PDE.LanguageDSL.ReferenceRSNode target = (global::Synedor.PDE.LanguageDSL.ReferenceRSNode)candidateTarget;
					// A ReferenceRSNode may be referenced by at most one TreeNode. A TreeNode may
					// reference many ReferenceRSNodes.
					if (target == null || global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.GetLinkToTreeNode(target) != null) return false;
					if (target == null || source == null || global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Connect the specified elements as source and target of a 'TreeNodeReferencesReferenceRSNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// The newly created ElementLink.
		/// </returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null)
			{
				throw new global::System.ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new global::System.ArgumentNullException("target");
			}
			// A ReferenceRSNode that already has a TreeNode fails here, and Connect throws.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is global::Synedor.PDE.LanguageDSL.TreeNode)
				{
					if (target is global::Synedor.PDE.LanguageDSL.ReferenceRSNode)
					{
						global::Synedor.PDE.LanguageDSL.TreeNode elementSource = (global::Synedor.PDE.LanguageDSL.TreeNode)source;
						global::Synedor.PDE.LanguageDSL.ReferenceRSNode elementTarget = (global::Synedor.PDE.LanguageDSL.ReferenceRSNode)target;
						ElementLink retVal = new global::Synedor.PDE.LanguageDSL.TreeNodeReferencesReferenceRSNodes(elementSource, elementTarget); 
						if (global::Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(retVal)) { global::Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(retVal); }
						return retVal;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
	}
	/// <summary>
	/// Checks and creates ReferenceRSNodeReferencesReferenceNode links. The relationship is
	/// one-to-one on both sides.
	/// </summary>
	public static class ReferenceRSNodeReferencesReferenceNodeBuilder
	{

		/// <summary>
		/// Test whether the element can be the source of a 'ReferenceRSNodeReferencesReferenceNode' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the source of a 'ReferenceRSNodeReferencesReferenceNode' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.ReferenceRSNode)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Test whether the element can be the target of a 'ReferenceRSNodeReferencesReferenceNode' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the target of a 'ReferenceRSNodeReferencesReferenceNode' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.ReferenceNode)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Test whether the element can be connected as source and target of a 'ReferenceRSNodeReferencesReferenceNode' ElementLink.
		/// In addition to verifying the ability to connect from source to target, this verifies whether the
		/// specified source and target's classes can be related through a ReferenceRSNodeReferencesReferenceNode element.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be connected; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A null source with a non-null target throws. When both are null, the result is
			// false.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new global::System.ArgumentNullException("candidateSource");
				}
				return false;
			}
			bool canAccept = CanAcceptSource(candidateSource);
			// When the source is acceptable and the target is null, the result is true, even if
			// the source is already linked.
			if (!canAccept || candidateTarget == null)
			{
				return canAccept;
			}
			if (candidateSource is global::Synedor.PDE.LanguageDSL.ReferenceRSNode)
			{
				if (candidateTarget is global::Synedor.PDE.LanguageDSL.ReferenceNode)
				{
					global::Synedor.PDE.LanguageDSL.ReferenceRSNode source = (global::Synedor.PDE.LanguageDSL.ReferenceRSNode)candidateSource;
					global::Synedor.PDE.LanguageDSL.ReferenceNode target = (global::Synedor.PDE.LanguageDSL.ReferenceNode)candidateTarget;
					// The target side is one-to-one. A ReferenceNode already referenced by any
					// ReferenceRSNode is refused.
					if (target == null || global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.GetLinkToReferenceRSNode(target) != null) return false;
					// The source side is one-to-one as well. A ReferenceRSNode that already
					// references a ReferenceNode is refused. Dropping either check would let a
					// second link form on that side.
					if (source == null || global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.GetLinkToReferenceNode(source) != null) return false;
					if (target == null || source == null || global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Connect the specified elements as source and target of a 'ReferenceRSNodeReferencesReferenceNode' ElementLink.
		/// </summary>
		/// <returns>
		/// The newly created ElementLink.
		/// </returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null)
			{
				throw new global::System.ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new global::System.ArgumentNullException("target");
			}
			// Either end being linked already makes this check fail, so Connect throws.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is global::Synedor.PDE.LanguageDSL.ReferenceRSNode)
				{
					if (target is global::Synedor.PDE.LanguageDSL.ReferenceNode)
					{
						global::Synedor.PDE.LanguageDSL.ReferenceRSNode elementSource = (global::Synedor.PDE.LanguageDSL.ReferenceRSNode)source;
						global::Synedor.PDE.LanguageDSL.ReferenceNode elementTarget = (global::Synedor.PDE.LanguageDSL.ReferenceNode)target;
						ElementLink retVal = new global::Synedor.PDE.LanguageDSL.ReferenceRSNodeReferencesReferenceNode(elementSource, elementTarget); 
						if (global::Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(retVal)) { global::Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(retVal); }
						return retVal;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
	}
	/// <summary>
	/// Checks and creates TreeNodeReferencesShapeClassNodes links. Each ShapeClassNode may have at
	/// most one TreeNode.
	/// </summary>
	public static class TreeNodeReferencesShapeClassNodesBuilder
	{

		/// <summary>
		/// Test whether the element can be the source of a 'TreeNodeReferencesShapeClassNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the source of a 'TreeNodeReferencesShapeClassNodes' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.TreeNode)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Test whether the element can be the target of a 'TreeNodeReferencesShapeClassNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the target of a 'TreeNodeReferencesShapeClassNodes' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.ShapeClassNode)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Test whether the element can be connected as source and target of a 'TreeNodeReferencesShapeClassNodes' ElementLink.
		/// In addition to verifying the ability to connect from source to target, this verifies whether the
		/// specified source and target's classes can be related through a TreeNodeReferencesShapeClassNodes element.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be connected; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A null source with a non-null target throws. When both are null, the result is
			// false.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new global::System.ArgumentNullException("candidateSource");
				}
				return false;
			}
			bool canAccept = CanAcceptSource(candidateSource);
			// When the source is acceptable and the target is null, the result is true, and no
			// link checks run.
			if (!canAccept || candidateTarget == null)
			{
				return canAccept;
			}
			if (candidateSource is global::Synedor.PDE.LanguageDSL.TreeNode)
			{
				if (candidateTarget is global::Synedor.PDE.LanguageDSL.ShapeClassNode)
				{
					global::Synedor.PDE.LanguageDSL.TreeNode source = (global::Synedor.PDE.LanguageDSL.TreeNode)candidateSource;
					global::Synedor.PDE.LanguageDSL.ShapeClassNode target = (global::Synedor.PDE.LanguageDSL.ShapeClassNode)candidateTarget;
					// A ShapeClassNode may be referenced by at most one TreeNode. A TreeNode may
					// reference many ShapeClassNodes.
					if (target == null || global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes.GetLinkToTreeNode(target) != null) return false;
					if (target == null || source == null || global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Connect the specified elements as source and target of a 'TreeNodeReferencesShapeClassNodes' ElementLink.
		/// </summary>
		/// <returns>
		/// The newly created ElementLink.
		/// </returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null)
			{
				throw new global::System.ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new global::System.ArgumentNullException("target");
			}
			// A ShapeClassNode that already has a TreeNode fails here, and Connect throws.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is global::Synedor.PDE.LanguageDSL.TreeNode)
				{
					if (target is global::Synedor.PDE.LanguageDSL.ShapeClassNode)
					{
						global::Synedor.PDE.LanguageDSL.TreeNode elementSource = (global::Synedor.PDE.LanguageDSL.TreeNode)source;
						global::Synedor.PDE.LanguageDSL.ShapeClassNode elementTarget = (global::Synedor.PDE.LanguageDSL.ShapeClassNode)target;
						ElementLink retVal = new global::Synedor.PDE.LanguageDSL.TreeNodeReferencesShapeClassNodes(elementSource, elementTarget); 
						if (global::Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(retVal)) { global::Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(retVal); }
						return retVal;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
	}
	/// <summary>
	/// Checks and creates DiagramTreeNodeReferencesPresentationElementClass links. The relationship
	/// is one-to-one on both sides.
	/// </summary>
	public static class DiagramTreeNodeReferencesPresentationElementClassBuilder
	{

		/// <summary>
		/// Test whether the element can be the source of a 'DiagramTreeNodeReferencesPresentationElementClass' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the source of a 'DiagramTreeNodeReferencesPresentationElementClass' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.DiagramTreeNode)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Test whether the element can be the target of a 'DiagramTreeNodeReferencesPresentationElementClass' ElementLink.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be the target of a 'DiagramTreeNodeReferencesPresentationElementClass' ElementLink; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is global::Synedor.PDE.LanguageDSL.PresentationElementClass)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Test whether the element can be connected as source and target of a 'DiagramTreeNodeReferencesPresentationElementClass' ElementLink.
		/// In addition to verifying the ability to connect from source to target, this verifies whether the
		/// specified source and target's classes can be related through a DiagramTreeNodeReferencesPresentationElementClass element.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if the element can be connected; otherwise, <see langword="false"/>
		/// </returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A null source with a non-null target throws. When both are null, the result is
			// false.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new global::System.ArgumentNullException("candidateSource");
				}
				return false;
			}
			bool canAccept = CanAcceptSource(candidateSource);
			// When the source is acceptable and the target is null, the result is true, even if
			// the source is already linked.
			if (!canAccept || candidateTarget == null)
			{
				return canAccept;
			}
			if (candidateSource is global::Synedor.PDE.LanguageDSL.DiagramTreeNode)
			{
				if (candidateTarget is global::Synedor.PDE.LanguageDSL.PresentationElementClass)
				{
					global::Synedor.PDE.LanguageDSL.DiagramTreeNode source = (global::Synedor.PDE.LanguageDSL.DiagramTreeNode)candidateSource;
					global::Synedor.PDE.LanguageDSL.PresentationElementClass target = (global::Synedor.PDE.LanguageDSL.PresentationElementClass)candidateTarget;
					// The target side is one-to-one. A PresentationElementClass already referenced
					// by any DiagramTreeNode is refused.
					if (target == null || global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.GetLinkToDiagramTreeNode(target) != null) return false;
					// The source side is one-to-one as well. A DiagramTreeNode that already
					// references a PresentationElementClass is refused.
					if (source == null || global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.GetLinkToPresentationElementClass(source) != null) return false;
					if (target == null || source == null || global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Connect the specified elements as source and target of a 'DiagramTreeNodeReferencesPresentationElementClass' ElementLink.
		/// </summary>
		/// <returns>
		/// The newly created ElementLink.
		/// </returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null)
			{
				throw new global::System.ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new global::System.ArgumentNullException("target");
			}
			// Either end being linked already makes this check fail, so Connect throws.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is global::Synedor.PDE.LanguageDSL.DiagramTreeNode)
				{
					if (target is global::Synedor.PDE.LanguageDSL.PresentationElementClass)
					{
						global::Synedor.PDE.LanguageDSL.DiagramTreeNode elementSource = (global::Synedor.PDE.LanguageDSL.DiagramTreeNode)source;
						global::Synedor.PDE.LanguageDSL.PresentationElementClass elementTarget = (global::Synedor.PDE.LanguageDSL.PresentationElementClass)target;
						ElementLink retVal = new global::Synedor.PDE.LanguageDSL.DiagramTreeNodeReferencesPresentationElementClass(elementSource, elementTarget); 
						// A unique name is set only when the link class has a name property.
						if (global::Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(retVal)) { global::Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(retVal); }
						return retVal;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
	}
}
