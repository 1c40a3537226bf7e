namespace Libs.Net.Shadow
{
	/// <summary>
	/// Marks the constructor that builds an object blank, for replication to fill. The model
	/// names the one token in several ways; all are the same value.
	/// </summary>
	public struct ShadowConstructorOnly
	{
		public static readonly ShadowConstructorOnly INSTANCE = new ShadowConstructorOnly();
		public static readonly ShadowConstructorOnly Instance = INSTANCE;
		public static readonly ShadowConstructorOnly Value = INSTANCE;
		public static readonly ShadowConstructorOnly Default = INSTANCE;
		public static readonly ShadowConstructorOnly Void = INSTANCE;
	}
}
