using Microsoft.VisualStudio.Modeling;
using System;
using System.Diagnostics;
namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// This decides and creates links from a mapping shape class to the relationship used as its
	/// source. Each shape class may hold at most one such link.
	/// </summary>
	public static class MappingRelationshipShapeClassReferencesSourceBuilder
	{
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="MappingRelationshipShapeClass"/> can be the source of an <see cref="MappingRelationshipShapeClassReferencesSource"/>.
		/// </summary>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			// A null candidate is reported as unacceptable rather than throwing, unlike the null
			// source in CanAcceptSourceAndTarget.
			if (candidate == null) return false;
			if (candidate is MappingRelationshipShapeClass)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="ReferenceRelationship"/> can be the target of an <see cref="MappingRelationshipShapeClassReferencesSource"/>.
		/// </summary>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			// The target is judged by type alone. Existing links are only considered when a source
			// is also given.
			if (candidate == null) return false;
			if (candidate is ReferenceRelationship)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// Determines whether an element of type <see cref="MappingRelationshipShapeClass"/> can act as the source and an element of
		/// type <see cref="ReferenceRelationship"/> as the target of an <see cref="MappingRelationshipShapeClassReferencesSource"/>.
		/// </summary>
		/// <param name="candidateSource">The element to act as source.</param>
		/// <param name="candidateTarget">The element to act as target.</param>
		/// <returns><c>true</c> if connection is allowed; <c>false</c> otherwise.</returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A null source with a null target means there is nothing to check, so the answer is
			// simply no. A null source with a real target is treated as a caller error and throws
			// instead of returning false.
			if (candidateSource == null)
			{
				if (candidateTarget != null) throw new ArgumentNullException("candidateSource");
				else return false;
			}
			// Source acceptance is checked first, so an unacceptable source never reaches the link
			// queries below.
			bool result = CanAcceptSource(candidateSource);
			// When only the source is supplied, the answer is whether the source alone is
			// acceptable. This lets a caller check the start of a connection before a target is
			// chosen. A rejected source stops here whatever the target is.
			if (result == false || candidateTarget == null) return result;
			if (candidateSource is MappingRelationshipShapeClass)
			{
				if (candidateTarget is ReferenceRelationship)
				{
					MappingRelationshipShapeClass source = (MappingRelationshipShapeClass)candidateSource;
					ReferenceRelationship target = (ReferenceRelationship)candidateTarget;
					// A shape class may hold only one link of this kind. If it already references
					// a relationship as its source, any further target is refused, even a
					// different one.
					if (source != null && MappingRelationshipShapeClassReferencesSource.GetLinkToSource(source) != null) return false;
					// An identical source and target pair is never linked twice. With the
					// single-link rule above, this only matters if that rule is relaxed.
					if (target != null && source != null && MappingRelationshipShapeClassReferencesSource.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			// This is reached when the target is not a ReferenceRelationship. The source has
			// already passed, so the type of the target alone decides the refusal.
			return false;
		}
		/// <summary>
		/// Creates a link to the source of an <see cref="MappingRelationshipShapeClassReferencesSource"/> to a given target.
		/// </summary>
		/// <param name="source">The source for link.</param>
		/// <param name="target">The target for link.</param>
		/// <returns>The new link.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null) throw new ArgumentNullException("source");
			if (target == null) throw new ArgumentNullException("target");
			// Connect relies on CanAcceptSourceAndTarget for every rule, so a refused pair ends at
			// the exception below rather than producing a partial link. Because both arguments are
			// checked for null first, the null-source throw inside the check cannot be reached
			// from here.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is MappingRelationshipShapeClass)
				{
					if (target is ReferenceRelationship)
					{
						MappingRelationshipShapeClass sourceElement = (MappingRelationshipShapeClass)source;
						ReferenceRelationship targetElement = (ReferenceRelationship)target;
						// Creating the link adds it to the store of the source and target. Callers
						// are expected to be inside a transaction.
						ElementLink link = new MappingRelationshipShapeClassReferencesSource(sourceElement, targetElement);
						// A unique name is assigned only when the link's domain class has a name
						// property. Otherwise the link is returned as constructed.
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// This is reached only when the acceptance rules refuse the pair, for example on a
			// wrong element type, an existing link or a duplicate. In debug builds it asserts, and
			// in all builds it throws.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	} // class MappingRelationshipShapeClassReferencesSourceBuilder
	/// <summary>
	/// This builder is the same as the source builder but for the target relationship of a mapping
	/// shape class. It is limited to one link per shape class.
	/// </summary>
	public static class MappingRelationshipShapeClassReferencesTargetBuilder
	{
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="MappingRelationshipShapeClass"/> can be the source of an <see cref="MappingRelationshipShapeClassReferencesTarget"/>.
		/// </summary>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is MappingRelationshipShapeClass)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="ReferenceRelationship"/> can be the target of an <see cref="MappingRelationshipShapeClassReferencesTarget"/>.
		/// </summary>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is ReferenceRelationship)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// Determines whether an element of type <see cref="MappingRelationshipShapeClass"/> can act as the source and an element of
		/// type <see cref="ReferenceRelationship"/> as the target of an <see cref="MappingRelationshipShapeClassReferencesTarget"/>.
		/// </summary>
		/// <param name="candidateSource">The element to act as source.</param>
		/// <param name="candidateTarget">The element to act as target.</param>
		/// <returns><c>true</c> if connection is allowed; <c>false</c> otherwise.</returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			if (candidateSource == null)
			{
				if (candidateTarget != null) throw new ArgumentNullException("candidateSource");
				else return false;
			}
			bool result = CanAcceptSource(candidateSource);
			// A missing target returns the source-only result, as in the other builders.
			if (result == false || candidateTarget == null) return result;
			if (candidateSource is MappingRelationshipShapeClass)
			{
				if (candidateTarget is ReferenceRelationship)
				{
					MappingRelationshipShapeClass source = (MappingRelationshipShapeClass)candidateSource;
					ReferenceRelationship target = (ReferenceRelationship)candidateTarget;
					// This mirrors the source-side builder above but queries the target-side
					// relationship. One shape class may hold one such link here as well,
					// independently of its source link.
					if (source != null && MappingRelationshipShapeClassReferencesTarget.GetLinkToTarget(source) != null) return false;
					// Repeating the same pair is refused, as in the other builders.
					if (target != null && source != null && MappingRelationshipShapeClassReferencesTarget.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Creates a link to the source of an <see cref="MappingRelationshipShapeClassReferencesTarget"/> to a given target.
		/// </summary>
		/// <param name="source">The source for link.</param>
		/// <param name="target">The target for link.</param>
		/// <returns>The new link.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null) throw new ArgumentNullException("source");
			if (target == null) throw new ArgumentNullException("target");
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is MappingRelationshipShapeClass)
				{
					if (target is ReferenceRelationship)
					{
						MappingRelationshipShapeClass sourceElement = (MappingRelationshipShapeClass)source;
						ReferenceRelationship targetElement = (ReferenceRelationship)target;
						ElementLink link = new MappingRelationshipShapeClassReferencesTarget(sourceElement, targetElement);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	} // class MappingRelationshipShapeClassReferencesTargetBuilder
	/// <summary>
	/// This joins a shape relationship node to its relationship shape class. Both ends are limited
	/// to a single link.
	/// </summary>
	public static class ShapeRelationshipNodeReferencesRelationshipShapeClassBuilder
	{
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="ShapeRelationshipNode"/> can be the source of an <see cref="ShapeRelationshipNodeReferencesRelationshipShapeClass"/>.
		/// </summary>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is ShapeRelationshipNode)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="RelationshipShapeClass"/> can be the target of an <see cref="ShapeRelationshipNodeReferencesRelationshipShapeClass"/>.
		/// </summary>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is RelationshipShapeClass)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// Determines whether an element of type <see cref="ShapeRelationshipNode"/> can act as the source and an element of
		/// type <see cref="RelationshipShapeClass"/> as the target of an <see cref="ShapeRelationshipNodeReferencesRelationshipShapeClass"/>.
		/// </summary>
		/// <param name="candidateSource">The element to act as source.</param>
		/// <param name="candidateTarget">The element to act as target.</param>
		/// <returns><c>true</c> if connection is allowed; <c>false</c> otherwise.</returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			if (candidateSource == null)
			{
				if (candidateTarget != null) throw new ArgumentNullException("candidateSource");
				else return false;
			}
			bool result = CanAcceptSource(candidateSource);
			if (result == false || candidateTarget == null) return result;
			if (candidateSource is ShapeRelationshipNode)
			{
				if (candidateTarget is RelationshipShapeClass)
				{
					ShapeRelationshipNode source = (ShapeRelationshipNode)candidateSource;
					RelationshipShapeClass target = (RelationshipShapeClass)candidateTarget;
					// This relationship is one-to-one in both directions. A shape class that is
					// already referenced by some node cannot take a second node. The check on the
					// node itself follows.
					if (target != null && ShapeRelationshipNodeReferencesRelationshipShapeClass.GetLinkToShapeRelationshipNode(target) != null) return false;
					// A node that already points at a shape class is refused, so each node
					// references at most one shape class.
					if (source != null && ShapeRelationshipNodeReferencesRelationshipShapeClass.GetLinkToRelationshipShapeClass(source) != null) return false;
					// An exact duplicate of the pair is refused. With both one-to-one checks
					// above, this is the last guard.
					if (target != null && source != null && ShapeRelationshipNodeReferencesRelationshipShapeClass.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Creates a link to the source of an <see cref="ShapeRelationshipNodeReferencesRelationshipShapeClass"/> to a given target.
		/// </summary>
		/// <param name="source">The source for link.</param>
		/// <param name="target">The target for link.</param>
		/// <returns>The new link.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null) throw new ArgumentNullException("source");
			if (target == null) throw new ArgumentNullException("target");
			// If the pair is refused, nothing is created and the method ends at the throw below.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is ShapeRelationshipNode)
				{
					if (target is RelationshipShapeClass)
					{
						ShapeRelationshipNode sourceElement = (ShapeRelationshipNode)source;
						RelationshipShapeClass targetElement = (RelationshipShapeClass)target;
						ElementLink link = new ShapeRelationshipNodeReferencesRelationshipShapeClass(sourceElement, targetElement);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	} // class ShapeRelationshipNodeReferencesRelationshipShapeClassBuilder
	/// <summary>
	/// This joins a relationship shape class to the reference relationship it displays. The source
	/// side is limited to one link.
	/// </summary>
	public static class RelationshipShapeClassReferencesReferenceRelationshipBuilder
	{
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="RelationshipShapeClass"/> can be the source of an <see cref="RelationshipShapeClassReferencesReferenceRelationship"/>.
		/// </summary>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is RelationshipShapeClass)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="ReferenceRelationship"/> can be the target of an <see cref="RelationshipShapeClassReferencesReferenceRelationship"/>.
		/// </summary>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is ReferenceRelationship)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// Determines whether an element of type <see cref="RelationshipShapeClass"/> can act as the source and an element of
		/// type <see cref="ReferenceRelationship"/> as the target of an <see cref="RelationshipShapeClassReferencesReferenceRelationship"/>.
		/// </summary>
		/// <param name="candidateSource">The element to act as source.</param>
		/// <param name="candidateTarget">The element to act as target.</param>
		/// <returns><c>true</c> if connection is allowed; <c>false</c> otherwise.</returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			if (candidateSource == null)
			{
				if (candidateTarget != null) throw new ArgumentNullException("candidateSource");
				else return false;
			}
			bool result = CanAcceptSource(candidateSource);
			if (result == false || candidateTarget == null) return result;
			if (candidateSource is RelationshipShapeClass)
			{
				if (candidateTarget is ReferenceRelationship)
				{
					RelationshipShapeClass source = (RelationshipShapeClass)candidateSource;
					ReferenceRelationship target = (ReferenceRelationship)candidateTarget;
					// A relationship shape class references at most one reference relationship.
					// Only the source side is limited, so one relationship may be shown by several
					// shape classes.
					if (source != null && RelationshipShapeClassReferencesReferenceRelationship.GetLinkToReferenceRelationship(source) != null) return false;
					if (target != null && source != null && RelationshipShapeClassReferencesReferenceRelationship.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Creates a link to the source of an <see cref="RelationshipShapeClassReferencesReferenceRelationship"/> to a given target.
		/// </summary>
		/// <param name="source">The source for link.</param>
		/// <param name="target">The target for link.</param>
		/// <returns>The new link.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null) throw new ArgumentNullException("source");
			if (target == null) throw new ArgumentNullException("target");
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is RelationshipShapeClass)
				{
					if (target is ReferenceRelationship)
					{
						RelationshipShapeClass sourceElement = (RelationshipShapeClass)source;
						ReferenceRelationship targetElement = (ReferenceRelationship)target;
						ElementLink link = new RelationshipShapeClassReferencesReferenceRelationship(sourceElement, targetElement);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	} // class RelationshipShapeClassReferencesReferenceRelationshipBuilder
	/// <summary>
	/// This joins a ReferenceRSNode to the shape relationship nodes it contains. The target side is
	/// limited to one owner, and a source may have many targets.
	/// </summary>
	public static class ReferenceRSNodeReferencesShapeRelationshipNodesBuilder
	{
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="ReferenceRSNode"/> can be the source of an <see cref="ReferenceRSNodeReferencesShapeRelationshipNodes"/>.
		/// </summary>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is ReferenceRSNode)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="ShapeRelationshipNode"/> can be the target of an <see cref="ReferenceRSNodeReferencesShapeRelationshipNodes"/>.
		/// </summary>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is ShapeRelationshipNode)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// Determines whether an element of type <see cref="ReferenceRSNode"/> can act as the source and an element of
		/// type <see cref="ShapeRelationshipNode"/> as the target of an <see cref="ReferenceRSNodeReferencesShapeRelationshipNodes"/>.
		/// </summary>
		/// <param name="candidateSource">The element to act as source.</param>
		/// <param name="candidateTarget">The element to act as target.</param>
		/// <returns><c>true</c> if connection is allowed; <c>false</c> otherwise.</returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			if (candidateSource == null)
			{
				if (candidateTarget != null) throw new ArgumentNullException("candidateSource");
				else return false;
			}
			bool result = CanAcceptSource(candidateSource);
			// A missing target returns the source-only result.
			if (result == false || candidateTarget == null) return result;
			if (candidateSource is ReferenceRSNode)
			{
				if (candidateTarget is ShapeRelationshipNode)
				{
					ReferenceRSNode source = (ReferenceRSNode)candidateSource;
					ShapeRelationshipNode target = (ShapeRelationshipNode)candidateTarget;
					// Only the target side is limited here. A shape relationship node may belong
					// to one ReferenceRSNode, but one ReferenceRSNode may reference many nodes.
					if (target != null && ReferenceRSNodeReferencesShapeRelationshipNodes.GetLinkToReferenceRSNode(target) != null) return false;
					// Even with many targets allowed per source, the same node cannot be added to
					// the same ReferenceRSNode twice.
					if (target != null && source != null && ReferenceRSNodeReferencesShapeRelationshipNodes.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Creates a link to the source of an <see cref="ReferenceRSNodeReferencesShapeRelationshipNodes"/> to a given target.
		/// </summary>
		/// <param name="source">The source for link.</param>
		/// <param name="target">The target for link.</param>
		/// <returns>The new link.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null) throw new ArgumentNullException("source");
			if (target == null) throw new ArgumentNullException("target");
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is ReferenceRSNode)
				{
					if (target is ShapeRelationshipNode)
					{
						ReferenceRSNode sourceElement = (ReferenceRSNode)source;
						ShapeRelationshipNode targetElement = (ShapeRelationshipNode)target;
						ElementLink link = new ReferenceRSNodeReferencesShapeRelationshipNodes(sourceElement, targetElement);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	} // class ReferenceRSNodeReferencesShapeRelationshipNodesBuilder
	/// <summary>
	/// This joins a presentation element to the domain class it presents. The source side is
	/// limited to one link.
	/// </summary>
	public static class ShapeClassReferencesDomainClassBuilder
	{
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="PresentationDomainClassElement"/> can be the source of an <see cref="ShapeClassReferencesDomainClass"/>.
		/// </summary>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is PresentationDomainClassElement)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="DomainClass"/> can be the target of an <see cref="ShapeClassReferencesDomainClass"/>.
		/// </summary>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is DomainClass)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// Determines whether an element of type <see cref="PresentationDomainClassElement"/> can act as the source and an element of
		/// type <see cref="DomainClass"/> as the target of an <see cref="ShapeClassReferencesDomainClass"/>.
		/// </summary>
		/// <param name="candidateSource">The element to act as source.</param>
		/// <param name="candidateTarget">The element to act as target.</param>
		/// <returns><c>true</c> if connection is allowed; <c>false</c> otherwise.</returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			if (candidateSource == null)
			{
				if (candidateTarget != null) throw new ArgumentNullException("candidateSource");
				else return false;
			}
			bool result = CanAcceptSource(candidateSource);
			// A missing target returns the source-only result.
			if (result == false || candidateTarget == null) return result;
			if (candidateSource is PresentationDomainClassElement)
			{
				if (candidateTarget is DomainClass)
				{
					PresentationDomainClassElement source = (PresentationDomainClassElement)candidateSource;
					DomainClass target = (DomainClass)candidateTarget;
					// Each presentation element references at most one domain class. Several
					// presentation elements may still reference the same domain class, because the
					// target side is not checked.
					if (source != null && ShapeClassReferencesDomainClass.GetLinkToDomainClass(source) != null) return false;
					if (target != null && source != null && ShapeClassReferencesDomainClass.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Creates a link to the source of an <see cref="ShapeClassReferencesDomainClass"/> to a given target.
		/// </summary>
		/// <param name="source">The source for link.</param>
		/// <param name="target">The target for link.</param>
		/// <returns>The new link.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null) throw new ArgumentNullException("source");
			if (target == null) throw new ArgumentNullException("target");
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is PresentationDomainClassElement)
				{
					if (target is DomainClass)
					{
						PresentationDomainClassElement sourceElement = (PresentationDomainClassElement)source;
						DomainClass targetElement = (DomainClass)target;
						ElementLink link = new ShapeClassReferencesDomainClass(sourceElement, targetElement);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	} // class ShapeClassReferencesDomainClassBuilder
	/// <summary>
	/// This joins a shape class node to its presentation element. The link is one-to-one.
	/// </summary>
	public static class ShapeClassNodeReferencesShapeClassBuilder
	{
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="ShapeClassNode"/> can be the source of an <see cref="ShapeClassNodeReferencesShapeClass"/>.
		/// </summary>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is ShapeClassNode)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="PresentationDomainClassElement"/> can be the target of an <see cref="ShapeClassNodeReferencesShapeClass"/>.
		/// </summary>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is PresentationDomainClassElement)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// Determines whether an element of type <see cref="ShapeClassNode"/> can act as the source and an element of
		/// type <see cref="PresentationDomainClassElement"/> as the target of an <see cref="ShapeClassNodeReferencesShapeClass"/>.
		/// </summary>
		/// <param name="candidateSource">The element to act as source.</param>
		/// <param name="candidateTarget">The element to act as target.</param>
		/// <returns><c>true</c> if connection is allowed; <c>false</c> otherwise.</returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			if (candidateSource == null)
			{
				if (candidateTarget != null) throw new ArgumentNullException("candidateSource");
				else return false;
			}
			bool result = CanAcceptSource(candidateSource);
			// A missing target returns the source-only result.
			if (result == false || candidateTarget == null) return result;
			if (candidateSource is ShapeClassNode)
			{
				if (candidateTarget is PresentationDomainClassElement)
				{
					ShapeClassNode source = (ShapeClassNode)candidateSource;
					PresentationDomainClassElement target = (PresentationDomainClassElement)candidateTarget;
					// This link is one-to-one. A presentation element already referenced by a node
					// is refused, and the next line limits the node to one shape class.
					if (target != null && ShapeClassNodeReferencesShapeClass.GetLinkToShapeClassNode(target) != null) return false;
					if (source != null && ShapeClassNodeReferencesShapeClass.GetLinkToShapeClass(source) != null) return false;
					// A duplicate pair is refused after the one-to-one checks.
					if (target != null && source != null && ShapeClassNodeReferencesShapeClass.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Creates a link to the source of an <see cref="ShapeClassNodeReferencesShapeClass"/> to a given target.
		/// </summary>
		/// <param name="source">The source for link.</param>
		/// <param name="target">The target for link.</param>
		/// <returns>The new link.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null) throw new ArgumentNullException("source");
			if (target == null) throw new ArgumentNullException("target");
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is ShapeClassNode)
				{
					if (target is PresentationDomainClassElement)
					{
						ShapeClassNode sourceElement = (ShapeClassNode)source;
						PresentationDomainClassElement targetElement = (PresentationDomainClassElement)target;
						ElementLink link = new ShapeClassNodeReferencesShapeClass(sourceElement, targetElement);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	} // class ShapeClassNodeReferencesShapeClassBuilder
	/// <summary>
	/// This joins serialization data for a domain class to that class. The link is one-to-one.
	/// </summary>
	public static class SerializedDomainClassReferencesDomainClassBuilder
	{
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="SerializedDomainClass"/> can be the source of an <see cref="SerializedDomainClassReferencesDomainClass"/>.
		/// </summary>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is SerializedDomainClass)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="DomainClass"/> can be the target of an <see cref="SerializedDomainClassReferencesDomainClass"/>.
		/// </summary>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is DomainClass)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// Determines whether an element of type <see cref="SerializedDomainClass"/> can act as the source and an element of
		/// type <see cref="DomainClass"/> as the target of an <see cref="SerializedDomainClassReferencesDomainClass"/>.
		/// </summary>
		/// <param name="candidateSource">The element to act as source.</param>
		/// <param name="candidateTarget">The element to act as target.</param>
		/// <returns><c>true</c> if connection is allowed; <c>false</c> otherwise.</returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			if (candidateSource == null)
			{
				if (candidateTarget != null) throw new ArgumentNullException("candidateSource");
				else return false;
			}
			bool result = CanAcceptSource(candidateSource);
			// A missing target returns the source-only result.
			if (result == false || candidateTarget == null) return result;
			if (candidateSource is SerializedDomainClass)
			{
				if (candidateTarget is DomainClass)
				{
					SerializedDomainClass source = (SerializedDomainClass)candidateSource;
					DomainClass target = (DomainClass)candidateTarget;
					// A serialization entry and its domain class correspond one-to-one. A domain
					// class that already has a serialized entry cannot gain another.
					if (target != null && SerializedDomainClassReferencesDomainClass.GetLinkToSerializedDomainClass(target) != null) return false;
					// A serialized domain class that already points at a domain class is refused,
					// so it cannot be redirected by adding a second link. The existing one must be
					// removed first.
					if (source != null && SerializedDomainClassReferencesDomainClass.GetLinkToDomainClass(source) != null) return false;
					if (target != null && source != null && SerializedDomainClassReferencesDomainClass.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Creates a link to the source of an <see cref="SerializedDomainClassReferencesDomainClass"/> to a given target.
		/// </summary>
		/// <param name="source">The source for link.</param>
		/// <param name="target">The target for link.</param>
		/// <returns>The new link.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null) throw new ArgumentNullException("source");
			if (target == null) throw new ArgumentNullException("target");
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is SerializedDomainClass)
				{
					if (target is DomainClass)
					{
						SerializedDomainClass sourceElement = (SerializedDomainClass)source;
						DomainClass targetElement = (DomainClass)target;
						ElementLink link = new SerializedDomainClassReferencesDomainClass(sourceElement, targetElement);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	} // class SerializedDomainClassReferencesDomainClassBuilder
	/// <summary>
	/// This joins serialization data for an embedding relationship to that relationship. The link
	/// is one-to-one.
	/// </summary>
	public static class SerializedEmbeddingRelationshipReferencesEmbeddingRelationshipBuilder
	{
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="SerializedEmbeddingRelationship"/> can be the source of an <see cref="SerializedEmbeddingRelationshipReferencesEmbeddingRelationship"/>.
		/// </summary>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is SerializedEmbeddingRelationship)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="EmbeddingRelationship"/> can be the target of an <see cref="SerializedEmbeddingRelationshipReferencesEmbeddingRelationship"/>.
		/// </summary>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is EmbeddingRelationship)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// Determines whether an element of type <see cref="SerializedEmbeddingRelationship"/> can act as the source and an element of
		/// type <see cref="EmbeddingRelationship"/> as the target of an <see cref="SerializedEmbeddingRelationshipReferencesEmbeddingRelationship"/>.
		/// </summary>
		/// <param name="candidateSource">The element to act as source.</param>
		/// <param name="candidateTarget">The element to act as target.</param>
		/// <returns><c>true</c> if connection is allowed; <c>false</c> otherwise.</returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			if (candidateSource == null)
			{
				if (candidateTarget != null) throw new ArgumentNullException("candidateSource");
				else return false;
			}
			bool result = CanAcceptSource(candidateSource);
			// A missing target returns the source-only result.
			if (result == false || candidateTarget == null) return result;
			if (candidateSource is SerializedEmbeddingRelationship)
			{
				if (candidateTarget is EmbeddingRelationship)
				{
					SerializedEmbeddingRelationship source = (SerializedEmbeddingRelationship)candidateSource;
					EmbeddingRelationship target = (EmbeddingRelationship)candidateTarget;
					// An embedding relationship may have only one serialized counterpart.
					if (target != null && SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.GetLinkToSerializedEmbeddingRelationship(target) != null) return false;
					// A serialized embedding relationship may refer to only one embedding
					// relationship.
					if (source != null && SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.GetLinkToEmbeddingRelationship(source) != null) return false;
					if (target != null && source != null && SerializedEmbeddingRelationshipReferencesEmbeddingRelationship.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Creates a link to the source of an <see cref="SerializedEmbeddingRelationshipReferencesEmbeddingRelationship"/> to a given target.
		/// </summary>
		/// <param name="source">The source for link.</param>
		/// <param name="target">The target for link.</param>
		/// <returns>The new link.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null) throw new ArgumentNullException("source");
			if (target == null) throw new ArgumentNullException("target");
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is SerializedEmbeddingRelationship)
				{
					if (target is EmbeddingRelationship)
					{
						SerializedEmbeddingRelationship sourceElement = (SerializedEmbeddingRelationship)source;
						EmbeddingRelationship targetElement = (EmbeddingRelationship)target;
						ElementLink link = new SerializedEmbeddingRelationshipReferencesEmbeddingRelationship(sourceElement, targetElement);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	} // class SerializedEmbeddingRelationshipReferencesEmbeddingRelationshipBuilder
	/// <summary>
	/// This joins serialization data for a reference relationship to that relationship. The link is
	/// one-to-one.
	/// </summary>
	public static class SerializedReferenceRelationshipReferencesReferenceRelationshipBuilder
	{
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="SerializedReferenceRelationship"/> can be the source of an <see cref="SerializedReferenceRelationshipReferencesReferenceRelationship"/>.
		/// </summary>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is SerializedReferenceRelationship)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// A class containing logic used to verify when an element of type <see cref="ReferenceRelationship"/> can be the target of an <see cref="SerializedReferenceRelationshipReferencesReferenceRelationship"/>.
		/// </summary>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			if (candidate is ReferenceRelationship)
			{
				return true;
			}
			      return false;
		}
		/// <summary>
		/// Determines whether an element of type <see cref="SerializedReferenceRelationship"/> can act as the source and an element of
		/// type <see cref="ReferenceRelationship"/> as the target of an <see cref="SerializedReferenceRelationshipReferencesReferenceRelationship"/>.
		/// </summary>
		/// <param name="candidateSource">The element to act as source.</param>
		/// <param name="candidateTarget">The element to act as target.</param>
		/// <returns><c>true</c> if connection is allowed; <c>false</c> otherwise.</returns>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			if (candidateSource == null)
			{
				if (candidateTarget != null) throw new ArgumentNullException("candidateSource");
				else return false;
			}
			bool result = CanAcceptSource(candidateSource);
			// A missing target returns the source-only result.
			if (result == false || candidateTarget == null) return result;
			if (candidateSource is SerializedReferenceRelationship)
			{
				if (candidateTarget is ReferenceRelationship)
				{
					SerializedReferenceRelationship source = (SerializedReferenceRelationship)candidateSource;
					ReferenceRelationship target = (ReferenceRelationship)candidateTarget;
					// A reference relationship may have only one serialized counterpart.
					if (target != null && SerializedReferenceRelationshipReferencesReferenceRelationship.GetLinkToSerializedReferenceRelationship(target) != null) return false;
					// A serialized reference relationship may refer to only one reference
					// relationship.
					if (source != null && SerializedReferenceRelationshipReferencesReferenceRelationship.GetLinkToReferenceRelationship(source) != null) return false;
					if (target != null && source != null && SerializedReferenceRelationshipReferencesReferenceRelationship.GetLinks(source, target).Count > 0) return false;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Creates a link to the source of an <see cref="SerializedReferenceRelationshipReferencesReferenceRelationship"/> to a given target.
		/// </summary>
		/// <param name="source">The source for link.</param>
		/// <param name="target">The target for link.</param>
		/// <returns>The new link.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null) throw new ArgumentNullException("source");
			if (target == null) throw new ArgumentNullException("target");
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is SerializedReferenceRelationship)
				{
					if (target is ReferenceRelationship)
					{
						SerializedReferenceRelationship sourceElement = (SerializedReferenceRelationship)source;
						ReferenceRelationship targetElement = (ReferenceRelationship)target;
						ElementLink link = new SerializedReferenceRelationshipReferencesReferenceRelationship(sourceElement, targetElement);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	} // class SerializedReferenceRelationshipReferencesReferenceRelationshipBuilder
}
