using System.Windows.Forms;
using GARRERIA.Base.Forms;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// List box with a help tooltip.
	/// </summary>
	public class GARRERIAListBox : ListBox, IHelpField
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
