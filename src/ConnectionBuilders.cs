#region Using directives

using System;
using System.Diagnostics;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.Win32;

#endregion

namespace Synedor.PDE.LanguageDSL
{
	#region ReferenceRSNodeReferencesReferenceRelationship Connection Builder
	/// <summary>
	/// Contains the code to validate and complete a connection.
	/// </summary>
	[DebuggerStepThrough]
	public static class ReferenceRSNodeReferencesReferenceRelationshipBuilder
	{
		#region Connection validation methods
		/// <summary>
		/// Checks that a connection can be made to a semantic element in the role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptSource method
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			// Exact type or any subclass of ReferenceRSNode is accepted. Null was handled above
			// and is never accepted.
			if (candidate is ReferenceRSNode)
			{
				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Checks that a connection can be made to a semantic element in the target role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptTarget method
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			// Subclasses of ReferenceRelationship are accepted too.
			if (candidate is ReferenceRelationship)
			{
				return true;
			}

			return false;
		}
		#endregion


		/// <summary>
		/// Checks that a connection can be made from and to semantic elements.
		/// </summary>
		/// <param name="candidateSource">The source semantic element of the connection being checked.</param>
		/// <param name="candidateTarget">The target semantic element of the connection being checked.</param>
		#region CanAcceptSourceAndTarget method
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			//For connections the source element must always be specified.
			if(candidateSource == null)
			{
				// A target with no source is a caller error and throws. With both null there is
				// nothing to check, so the answer is just false.
				if(candidateTarget != null)
					throw new ArgumentNullException("candidateSource");

				return false;
			}

			// With no target yet, as when a drag first starts, the answer depends only on whether
			// the source is acceptable.
			bool candidateIsValidSource = CanAcceptSource(candidateSource);

			// Check whether only the source element is valid, if so return true.
			if(!candidateIsValidSource || candidateTarget == null)
				return candidateIsValidSource;

