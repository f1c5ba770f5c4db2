using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// DevExpress look-up editor with a help tooltip; Enter moves to the next control.
	/// </summary>
	public class GARRERIALookUpEdit : LookUpEdit, IHelpField
	{
		private string helpText = string.Empty;

		public GARRERIALookUpEdit()
		{
			this.EnterMoveNextControl = true;
		}

		public string HelpText
		{
			get { return helpText; }
			set
			{
				helpText = value;
				GARRERIAForm frm = this.FindForm() as GARRERIAForm;
				if (frm != null) frm.SetBalloonTooltip(this, helpText);
			}
		}
	}
}
