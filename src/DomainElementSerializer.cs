using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Security.Permissions;
using System.Xml;
using System.Resources;

using Microsoft.VisualStudio.Modeling;
using Synedor.PDE.LanguageDSL;

namespace Synedor.PDE.LanguageDSL
{
	/// <summary>
	/// DomainElementSerializer serializer for the DomainElement domain class.
	/// </summary>
	public class DomainElementSerializer : DomainClassXmlSerializer
	{
		/// <summary>
		/// Custom key used for the lookup table of derived classes
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClasses;
		
		/// <summary>
		/// Custom key used for the lookup table of derived monikers
		/// </summary>
		private Dictionary<string, DomainClassInfo> derivedClassMonikers;
		
		/// <summary>
		/// Constructs a new DomainElementSerializer.
		/// </summary>
    	public DomainElementSerializer()
    		: base()
    	{
		}
		/// <summary>
		/// Resets the serializer to its initial state for re-use.
		/// </summary>
		public override void Reset()
		{
			// The tables are cleared here so the next read rebuilds them from the directory then
			// in use, not from one cached earlier.
			base.Reset();
			
			// DomainClass specific.
			this.derivedClasses = null;
			this.derivedClassMonikers = null;
		}
		
		#region Properties
	
		/// <summary>
		/// Xml tag name of the class being serialized.
		/// No tag name invariant should not match a domain class name.
		/// </summary>
		public override string XmlTagName
		{
			[DebuggerStepThrough]
			get 
			{
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Moniker tag name of the class being serialized.
		/// No tag name invariant should not match a domain class name.
		/// </summary>
		public override string MonikerTagName
		{
			[DebuggerStepThrough]
			get 
			{
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Moniker attribute name of the class being serialized. No invariant (e.g.
		/// "name" cannot collide with anything else)
		/// </summary>
		public override string MonikerAttributeName
		{
			[DebuggerStepThrough]
			get 
			{
				return string.Empty;
			}
		}	
		
		#endregion
		
		#region Reading
		
		public override void Read(SerializationContext serializationContext, ModelElement element, XmlReader reader)
    	{
    		// The abstract element is never read as itself. TryCreateInstance hands each element
    		// to a concrete derived serializer.
    		throw new NotSupportedException();
    	}
		
		protected override void ReadPropertiesFromAttributes(SerializationContext serializationContext, ModelElement element, XmlReader reader)
    	{
			base.ReadPropertiesFromAttributes(serializationContext, element, reader);	
    	}

		public override ModelElement TryCreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
    	{
    		Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			
    		ModelElement result = null;
			// Nothing is read once the context has failed, at end of input, or when the reader is
			// not on an element start.
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string name = reader.LocalName;
				// Construct lookup table if not initialized
				if (this.derivedClasses == null)
					ConstructDerivedClassesLookupTable(serializationContext, partition.DomainDataDirectory);
				
				Debug.Assert(this.derivedClasses != null);
				DomainClassInfo domainClass = null;
				// Only tags in the table create anything. An unknown tag, or any tag after an
				// earlier failure, gives null, and the caller decides what to do with the element.
				if (this.derivedClasses.TryGetValue(name, out domainClass) &&
					domainClass != null)
				{
					DomainElementSerializer derivedSerializer =
						serializationContext.Directory.GetSerializer(domainClass.Id) as DomainElementSerializer;
					Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + domainClass.Name + "!");
					// Every serializer registered for a concrete descendant must derive from
					// DomainElementSerializer. Otherwise the cast gives null, and this call throws
					// in a release build.
					result = derivedSerializer.CreateInstance(serializationContext, reader, partition);
				}
			}
    		return result;
    	}
    	
    	protected override ModelElement CreateInstance(SerializationContext serializationContext, XmlReader reader, Partition partition)
    	{
    		// This is reached only on a serializer that no derived class has overridden. Concrete
    		// instances come from derived serializers.
    		throw new NotSupportedException();
    	}
    	
    	private void ConstructDerivedClassesLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClasses == null);
			this.derivedClasses = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(DomainElement.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ICollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				// Loop through all the derived classes of the DomainClass, adding them to the lookup
				// table if they are concrete (not abstract).
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					Type implementationClass = derivedClass.ImplementationClass;
					// Abstract descendants are left out because no instance of them can be
					// created. The moniker table below keeps them, since a reference may name an
					// abstract type.
					if (!implementationClass.IsAbstract)
					{
						DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
						if (derivedSerializer != null)
						{
							string tagName = derivedSerializer.XmlTagName;
							// This serializer's own tag name is empty, so this check keeps the
							// abstract base out of its own table and stops it from dispatching to
							// itself.
							if (!string.IsNullOrEmpty(tagName))
							{
								// Two descendants with the same tag cannot both be told apart. In
								// a release build, Add throws ArgumentException on the duplicate.
								Debug.Assert(!this.derivedClasses.ContainsKey(tagName));
								this.derivedClasses.Add(tagName, derivedClass);
							}
						}
					}
				}
					
			}
		}

