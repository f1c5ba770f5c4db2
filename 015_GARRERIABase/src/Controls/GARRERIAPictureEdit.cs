using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// DevExpress picture editor with a help tooltip.
	/// </summary>
	public class GARRERIAPictureEdit : PictureEdit, IHelpField
	{
		private string helpText = string.Empty;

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
