namespace de.dorsavel.types
{
	/// <summary> This class provides a handle on <code>Identifiable</code> objects.
	/// 
	/// </summary>
	/// <seealso cref="Identifiable">
	/// </seealso>
	/// <seealso cref="SimpleObjectHandle">
	/// </seealso>
	/// <seealso cref="de.dorsavel.io.RemoteObjectIdentifier">
	/// </seealso>
	public class RemoteHandle:ObjectHandle
	{
		/// <summary> A null-tag required for self referential data structures.
		/// 
		/// </summary>
		public static RemoteHandle Null = new RemoteHandle(0L);
		/// <summary> A special tag (case 1).
		/// 
		/// </summary>
		public static RemoteHandle POSITIVE_INFINITY = new RemoteHandle(1L);
		/// <summary> A special tag (case 2).
		/// 
		/// </summary>
		public static RemoteHandle NEGATIVE_INFINITY = new RemoteHandle(2L);
		/// <summary> Constructs a remote handle for a remote object. The object must be
		/// <code>registered</code> and knows an unique identifier.
		/// </summary>
		/// <param name="obj">
		/// the remote object.
		/// </param>
		public RemoteHandle(Identifiable obj):base(obj)
		{
			// This is set after the base constructor runs, so it overrides the registered flag
			// copied from obj.
			registered = true;
		}
		/// <summary> Constructs a remote handle for a registered remote object with the
		/// specified identifier.
		/// </summary>
		/// <param name="id">
		/// the identifier of the object.
		/// </param>
		private RemoteHandle(long id):this()
		{
			objectIdent = id;
		}
		/// <summary> Constructs a remote handle that is registered.
		/// </summary>
		public RemoteHandle()
		{
			registered = true;
		}
	}
}
