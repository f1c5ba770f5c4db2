using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Forms
{
	/// <summary>Part of a form (a page of a wizard, a panel) that knows the main object and takes part in the layout.</summary>
	public class GARRERIAUserControl : DevExpress.XtraEditors.XtraUserControl
	{
		private GARRERIAMain _garreriaMain;

		public GARRERIAUserControl()
		{
		}

		public GARRERIAUserControl(GARRERIAMain ftsmain)
		{
			_garreriaMain = ftsmain;
		}

		public GARRERIAMain GARRERIAMain
		{
			get { return _garreriaMain; }
			set { _garreriaMain = value; }
		}

		public virtual void LoadLayout(GARRERIAMain ftsmain)
		{
		}

		public virtual void SaveLayout(GARRERIAMain ftsmain)
		{
		}
	}
}
