namespace GARRERIA.HRMUI.Common
{
	/// <summary>
	/// Which parts of a labelled control SetFont applies to (FrmPdfViewer).
	/// </summary>
	public enum FontPositionType
	{
		ALL
	}
}
