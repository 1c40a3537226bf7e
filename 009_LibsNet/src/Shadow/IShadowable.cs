namespace Libs.Net.Shadow
{
	/// <summary>
	/// An object of the replicated model. The server writes its state with Serialize; each client
	/// reads it into its shadow with Deserialize, in the same order.
	/// </summary>
	public interface IShadowable
	{
		ShadowTag SYS_Tag { get; set; }

		/// <param name="bIsClassFieldScan">True when only the layout is wanted, not the values.</param>
		void Serialize(IShadowWriter writer, bool bIsClassFieldScan);
		void Deserialize(IShadowReader reader);
	}

	/// <summary>
	/// Writes an object's state. References to other replicated objects are written as object
	/// ids, and the objects they name are replicated too.
	/// </summary>
	public interface IShadowWriter
	{
		void Write(bool value);
		void Write(byte value);
		void Write(short value);
		void Write(int value);
		void Write(long value);
		void Write(float value);
		void Write(string value);

		/// <summary>
		/// An enum (as its int value) or a reference to a replicated object (null allowed).
		/// </summary>
		void Write<T>(T value);
	}

	/// <summary>
	/// Reads what IShadowWriter wrote, in the same order; references come back as the client's
	/// own shadows.
	/// </summary>
	public interface IShadowReader
	{
		void Read(out bool value);
		void Read(out byte value);
		void Read(out short value);
		void Read(out int value);
		void Read(out long value);
		void Read(out float value);
		void Read(out string value);

		/// <summary>
		/// An enum or a reference to a replicated object, as written by IShadowWriter.Write&lt;T&gt;.
		/// </summary>
		void Read<T>(out T value);
	}
}
