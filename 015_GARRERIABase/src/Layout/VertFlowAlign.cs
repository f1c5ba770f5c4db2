namespace GARRERIA.Base.Layout
{
	/// <summary>
	/// Enumeration VertFlowAlign.
	/// </summary>
	public enum VertFlowAlign
	{
		/// <summary>
		/// Bottom.
		/// </summary>
		Bottom = 1,
		/// <summary>
		/// Center.
		/// </summary>
		Center = 2,
		/// <summary>
		/// Justify.
		/// </summary>
		Justify = 3,
		/// <summary>
		/// Top.
		/// </summary>
		Top = 0,
	}
}
