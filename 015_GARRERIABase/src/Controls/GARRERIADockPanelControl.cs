using DevExpress.XtraBars.Docking;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Dock manager (DevExpress DockManager) of the forms with docked panels.
	/// </summary>
	public class GARRERIADockPanelControl : DockManager
	{
	}
}