			// Type tests are repeated here so the casts below cannot throw, even if
			// CanAcceptSource is later widened to accept other classes.
			if(candidateSource is ReferenceRSNode)
			{
				if(candidateTarget is ReferenceRelationship)
				{
					ReferenceRSNode source = (ReferenceRSNode)candidateSource;
					ReferenceRelationship target = (ReferenceRelationship)candidateTarget;

					// Target must have fewer incoming links of the same type.
					if(target == null || ReferenceRSNodeReferencesReferenceRelationship.GetLinkToReferenceRSNode(target) != null)
					{
						return false;
					}

					// Source must have fewer outgoing links of the same type.
					if(source == null || ReferenceRSNodeReferencesReferenceRelationship.GetLinkToReferenceRelationship(source) != null)
					{
						return false;
					}

					// Check that the source does not already reference the target under the same role.
					if(target == null || source == null || ReferenceRSNodeReferencesReferenceRelationship.GetLinks(source, target).Count > 0)
					{
						return false;
					}

					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Connects a source and target with a ReferenceRSNodeReferencesReferenceRelationship and marks it as an undoable
		/// action.
		/// </summary>
		/// <param name="source">The source of the connection being made.</param>
		/// <param name="target">The target of the connection being made.</param>
		#region Connect method
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			// Null arguments are rejected here rather than in CanAcceptSourceAndTarget, which
			// returns false instead of throwing when only the target is null.
			if(source == null)
				throw new ArgumentNullException("source");
			if(target == null)
				throw new ArgumentNullException("target");

			// Connect repeats the full check, so a call that skips CanAcceptSourceAndTarget still
			// cannot create a link that breaks the cardinality rules.
			if(CanAcceptSourceAndTarget(source, target))
			{
				if(source is ReferenceRSNode)
				{
					if(target is ReferenceRelationship)
					{
						ReferenceRSNode realSource = (ReferenceRSNode)source;
						ReferenceRelationship realTarget = (ReferenceRelationship)target;

						// The link has to exist in the store before it can be given a name that is
						// unique among its siblings.
						ElementLink link = new ReferenceRSNodeReferencesReferenceRelationship(realSource, realTarget);
						// Only link classes that define a name property get a generated name.
						// Others are returned unnamed.
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// In debug builds this stops in the debugger. In release builds only the exception
			// below is raised, so callers must treat a rejected pair as an
			// InvalidOperationException.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
		#endregion

		#endregion //Connection validation methods
	}
	#endregion

	#region DomainPropertyReferencesType Connection Builder
	/// <summary>
	/// Contains the code to validate and complete a connection.
	/// </summary>
	[DebuggerStepThrough]
	public static class DomainPropertyReferencesTypeBuilder
	{
		#region Connection validation methods
		/// <summary>
		/// Checks that a connection can be made to a semantic element in the role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptSource method
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			if (candidate is DomainProperty)
			{
				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Checks that a connection can be made to a semantic element in the target role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptTarget method
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			if (candidate is DomainType)
			{
				return true;
			}

			return false;
		}
		#endregion


		/// <summary>
		/// Checks that a connection can be made from and to semantic elements.
		/// </summary>
		/// <param name="candidateSource">The source semantic element of the connection being checked.</param>
		/// <param name="candidateTarget">The target semantic element of the connection being checked.</param>
		#region CanAcceptSourceAndTarget method
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			//For connections the source element must always be specified.
			if(candidateSource == null)
			{
				if(candidateTarget != null)
					throw new ArgumentNullException("candidateSource");

				return false;
			}

			bool candidateIsValidSource = CanAcceptSource(candidateSource);

			// Check whether only the source element is valid, if so return true.
			if(!candidateIsValidSource || candidateTarget == null)
				return candidateIsValidSource;

			// The nested type tests guard the casts, which would otherwise throw
			// InvalidCastException.
			if(candidateSource is DomainProperty)
			{
				if(candidateTarget is DomainType)
				{
					DomainProperty source = (DomainProperty)candidateSource;
					DomainType target = (DomainType)candidateTarget;

					// Source must have fewer outgoing links of the same type.
					if(source == null || DomainPropertyReferencesType.GetLinkToType(source) != null)
					{
						return false;
					}

					// Check that the source does not already reference the target under the same role.
					if(target == null || source == null || DomainPropertyReferencesType.GetLinks(source, target).Count > 0)
					{
						return false;
					}

					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Connects a source and target with a DomainPropertyReferencesType and marks it as an undoable
		/// action.
		/// </summary>
		/// <param name="source">The source of the connection being made.</param>
		/// <param name="target">The target of the connection being made.</param>
		#region Connect method
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if(source == null)
				throw new ArgumentNullException("source");
			if(target == null)
				throw new ArgumentNullException("target");

			if(CanAcceptSourceAndTarget(source, target))
			{
				if(source is DomainProperty)
				{
					if(target is DomainType)
					{
						DomainProperty realSource = (DomainProperty)source;
						DomainType realTarget = (DomainType)target;

						// The link is created in the same store as its role players. Any
						// transaction it needs is the caller's.
						ElementLink link = new DomainPropertyReferencesType(realSource, realTarget);
						// Names are generated only when the link class has a name property.
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// This is reached only if the check above rejects the pair or the type tests disagree
			// with it. Release builds throw without a message.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
		#endregion

		#endregion //Connection validation methods
	}
	#endregion

	#region DiagramClassViewReferencesDiagramClass Connection Builder
	/// <summary>
	/// Contains the code to validate and complete a connection.
	/// </summary>
	[DebuggerStepThrough]
	public static class DiagramClassViewReferencesDiagramClassBuilder
	{
		#region Connection validation methods
		/// <summary>
		/// Checks that a connection can be made to a semantic element in the role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptSource method
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			// Subclasses of DiagramClassView are accepted too.
			if (candidate is DiagramClassView)
			{
				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Checks that a connection can be made to a semantic element in the target role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptTarget method
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			if (candidate is DiagramClass)
			{
				return true;
			}

			return false;
		}
		#endregion


		/// <summary>
		/// Checks that a connection can be made from and to semantic elements.
		/// </summary>
		/// <param name="candidateSource">The source semantic element of the connection being checked.</param>
		/// <param name="candidateTarget">The target semantic element of the connection being checked.</param>
		#region CanAcceptSourceAndTarget method
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			//For connections the source element must always be specified.
			if(candidateSource == null)
			{
				if(candidateTarget != null)
					throw new ArgumentNullException("candidateSource");

				return false;
			}

			bool candidateIsValidSource = CanAcceptSource(candidateSource);

			// Check whether only the source element is valid, if so return true.
			if(!candidateIsValidSource || candidateTarget == null)
				return candidateIsValidSource;

			if(candidateSource is DiagramClassView)
			{
				if(candidateTarget is DiagramClass)
				{
					DiagramClassView source = (DiagramClassView)candidateSource;
					DiagramClass target = (DiagramClass)candidateTarget;

					// Target must have fewer incoming links of the same type.
					if(target == null || DiagramClassViewReferencesDiagramClass.GetLinkToDiagramClassView(target) != null)
					{
						return false;
					}

					// Source must have fewer outgoing links of the same type.
					if(source == null || DiagramClassViewReferencesDiagramClass.GetLinkToDiagramClass(source) != null)
					{
						return false;
					}

					// Check that the source does not already reference the target under the same role.
					if(target == null || source == null || DiagramClassViewReferencesDiagramClass.GetLinks(source, target).Count > 0)
					{
						return false;
					}

					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Connects a source and target with a DiagramClassViewReferencesDiagramClass and marks it as an undoable
		/// action.
		/// </summary>
		/// <param name="source">The source of the connection being made.</param>
		/// <param name="target">The target of the connection being made.</param>
		#region Connect method
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if(source == null)
				throw new ArgumentNullException("source");
			if(target == null)
				throw new ArgumentNullException("target");

			if(CanAcceptSourceAndTarget(source, target))
			{
				if(source is DiagramClassView)
				{
					if(target is DiagramClass)
					{
						DiagramClassView realSource = (DiagramClassView)source;
						DiagramClass realTarget = (DiagramClass)target;

						// Creating the link adds it to the store and to both role players' link
						// lists.
						ElementLink link = new DiagramClassViewReferencesDiagramClass(realSource, realTarget);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// Same guard as the other builders: Debug.Fail in debug builds, an exception always.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
		#endregion

		#endregion //Connection validation methods
	}
	#endregion

	#region DomainClassReferencesBaseClass Connection Builder
	/// <summary>
	/// Contains the code to validate and complete a connection.
	/// </summary>
	[DebuggerStepThrough]
	public static class DomainClassReferencesBaseClassBuilder
	{
		#region Connection validation methods
		/// <summary>
		/// Checks that a connection can be made to a semantic element in the role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptSource method
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			// The same class test is used for both ends of this relationship.
			if (candidate is DomainClass)
			{
				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Checks that a connection can be made to a semantic element in the target role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptTarget method
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			if (candidate is DomainClass)
			{
				return true;
			}

			return false;
		}
		#endregion


		/// <summary>
		/// Checks that a connection can be made from and to semantic elements.
		/// </summary>
		/// <param name="candidateSource">The source semantic element of the connection being checked.</param>
		/// <param name="candidateTarget">The target semantic element of the connection being checked.</param>
		#region CanAcceptSourceAndTarget method
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			//For connections the source element must always be specified.
			if(candidateSource == null)
			{
				if(candidateTarget != null)
					throw new ArgumentNullException("candidateSource");

				return false;
			}

			bool candidateIsValidSource = CanAcceptSource(candidateSource);

			// Check whether only the source element is valid, if so return true.
			if(!candidateIsValidSource || candidateTarget == null)
				return candidateIsValidSource;

			// Both ends are DomainClass, so source and target are told apart only by role, not by
			// type.
			if(candidateSource is DomainClass)
			{
				if(candidateTarget is DomainClass)
				{
					DomainClass source = (DomainClass)candidateSource;
					DomainClass target = (DomainClass)candidateTarget;

					// Source must have fewer outgoing links of the same type.
					if(source == null || DomainClassReferencesBaseClass.GetLinkToBaseClass(source) != null)
					{
						return false;
					}

					// Check that the source does not already reference the target under the same role.
					if(target == null || source == null || DomainClassReferencesBaseClass.GetLinks(source, target).Count > 0)
					{
						return false;
					}

					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Connects a source and target with a DomainClassReferencesBaseClass and marks it as an undoable
		/// action.
		/// </summary>
		/// <param name="source">The source of the connection being made.</param>
		/// <param name="target">The target of the connection being made.</param>
		#region Connect method
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if(source == null)
				throw new ArgumentNullException("source");
			if(target == null)
				throw new ArgumentNullException("target");

			if(CanAcceptSourceAndTarget(source, target))
			{
				if(source is DomainClass)
				{
					if(target is DomainClass)
					{
						DomainClass realSource = (DomainClass)source;
						DomainClass realTarget = (DomainClass)target;

						// Source is the derived class and target the base class, matching the
						// parameter order of the constructor.
						ElementLink link = new DomainClassReferencesBaseClass(realSource, realTarget);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// Reached only when the acceptance check rejects the pair.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
		#endregion

		#endregion //Connection validation methods
	}
	#endregion

	#region DomainRelationshipReferencesBaseRelationship Connection Builder
	/// <summary>
	/// Contains the code to validate and complete a connection.
	/// </summary>
	[DebuggerStepThrough]
	public static class DomainRelationshipReferencesBaseRelationshipBuilder
	{
		#region Connection validation methods
		/// <summary>
		/// Checks that a connection can be made to a semantic element in the role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptSource method
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			if (candidate is DomainRelationship)
			{
				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Checks that a connection can be made to a semantic element in the target role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptTarget method
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			if (candidate is DomainRelationship)
			{
				return true;
			}

			return false;
		}
		#endregion


		/// <summary>
		/// Checks that a connection can be made from and to semantic elements.
		/// </summary>
		/// <param name="candidateSource">The source semantic element of the connection being checked.</param>
		/// <param name="candidateTarget">The target semantic element of the connection being checked.</param>
		#region CanAcceptSourceAndTarget method
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			//For connections the source element must always be specified.
			if(candidateSource == null)
			{
				if(candidateTarget != null)
					throw new ArgumentNullException("candidateSource");

				return false;
			}

			bool candidateIsValidSource = CanAcceptSource(candidateSource);

			// Check whether only the source element is valid, if so return true.
			if(!candidateIsValidSource || candidateTarget == null)
				return candidateIsValidSource;

			// Both ends are DomainRelationship, so one relationship refers to another of the same
			// class.
			if(candidateSource is DomainRelationship)
			{
				if(candidateTarget is DomainRelationship)
				{
					DomainRelationship source = (DomainRelationship)candidateSource;
					DomainRelationship target = (DomainRelationship)candidateTarget;

					// Source must have fewer outgoing links of the same type.
					if(source == null || DomainRelationshipReferencesBaseRelationship.GetLinkToBaseRelationship(source) != null)
					{
						return false;
					}

					// Check that the source does not already reference the target under the same role.
					if(target == null || source == null || DomainRelationshipReferencesBaseRelationship.GetLinks(source, target).Count > 0)
					{
						return false;
					}

					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Connects a source and target with a DomainRelationshipReferencesBaseRelationship and marks it as an undoable
		/// action.
		/// </summary>
		/// <param name="source">The source of the connection being made.</param>
		/// <param name="target">The target of the connection being made.</param>
		#region Connect method
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if(source == null)
				throw new ArgumentNullException("source");
			if(target == null)
				throw new ArgumentNullException("target");

			if(CanAcceptSourceAndTarget(source, target))
			{
				if(source is DomainRelationship)
				{
					if(target is DomainRelationship)
					{
						DomainRelationship realSource = (DomainRelationship)source;
						DomainRelationship realTarget = (DomainRelationship)target;

						// Source is the derived relationship and target the referenced base
						// relationship.
						ElementLink link = new DomainRelationshipReferencesBaseRelationship(realSource, realTarget);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// Debug builds stop here. Release builds throw InvalidOperationException without a
			// message.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
		#endregion

		#endregion //Connection validation methods
	}
	#endregion

	#region DomainRoleReferencesOpposite Connection Builder
	/// <summary>
	/// Contains the code to validate and complete a connection.
	/// </summary>
	[DebuggerStepThrough]
	public static class DomainRoleReferencesOppositeBuilder
	{
		#region Connection validation methods
		/// <summary>
		/// Checks that a connection can be made to a semantic element in the role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptSource method
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			// The same class test is used for both ends.
			if (candidate is DomainRole)
			{
				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Checks that a connection can be made to a semantic element in the target role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptTarget method
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			if (candidate is DomainRole)
			{
				return true;
			}

			return false;
		}
		#endregion


		/// <summary>
		/// Checks that a connection can be made from and to semantic elements.
		/// </summary>
		/// <param name="candidateSource">The source semantic element of the connection being checked.</param>
		/// <param name="candidateTarget">The target semantic element of the connection being checked.</param>
		#region CanAcceptSourceAndTarget method
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			//For connections the source element must always be specified.
			if(candidateSource == null)
			{
				if(candidateTarget != null)
					throw new ArgumentNullException("candidateSource");

				return false;
			}

			bool candidateIsValidSource = CanAcceptSource(candidateSource);

			// Check whether only the source element is valid, if so return true.
			if(!candidateIsValidSource || candidateTarget == null)
				return candidateIsValidSource;

			// Both ends are DomainRole. The link points from one role to its opposite.
			if(candidateSource is DomainRole)
			{
				if(candidateTarget is DomainRole)
				{
					DomainRole source = (DomainRole)candidateSource;
					DomainRole target = (DomainRole)candidateTarget;

					// Source must have fewer outgoing links of the same type.
					if(source == null || DomainRoleReferencesOpposite.GetLinkToOpposite(source) != null)
					{
						return false;
					}

					// Check that the source does not already reference the target under the same role.
					if(target == null || source == null || DomainRoleReferencesOpposite.GetLinks(source, target).Count > 0)
					{
						return false;
					}

					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Connects a source and target with a DomainRoleReferencesOpposite and marks it as an undoable
		/// action.
		/// </summary>
		/// <param name="source">The source of the connection being made.</param>
		/// <param name="target">The target of the connection being made.</param>
		#region Connect method
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if(source == null)
				throw new ArgumentNullException("source");
			if(target == null)
				throw new ArgumentNullException("target");

			if(CanAcceptSourceAndTarget(source, target))
			{
				if(source is DomainRole)
				{
					if(target is DomainRole)
					{
						DomainRole realSource = (DomainRole)source;
						DomainRole realTarget = (DomainRole)target;

						// Only the link from source to target is created here. No reverse link is
						// added.
						ElementLink link = new DomainRoleReferencesOpposite(realSource, realTarget);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// Reached only when the pair is rejected.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
		#endregion

		#endregion //Connection validation methods
	}
	#endregion

	#region EmbeddingRSNodeReferencesRelationship Connection Builder
	/// <summary>
	/// Contains the code to validate and complete a connection.
	/// </summary>
	[DebuggerStepThrough]
	public static class EmbeddingRSNodeReferencesRelationshipBuilder
	{
		#region Connection validation methods
		/// <summary>
		/// Checks that a connection can be made to a semantic element in the role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptSource method
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			if (candidate is EmbeddingRSNode)
			{
				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Checks that a connection can be made to a semantic element in the target role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptTarget method
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			if (candidate is DomainRelationship)
			{
				return true;
			}

			return false;
		}
		#endregion


		/// <summary>
		/// Checks that a connection can be made from and to semantic elements.
		/// </summary>
		/// <param name="candidateSource">The source semantic element of the connection being checked.</param>
		/// <param name="candidateTarget">The target semantic element of the connection being checked.</param>
		#region CanAcceptSourceAndTarget method
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			//For connections the source element must always be specified.
			if(candidateSource == null)
			{
				if(candidateTarget != null)
					throw new ArgumentNullException("candidateSource");

				return false;
			}

			bool candidateIsValidSource = CanAcceptSource(candidateSource);

			// Check whether only the source element is valid, if so return true.
			if(!candidateIsValidSource || candidateTarget == null)
				return candidateIsValidSource;

			if(candidateSource is EmbeddingRSNode)
			{
				if(candidateTarget is DomainRelationship)
				{
					EmbeddingRSNode source = (EmbeddingRSNode)candidateSource;
					DomainRelationship target = (DomainRelationship)candidateTarget;

					// Target must have fewer incoming links of the same type.
					if(target == null || EmbeddingRSNodeReferencesRelationship.GetLinkToEmbeddingRSNode(target) != null)
					{
						return false;
					}

					// Source must have fewer outgoing links of the same type.
					if(source == null || EmbeddingRSNodeReferencesRelationship.GetLinkToRelationship(source) != null)
					{
						return false;
					}

					// Check that the source does not already reference the target under the same role.
					if(target == null || source == null || EmbeddingRSNodeReferencesRelationship.GetLinks(source, target).Count > 0)
					{
						return false;
					}

					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Connects a source and target with a EmbeddingRSNodeReferencesRelationship and marks it as an undoable
		/// action.
		/// </summary>
		/// <param name="source">The source of the connection being made.</param>
		/// <param name="target">The target of the connection being made.</param>
		#region Connect method
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if(source == null)
				throw new ArgumentNullException("source");
			if(target == null)
				throw new ArgumentNullException("target");

			if(CanAcceptSourceAndTarget(source, target))
			{
				if(source is EmbeddingRSNode)
				{
					if(target is DomainRelationship)
					{
						EmbeddingRSNode realSource = (EmbeddingRSNode)source;
						DomainRelationship realTarget = (DomainRelationship)target;

						// The link is created between the node and the relationship it stands for.
						ElementLink link = new EmbeddingRSNodeReferencesRelationship(realSource, realTarget);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// Debug.Fail, then an unconditional throw.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
		#endregion

		#endregion //Connection validation methods
	}
	#endregion

	#region DomainRoleReferencesRolePlayer Connection Builder
	/// <summary>
	/// Contains the code to validate and complete a connection.
	/// </summary>
	[DebuggerStepThrough]
	public static class DomainRoleReferencesRolePlayerBuilder
	{
		#region Connection validation methods
		/// <summary>
		/// Checks that a connection can be made to a semantic element in the role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptSource method
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			if (candidate is DomainRole)
			{
				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Checks that a connection can be made to a semantic element in the target role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptTarget method
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			// The target is accepted by its base class, so any element derived from
			// AttributedDomainElement can fill the role-player role.
			if (candidate is AttributedDomainElement)
			{
				return true;
			}

			return false;
		}
		#endregion


		/// <summary>
		/// Checks that a connection can be made from and to semantic elements.
		/// </summary>
		/// <param name="candidateSource">The source semantic element of the connection being checked.</param>
		/// <param name="candidateTarget">The target semantic element of the connection being checked.</param>
		#region CanAcceptSourceAndTarget method
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			//For connections the source element must always be specified.
			if(candidateSource == null)
			{
				if(candidateTarget != null)
					throw new ArgumentNullException("candidateSource");

				return false;
			}

			bool candidateIsValidSource = CanAcceptSource(candidateSource);

			// Check whether only the source element is valid, if so return true.
			if(!candidateIsValidSource || candidateTarget == null)
				return candidateIsValidSource;

			if(candidateSource is DomainRole)
			{
				if(candidateTarget is AttributedDomainElement)
				{
					DomainRole source = (DomainRole)candidateSource;
					AttributedDomainElement target = (AttributedDomainElement)candidateTarget;

					// Source must have fewer outgoing links of the same type.
					if(source == null || DomainRoleReferencesRolePlayer.GetLinkToRolePlayer(source) != null)
					{
						return false;
					}

					// Check that the source does not already reference the target under the same role.
					if(target == null || source == null || DomainRoleReferencesRolePlayer.GetLinks(source, target).Count > 0)
					{
						return false;
					}

					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Connects a source and target with a DomainRoleReferencesRolePlayer and marks it as an undoable
		/// action.
		/// </summary>
		/// <param name="source">The source of the connection being made.</param>
		/// <param name="target">The target of the connection being made.</param>
		#region Connect method
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if(source == null)
				throw new ArgumentNullException("source");
			if(target == null)
				throw new ArgumentNullException("target");

			if(CanAcceptSourceAndTarget(source, target))
			{
				if(source is DomainRole)
				{
					if(target is AttributedDomainElement)
					{
						DomainRole realSource = (DomainRole)source;
						AttributedDomainElement realTarget = (AttributedDomainElement)target;

						// Source is the role and target the element that plays it.
						ElementLink link = new DomainRoleReferencesRolePlayer(realSource, realTarget);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// Reached only when the pair is rejected.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
		#endregion

		#endregion //Connection validation methods
	}
	#endregion

	#region TreeNodeReferencesDomainElement Connection Builder
	/// <summary>
	/// Contains the code to validate and complete a connection.
	/// </summary>
	[DebuggerStepThrough]
	public static class TreeNodeReferencesDomainElementBuilder
	{
		#region Connection validation methods
		/// <summary>
		/// Checks that a connection can be made to a semantic element in the role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptSource method
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			// Subclasses of TreeNode are accepted too.
			if (candidate is TreeNode)
			{
				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Checks that a connection can be made to a semantic element in the target role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptTarget method
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			// Any AttributedDomainElement subclass is accepted as the target.
			if (candidate is AttributedDomainElement)
			{
				return true;
			}

			return false;
		}
		#endregion


		/// <summary>
		/// Checks that a connection can be made from and to semantic elements.
		/// </summary>
		/// <param name="candidateSource">The source semantic element of the connection being checked.</param>
		/// <param name="candidateTarget">The target semantic element of the connection being checked.</param>
		#region CanAcceptSourceAndTarget method
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			//For connections the source element must always be specified.
			if(candidateSource == null)
			{
				if(candidateTarget != null)
					throw new ArgumentNullException("candidateSource");

				return false;
			}

			bool candidateIsValidSource = CanAcceptSource(candidateSource);

			// Check whether only the source element is valid, if so return true.
			if(!candidateIsValidSource || candidateTarget == null)
				return candidateIsValidSource;

			if(candidateSource is TreeNode)
			{
				if(candidateTarget is AttributedDomainElement)
				{
					TreeNode source = (TreeNode)candidateSource;
					AttributedDomainElement target = (AttributedDomainElement)candidateTarget;

					// Source must have fewer outgoing links of the same type.
					if(source == null || TreeNodeReferencesDomainElement.GetLinkToDomainElement(source) != null)
					{
						return false;
					}

					// Check that the source does not already reference the target under the same role.
					if(target == null || source == null || TreeNodeReferencesDomainElement.GetLinks(source, target).Count > 0)
					{
						return false;
					}

					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Connects a source and target with a TreeNodeReferencesDomainElement and marks it as an undoable
		/// action.
		/// </summary>
		/// <param name="source">The source of the connection being made.</param>
		/// <param name="target">The target of the connection being made.</param>
		#region Connect method
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if(source == null)
				throw new ArgumentNullException("source");
			if(target == null)
				throw new ArgumentNullException("target");

			if(CanAcceptSourceAndTarget(source, target))
			{
				if(source is TreeNode)
				{
					if(target is AttributedDomainElement)
					{
						TreeNode realSource = (TreeNode)source;
						AttributedDomainElement realTarget = (AttributedDomainElement)target;

						// The link ties the TreeNode to the element it shows.
						ElementLink link = new TreeNodeReferencesDomainElement(realSource, realTarget);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// Debug.Fail, then an unconditional throw.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
		#endregion

		#endregion //Connection validation methods
	}
	#endregion

	#region ShapeClassReferencesChildren Connection Builder
	/// <summary>
	/// Contains the code to validate and complete a connection.
	/// </summary>
	[DebuggerStepThrough]
	public static class ShapeClassReferencesChildrenBuilder
	{
		#region Connection validation methods
		/// <summary>
		/// Checks that a connection can be made to a semantic element in the role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptSource method
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			// The same class test is used for both ends.
			if (candidate is ShapeClass)
			{
				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Checks that a connection can be made to a semantic element in the target role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptTarget method
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			if (candidate is ShapeClass)
			{
				return true;
			}

			return false;
		}
		#endregion


		/// <summary>
		/// Checks that a connection can be made from and to semantic elements.
		/// </summary>
		/// <param name="candidateSource">The source semantic element of the connection being checked.</param>
		/// <param name="candidateTarget">The target semantic element of the connection being checked.</param>
		#region CanAcceptSourceAndTarget method
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			//For connections the source element must always be specified.
			if(candidateSource == null)
			{
				if(candidateTarget != null)
					throw new ArgumentNullException("candidateSource");

				return false;
			}

			bool candidateIsValidSource = CanAcceptSource(candidateSource);

			// Check whether only the source element is valid, if so return true.
			if(!candidateIsValidSource || candidateTarget == null)
				return candidateIsValidSource;

			// Both ends are ShapeClass. The source acts as parent and the target as child.
			if(candidateSource is ShapeClass)
			{
				if(candidateTarget is ShapeClass)
				{
					ShapeClass source = (ShapeClass)candidateSource;
					ShapeClass target = (ShapeClass)candidateTarget;

					// Target must have fewer incoming links of the same type.
					if(target == null || ShapeClassReferencesChildren.GetLinkToParent(target) != null)
					{
						return false;
					}

					// Check that the source does not already reference the target under the same role.
					if(target == null || source == null || ShapeClassReferencesChildren.GetLinks(source, target).Count > 0)
					{
						return false;
					}

					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Connects a source and target with a ShapeClassReferencesChildren and marks it as an undoable
		/// action.
		/// </summary>
		/// <param name="source">The source of the connection being made.</param>
		/// <param name="target">The target of the connection being made.</param>
		#region Connect method
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if(source == null)
				throw new ArgumentNullException("source");
			if(target == null)
				throw new ArgumentNullException("target");

			if(CanAcceptSourceAndTarget(source, target))
			{
				if(source is ShapeClass)
				{
					if(target is ShapeClass)
					{
						ShapeClass realSource = (ShapeClass)source;
						ShapeClass realTarget = (ShapeClass)target;

						// Source is the parent and target the child.
						ElementLink link = new ShapeClassReferencesChildren(realSource, realTarget);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// Reached only when the pair is rejected.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
		#endregion

		#endregion //Connection validation methods
	}
	#endregion

	#region SerializationClassReferencesChildren Connection Builder
	/// <summary>
	/// Contains the code to validate and complete a connection.
	/// </summary>
	[DebuggerStepThrough]
	public static class SerializationClassReferencesChildrenBuilder
	{
		#region Connection validation methods
		/// <summary>
		/// Checks that a connection can be made to a semantic element in the role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptSource method
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			// Subclasses of SerializationClass are accepted too.
			if (candidate is SerializationClass)
			{
				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Checks that a connection can be made to a semantic element in the target role.
		/// </summary>
		/// <param name="candidate">The target semantic element of the connection being checked.</param>
		#region CanAcceptTarget method
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if(candidate == null)
				return false;

			// Any SerializationElement subclass is accepted as the target.
			if (candidate is SerializationElement)
			{
				return true;
			}

			return false;
		}
		#endregion


		/// <summary>
		/// Checks that a connection can be made from and to semantic elements.
		/// </summary>
		/// <param name="candidateSource">The source semantic element of the connection being checked.</param>
		/// <param name="candidateTarget">The target semantic element of the connection being checked.</param>
		#region CanAcceptSourceAndTarget method
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			//For connections the source element must always be specified.
			if(candidateSource == null)
			{
				if(candidateTarget != null)
					throw new ArgumentNullException("candidateSource");

				return false;
			}

			bool candidateIsValidSource = CanAcceptSource(candidateSource);

			// Check whether only the source element is valid, if so return true.
			if(!candidateIsValidSource || candidateTarget == null)
				return candidateIsValidSource;

			if(candidateSource is SerializationClass)
			{
				if(candidateTarget is SerializationElement)
				{
					SerializationClass source = (SerializationClass)candidateSource;
					SerializationElement target = (SerializationElement)candidateTarget;

					// Check that the source does not already reference the target under the same role.
					if(target == null || source == null || SerializationClassReferencesChildren.GetLinks(source, target).Count > 0)
					{
						return false;
					}

					return true;
				}
			}
			return false;
		}
		#endregion

		/// <summary>
		/// Connects a source and target with a SerializationClassReferencesChildren and marks it as an undoable
		/// action.
		/// </summary>
		/// <param name="source">The source of the connection being made.</param>
		/// <param name="target">The target of the connection being made.</param>
		#region Connect method
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if(source == null)
				throw new ArgumentNullException("source");
			if(target == null)
				throw new ArgumentNullException("target");

			if(CanAcceptSourceAndTarget(source, target))
			{
				if(source is SerializationClass)
				{
					if(target is SerializationElement)
					{
						SerializationClass realSource = (SerializationClass)source;
						SerializationElement realTarget = (SerializationElement)target;

						// Source is the parent SerializationClass and target a child element.
						ElementLink link = new SerializationClassReferencesChildren(realSource, realTarget);
						if (DomainClassInfo.HasNameProperty(link))
						{
							DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// Reached only when the pair is rejected.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new InvalidOperationException();
		}
		#endregion

		#endregion //Connection validation methods
	}
	#endregion
}
