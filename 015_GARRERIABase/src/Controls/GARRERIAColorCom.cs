using System.ComponentModel;
using DevExpress.XtraEditors;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Caption label with a colour picker (ColorEdit).
	/// </summary>
	public class GARRERIAColorCom : GARRERIAControl
	{
		private ColorEdit colorEdit;

		public GARRERIAColorCom()
		{
			colorEdit = new ColorEdit();
			colorEdit.Name = "ColorEdit";
			colorEdit.EnterMoveNextControl = true;
			SetEditor(colorEdit);
		}

		[Browsable(false)]
		public ColorEdit ColorEdit
		{
			get { return colorEdit; }
		}
	}
}
