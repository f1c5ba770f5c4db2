using System.ComponentModel;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// DevExpress text editor with a help tooltip; Enter moves to the next control.
	/// </summary>
	public class GARRERIATextBox : TextEdit, IHelpField
	{
		private string helpText = string.Empty;

		public GARRERIATextBox()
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

		/// <summary>
		/// Shortcut for Properties.ReadOnly.
		/// </summary>
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return this.Properties.ReadOnly; }
			set { this.Properties.ReadOnly = value; }
		}
	}
}
