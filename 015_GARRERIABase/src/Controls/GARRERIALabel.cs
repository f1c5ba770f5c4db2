using System.Windows.Forms;
using GARRERIA.Base.Forms;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a help tooltip.
	/// </summary>
	public class GARRERIALabel : Label, IHelpField
	{
		/// <summary>Caption of the wait dialog shown while data loads.</summary>
		public const string LoadingData = "Loading data...";

		/// <summary>Default text of the wait dialog.</summary>
		public const string PleaseWait = "Please wait...";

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
