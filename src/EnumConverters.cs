using System;
using System.ComponentModel;

namespace Synedor.PDE.LanguageDSL.Design
{
	#region MultiplicityConverter
	/// <summary>
	/// Type converter of the Multiplicity enumeration, named by its [TypeConverter] attribute.
	/// </summary>
	public class MultiplicityConverter : EnumConverter
	{
		/// <summary>
		/// Constructor; the type descriptor passes the enumeration type.
		/// </summary>
		/// <param name="type">The enumeration type.</param>
		public MultiplicityConverter(Type type)
			: base(type)
		{
		}
	}
	#endregion

	#region AccessModifierConverter
	/// <summary>
	/// Type converter of the AccessModifier enumeration, named by its [TypeConverter] attribute.
	/// </summary>
	public class AccessModifierConverter : EnumConverter
	{
		/// <summary>
		/// Constructor; the type descriptor passes the enumeration type.
		/// </summary>
		/// <param name="type">The enumeration type.</param>
		public AccessModifierConverter(Type type)
			: base(type)
		{
		}
	}
	#endregion

	#region InheritanceModifierConverter
	/// <summary>
	/// Type converter of the InheritanceModifier enumeration, named by its [TypeConverter] attribute.
	/// </summary>
	public class InheritanceModifierConverter : EnumConverter
	{
		/// <summary>
		/// Constructor; the type descriptor passes the enumeration type.
		/// </summary>
		/// <param name="type">The enumeration type.</param>
		public InheritanceModifierConverter(Type type)
			: base(type)
		{
		}
	}
	#endregion
}
