using System.Windows.Forms;
using GARRERIA.Base.Forms;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Radio button with a help tooltip.
	/// </summary>
	public class GARRERIARadioButton : RadioButton, IHelpField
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