		public override Moniker TryCreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
		{
			Debug.Assert(serializationContext != null);
			if (serializationContext == null) throw new ArgumentNullException("serializationContext");
			Debug.Assert(reader != null);
			if (reader == null) throw new ArgumentNullException("reader");
			Debug.Assert(sourceRolePlayer != null);
			if (sourceRolePlayer == null) throw new ArgumentNullException("sourceRolePlayer");
			Debug.Assert(partition != null);
			if (partition == null) throw new ArgumentNullException("partition");
			
			Moniker result = null;
			if (!serializationContext.Result.Failed && !reader.EOF && reader.NodeType == XmlNodeType.Element)
			{
				string name = reader.LocalName;
				// Construct lookup table if not initialized
				if (this.derivedClassMonikers == null)
					ConstructDerivedClassMonikersLookupTable(serializationContext, partition.DomainDataDirectory);

				Debug.Assert(this.derivedClassMonikers != null);
				DomainClassInfo domainClass = null;
				if (this.derivedClassMonikers.TryGetValue(name, out domainClass) &&
					domainClass != null)
				{
					DomainElementSerializer derivedSerializer =
						serializationContext.Directory.GetSerializer(domainClass.Id) as DomainElementSerializer;
					Debug.Assert(derivedSerializer != null, "Cannot find serializer for " + domainClass.Name + "!");
					result = derivedSerializer.CreateMonikerInstance(serializationContext, reader, sourceRolePlayer, relDomainClassId, partition);
				}
			}
			return result;
		}
        
    	protected override Moniker CreateMonikerInstance(SerializationContext serializationContext, XmlReader reader, ModelElement sourceRolePlayer, Guid relDomainClassId, Partition partition)
    	{
    		// This runs on the derived serializer chosen in TryCreateMonikerInstance, so the
    		// attribute name here is that serializer's override.
    		string monikerString = LanguageDSLSerializationHelper.Instance.ReadAttribute(serializationContext, sourceRolePlayer, reader, this.MonikerAttributeName);
			// A missing or empty id is reported and gives null, so reading can go on and collect
			// further errors.
			if (string.IsNullOrEmpty(monikerString))
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.MissingMoniker(serializationContext, reader, this.MonikerAttributeName);
				return null;
			}

