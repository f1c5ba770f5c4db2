using DevExpress.XtraTab;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Tab control (DevExpress XtraTabControl) of the GARRERIA forms.
	/// </summary>
	public class GARRERIATabControl : XtraTabControl
	{
	}
}
