namespace Libs.Net.Shadow
{
	/// <summary>
	/// Gives the class id of each replicated type; server and clients share one list of ids.
	/// </summary>
	public interface IShadowRegistry
	{
		/// <returns>The class id, or -1 when the type is not replicated.</returns>
		int GetClassId(System.Type type);
	}

	/// <summary>
	/// Gives the proxy of a class id: on the server the one that takes the clients' calls, on a
	/// client the one that raises the server's events on the shadows.
	/// </summary>
	public interface IShadowProxyRegistry
	{
		/// <returns>The proxy, or null when the class has none.</returns>
		ProxyBase GetProxy(int classId);
	}

	/// <summary>
	/// Builds the client's shadow for a class id.
	/// </summary>
	public interface IShadowClassFactory
	{
		/// <summary>
		/// The version of the model the shadows are built for; the server must have the same.
		/// </summary>
		int ModelVersion { get; }

		/// <param name="proxy">Takes the shadow's calls to its server object.</param>
		IShadowable CreateShadow(int classId, IShadowProxy proxy);
	}

	/// <summary>
	/// A shadow's way to call the method of the same name on its server object.
	/// </summary>
	public interface IShadowProxy
	{
		void Call(string method, params object[] args);
	}
}