			try
			{
				// The text is parsed as a Guid and rewritten in "D" form so that it matches the
				// key that CalculateQualifiedName writes. For example, an id written in braces or
				// with upper-case hex becomes the 36-character lower-case form with hyphens.
				Guid monikerGuid = new Guid(monikerString); 
				monikerString = monikerGuid.ToString("D", CultureInfo.CurrentCulture);
				// When this implementation runs, the key uses DomainElement's class id whatever
				// derived serializer called it, so all descendants share one key space for ids.
				Moniker result = new Moniker(new MonikerKey(monikerString, relDomainClassId, DomainElement.DomainClassId, partition.Store), partition.Store);
				result.Location = serializationContext.Location;
				// The position is kept on the moniker so that a reference left unresolved can be
				// reported at its place in the file.
				IXmlLineInfo xmlLineInfo = reader as IXmlLineInfo;
				if (xmlLineInfo != null)
				{
					result.Line = xmlLineInfo.LineNumber;
					result.Column = xmlLineInfo.LinePosition;
				}
				return result;
			}
			catch (FormatException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerString);
				return null;
			}
			catch (OverflowException)
			{
				TestDslDefinitionSerializationBehaviorSerializationMessages.InvalidPropertyValue(serializationContext, reader, this.MonikerAttributeName, typeof(Guid), monikerString);
				return null;
			}
    	}
    	
    	private void ConstructDerivedClassMonikersLookupTable(SerializationContext serializationContext, DomainDataDirectory domainDataDirectory)
		{
			Debug.Assert(this.derivedClassMonikers == null);
			this.derivedClassMonikers = new Dictionary<string, DomainClassInfo>(StringComparer.CurrentCulture);
			DomainClassInfo domainClass = domainDataDirectory.GetDomainClass(DomainElement.DomainClassId);
			Debug.Assert(domainClass != null, "Cannot find DomainClassInfo for ModelRoot!");
			ICollection<DomainClassInfo> allDescendants = domainClass.AllDescendants;
			if (allDescendants != null)
			{
				// Loop through all the derived classes of the DomainClass, adding them to the lookup
				// table by their moniker tag name.
				foreach (DomainClassInfo derivedClass in allDescendants)
				{
					DomainClassXmlSerializer derivedSerializer = serializationContext.Directory.GetSerializer(derivedClass.Id);
					if (derivedSerializer != null)
					{
						string tagName = derivedSerializer.MonikerTagName;
						if (!string.IsNullOrEmpty(tagName))
						{
							Debug.Assert(!this.derivedClassMonikers.ContainsKey(tagName));
							this.derivedClassMonikers.Add(tagName, derivedClass);
						}
					}
				}
			}
		}
    	
    	#endregion
		
		#region Writing

		public override void WriteMoniker(SerializationContext serializationContext, ModelElement element, XmlWriter writer, ModelElement sourceRolePlayer, DomainRelationshipXmlSerializer relSerializer)
		{
			// A reference to the abstract element is reported as an error through the
			// serialization messages, and nothing is written.
			TestDslDefinitionSerializationBehaviorSerializationMessages.CannotMonikerizeElement(serializationContext, "DomainElement");
		}
		
		public override void Write(SerializationContext serializationContext, ModelElement element, XmlWriter writer, RootElementSettings rootElementSettings)
		{
			// Only concrete derived serializers write elements.
			throw new NotSupportedException();
		}
		
		protected override void WritePropertiesAsAttributes(SerializationContext serializationContext, ModelElement element, XmlWriter writer)
    	{
    		base.WritePropertiesAsAttributes(serializationContext, element, writer);
    	}
		
		#endregion
		
		/// <summary>
		/// Calculates the name used to qualify references in the serialized document.
		/// </summary>
		/// <param name="directory">DomainXmlSerializerDirectory in use.</param>
		/// <param name="element">Element being serialized.</param>
		/// <returns>Text name to use.</returns>
		public override string CalculateQualifiedName(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			
			DomainElement domainElement = element as DomainElement;
			// A non-DomainElement passes this only in a release build, and then the next line
			// throws NullReferenceException.
			Debug.Assert(domainElement != null, "Expecting an instance of DomainElement!");
			
			// The "D" form must stay in step with the form produced in CreateMonikerInstance, or
			// written references will not resolve when read back.
			return domainElement.Id.ToString("D", CultureInfo.CurrentCulture);
		}
		
		/// <summary>
		/// Returns a string that uniquely qualifies whether a reference is internal or external for serialization purposes.
		/// </summary>
		/// <param name="directory">The DomainXmlSerializerDirectory in effect.</param>
		/// <param name="element">The source element being serialized.</param>
		/// <returns>Text id to use.</returns>
		public override string GetMonikerQualifier(DomainXmlSerializerDirectory directory, ModelElement element)
		{
			Debug.Assert(directory != null);
			if (directory == null) throw new ArgumentNullException("directory");
			Debug.Assert(element != null);
			if (element == null) throw new ArgumentNullException("element");
			// Every element gets the same empty qualifier, so no reference is told apart as
			// internal or external.
			return string.Empty;
		}
	}
}
