namespace GARRERIA.Base.Layout
{
	/// <summary>
	/// Enumeration SerializeMode.
	/// </summary>
	public enum SerializeMode
	{
		/// <summary>
		/// Serializes to a binary file.
		/// </summary>
		BinaryFile = 1,
		/// <summary>
		/// Serializes to a binary stream.
		/// </summary>
		BinaryFmtStream = 5,
		/// <summary>
		/// Serializes to an isolated storage.
		/// </summary>
		IsolatedStorage = 0,
		/// <summary>
		/// Serializes to a Windows registry.
		/// </summary>
		WindowsRegistry = 3,
		/// <summary>
		/// Serializes to an Xml file.
		/// </summary>
		XMLFile = 2,
		/// <summary>
		/// Serializes to a Xml stream.
		/// </summary>
		XMLFmtStream = 4,
	}
}
