using de.dorsavel.cebra.socket;
using de.dorsavel.types;

namespace de.dorsavel.cebra.toolAPI.Common
{
	///
	// This class is the base class for all model element wrapper classes:
	// - <tt>ProtoDataCluster
	// - ProtoComponentInstance
	// - ProtoMethodData
	// - ProtoParameter
	// - ProtoDataObject
	// - ProtoScalarProperty
	// - ProtoCompositeProperty
	// - ProtoVariableRef
	// - ProtoType
	// - ProtoPrimitiveType
	// - ProtoTypedType
	// - ProtoDerivedType</tt>
	// </p>
	//
	// It provides common methods for all model elements. But the class itself is abstract.<br>
	//
	// Instances of this class are {@link #isModelElement() model elements}.
	public abstract class ModelElement : PersistentItem
	{
		protected internal Component component;

		/// <summary>
		/// The component is dereferenced for its database before the base constructor runs, so a
		/// null component throws NullReferenceException. The component is kept for use by
		/// subclasses.
		/// </summary>
		public ModelElement(Component item, Identifiable h) : base(item.GetDataBase(), h)
		{
			component = item;
		}

		///
		// Tests whether this model element is an ASCET model element.
		//
		// @return <code>false</code> for this class
		//
		public virtual bool IsAscetModelElement()
		{
			// This method is virtual so that subclasses can report true; this base class never
			// does.
			return false;
		}

		public override bool IsModelElement() // Returns true
		{
			return true;
		}
	}
}
