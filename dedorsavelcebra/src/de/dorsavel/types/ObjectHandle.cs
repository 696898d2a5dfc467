namespace de.dorsavel.types
{
	/// <summary> This class provides the basic functionality of object handles for
	/// <code>Identifier</code> objects.
	/// 
	/// </summary>
	/// <seealso cref="Identifiable">
	/// </seealso>
	public abstract class ObjectHandle:Identifiable
	{
		protected internal long objectIdent;
		protected internal bool registered;
		/// <returns>
		/// true if the corresponding remote object is registered.
		/// </returns>
		/// <summary> Determines if this object is registered.
		/// 
		/// </summary>
		/// <param name="reg">
		/// true if the corresponding remote object will be
		/// registered.
		/// </param>
		virtual public bool Registered
		{
			get
			{
				return registered;
			}
			
			set
			{
				registered = value;
			}
			
		}
		public ObjectHandle():base()
		{
			objectIdent = 0;
			registered = false;
		}
		/// <summary>
		/// A null object yields identifier 0, the null handle, and leaves registered unchanged.
		/// </summary>
		public ObjectHandle(Identifiable obj)
		{
			if (obj == null)
			{
				objectIdent = 0;
				return ;
			}
			objectIdent = obj.getIdentifier();
			registered = obj.Registered;
		}
		/// <returns>
		/// true if the hanldes are the same.
		/// </returns>
		/// <param name="hndl">
		/// the handle to check for equality.
		/// </param>
		/// <summary> Compares this handle with the specified object (handle).
		/// </summary>
		public  override bool Equals(System.Object hndl)
		{
			// Identifiers are compared for any Identifiable, so a handle equals any other
			// Identifiable with the same id.
			if (base.Equals(hndl) == true)
				// compare memory locations
			return true;
			if (hndl is Identifiable == false)
				return false;
			// The earlier type test returns false for null, so this branch is never reached.
			if (hndl == null)
				return objectIdent == 0;
			return objectIdent == ((Identifiable) hndl).getIdentifier();
		}
		/// <returns> the object identifier. </returns>
		public  long getIdentifier()
		{
			return objectIdent;
		}
		public override int GetHashCode()
		{
			// The identifier is truncated to its low 32 bits, so distinct ids can share a hash
			// code.
			return (int) (objectIdent);
		}
		/// <returns> true if the object is a null handle. </returns>
		/// <summary> Return true if this is a null handle.
		/// </summary>
		public  bool nullHandle()
		{
			return objectIdent == 0;
		}
		/// <param name="id">
		/// the new object identifier.
		/// </param>
		/// <summary> Sets the indentifier of the object.
		/// </summary>
		public  void  setIdentifier(long id)
		{
			objectIdent = id;
		}
		/// <param name="id">
		/// the new object identifier.
		/// </param>
		/// <summary> Sets the identifier of the object.
		/// </summary>
		public  void  setIdentifier(Identifiable id)
		{
			if (id == null)
			{
				objectIdent = 0;
				return ;
			}
			objectIdent = id.getIdentifier();
		}
	}
}
