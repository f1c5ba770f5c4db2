using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Group with a caption bar (DevExpress GroupControl) used to frame the fields of a form.
	/// </summary>
	public class GARRERIAGroupBox : GroupControl
	{
		private bool noBorderColor;

		/// <summary>
		/// Set by the designer; a group with AutoScroll scrolls with the mouse wheel either way.
		/// </summary>
		[DefaultValue(false)]
		public bool FireScrollEventOnMouseWheel { get; set; }

		/// <summary>
		/// True draws the group without a border.
		/// </summary>
		[DefaultValue(false)]
		public bool NoBorderColor
		{
			get { return noBorderColor; }
			set
			{
				noBorderColor = value;
				if (value)
					this.BorderStyle = BorderStyles.NoBorder;
			}
		}

		public void SetFont(string fontname)
		{
			this.Font = new Font(fontname, 9.75F);
		}
	}
}
