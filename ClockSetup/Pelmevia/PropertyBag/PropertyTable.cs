/*
 * Lets a PropertyGrid show and edit a table of named values as if they were typed properties. Each
 * PropertySpec in Properties describes one property. GetProperties turns every spec into a
 * PropertySpecDescriptor carrying category, description, editor, converter and extra attributes,
 * and each descriptor reads and writes the value stored under the spec's Name. Editor and
 * converter types are kept as names and resolved and created only when the grid asks for them.
 * Combo lists come from loaders registered per property name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace Pelmevia.PropertyBag.UI
{
	/// <summary>
	/// One property of a PropertyTable: its name (the key of its value), type, category,
	/// description, default value, and the editor and converter a PropertyGrid uses for it.
	/// </summary>
	public class PropertySpec
	{
		/// <summary>
		/// Name is both the property name the grid shows and the key of its value, so two specs
		/// with the same Name share one value.
		/// </summary>
		public string Name;
		/// <summary>
		/// The descriptor resolves this with Type.GetType and throwOnError, so the name must
		/// resolve; a name that does not throws when the grid reads PropertyType.
		/// </summary>
		public string TypeName;
		public string Category;
		public string Description;
		public object DefaultValue;
		public string EditorTypeName;
		public string ConverterTypeName;
		/// <summary>Further attributes of the property, e.g. ReadOnlyAttribute.Yes.</summary>
		public Attribute[] Attributes;

		public PropertySpec(string sName, string sTypeName, string sCategory, string sDescription, object oDefaultValue)
		{
			Name = sName;
			TypeName = sTypeName;
			Category = sCategory;
			Description = sDescription;
			DefaultValue = oDefaultValue;
		}

		public PropertySpec(string sName, string sTypeName, string sCategory, string sDescription, object oDefaultValue,
			string sEditorTypeName, string sConverterTypeName)
			: this(sName, sTypeName, sCategory, sDescription, oDefaultValue)
		{
			EditorTypeName = sEditorTypeName;
			ConverterTypeName = sConverterTypeName;
		}

		public PropertySpec(string sName, string sTypeName, string sCategory, string sDescription, object oDefaultValue,
			string sEditorTypeName, Type converterType)
			: this(sName, sTypeName, sCategory, sDescription, oDefaultValue, sEditorTypeName, NameOf(converterType))
		{
		}

		public PropertySpec(string sName, string sTypeName, string sCategory, string sDescription, object oDefaultValue,
			Type editorType, string sConverterTypeName)
			: this(sName, sTypeName, sCategory, sDescription, oDefaultValue, NameOf(editorType), sConverterTypeName)
		{
		}

		public PropertySpec(string sName, string sTypeName, string sCategory, string sDescription, object oDefaultValue,
			Type editorType, Type converterType)
			: this(sName, sTypeName, sCategory, sDescription, oDefaultValue, NameOf(editorType), NameOf(converterType))
		{
		}

		/// <summary>
		/// A null Type gives a null name, and GetProperties then adds no editor or converter
		/// attribute for it.
		/// </summary>
		private static string NameOf(Type type)
		{
			return type == null ? null : type.AssemblyQualifiedName;
		}
	}

	/// <summary>Gives the list a combo property offers (see WtComboStyleConverter).</summary>
	public delegate ArrayList PropertyListLoader();

	/// <summary>
	/// A set of named values that a PropertyGrid shows as properties: Properties describes them,
	/// the indexer holds their values (null until set), and SetListLoader gives a property the list
	/// its combo offers.
	/// </summary>
	public class PropertyTable : ICustomTypeDescriptor
	{
		/// <summary>
		/// Values are keyed by property name. A key that was never set reads as null.
		/// </summary>
		private Hashtable m_htValues = new Hashtable();
		/// <summary>
		/// Loaders are keyed by property name. Setting a loader again replaces the earlier one.
		/// </summary>
		private Hashtable m_htListLoaders = new Hashtable();
		/// <summary>
		/// Callers edit this list directly. GetProperties reads it on every call, so an added spec
		/// appears the next time the grid asks.
		/// </summary>
		private List<PropertySpec> m_Properties = new List<PropertySpec>();

		public List<PropertySpec> Properties
		{
			get { return m_Properties; }
		}

		public object this[string sKey]
		{
			get { return m_htValues[sKey]; }
			set { m_htValues[sKey] = value; }
		}

		public void SetListLoader(string sName, PropertyListLoader loader)
		{
			m_htListLoaders[sName] = loader;
		}

		/// <summary>The list of the property's combo, or an empty list.</summary>
		public ArrayList GetList(string sName)
		{
			PropertyListLoader loader = (PropertyListLoader)m_htListLoaders[sName];
			// The loader runs on every call, so the combo reflects the data at the time it is
			// filled.
			return loader == null ? new ArrayList() : loader();
		}

		#region ICustomTypeDescriptor
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			List<PropertyDescriptor> descriptors = new List<PropertyDescriptor>();
			foreach (PropertySpec spec in m_Properties)
			{
				List<Attribute> attrs = new List<Attribute>();
				attrs.Add(new CategoryAttribute(spec.Category));
				attrs.Add(new DescriptionAttribute(spec.Description));
				if (spec.EditorTypeName != null)
					attrs.Add(new EditorAttribute(spec.EditorTypeName, typeof(UITypeEditor)));
				if (spec.ConverterTypeName != null)
					attrs.Add(new TypeConverterAttribute(spec.ConverterTypeName));
				if (spec.Attributes != null)
					attrs.AddRange(spec.Attributes);
				descriptors.Add(new PropertySpecDescriptor(spec, this, attrs.ToArray()));
			}
			return new PropertyDescriptorCollection(descriptors.ToArray());
		}

		public PropertyDescriptorCollection GetProperties()
		{
			return GetProperties(new Attribute[0]);
		}

		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			// The table itself owns every descriptor.
			return this;
		}

		/// <summary>
		/// The true argument makes TypeDescriptor describe the class directly, without calling back
		/// into this ICustomTypeDescriptor.
		/// </summary>
		public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
		public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
		public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
		public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
		public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
		/// <summary>
		/// With no default property, the grid starts with no property selected.
		/// </summary>
		public PropertyDescriptor GetDefaultProperty() { return null; }
		public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
		public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
		public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
		#endregion

		private class PropertySpecDescriptor : PropertyDescriptor
		{
			private PropertySpec m_Spec;
			private PropertyTable m_Table;

			public PropertySpecDescriptor(PropertySpec spec, PropertyTable table, Attribute[] attrs)
				: base(spec.Name, attrs)
			{
				m_Spec = spec;
				m_Table = table;
			}

			public override Type ComponentType { get { return typeof(PropertyTable); } }
			public override bool IsReadOnly { get { return Attributes.Contains(ReadOnlyAttribute.Yes); } }
			/// <summary>
			/// This throws when TypeName cannot be resolved.
			/// </summary>
			public override Type PropertyType { get { return Type.GetType(m_Spec.TypeName, true); } }

			public override TypeConverter Converter
			{
				get
				{
					// A new converter is created on every read, so the converter type needs a
					// public parameterless constructor.
					return m_Spec.ConverterTypeName == null ? base.Converter
						: (TypeConverter)Activator.CreateInstance(Type.GetType(m_Spec.ConverterTypeName, true));
				}
			}

			public override object GetEditor(Type editorBaseType)
			{
				// Only UITypeEditor requests get the spec's editor. Other editor kinds fall back
				// to the base lookup.
				if (m_Spec.EditorTypeName != null && editorBaseType == typeof(UITypeEditor))
					return Activator.CreateInstance(Type.GetType(m_Spec.EditorTypeName, true));
				return base.GetEditor(editorBaseType);
			}

			public override bool CanResetValue(object component) { return false; }
			public override void ResetValue(object component) { }
			/// <summary>
			/// Returning false means the grid never marks a value as changed from its default.
			/// </summary>
			public override bool ShouldSerializeValue(object component) { return false; }

			public override object GetValue(object component)
			{
				// The component argument is ignored. The value always comes from the table given
				// at construction, under the spec's Name.
				return m_Table[m_Spec.Name];
			}

			public override void SetValue(object component, object value)
			{
				m_Table[m_Spec.Name] = value;
			}
		}
	}
}
