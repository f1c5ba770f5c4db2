using DevExpress.XtraEditors;

namespace GARRERIA.Base.Controls
{
	/// <summary>
	/// Text editor that offers the texts entered before (DevExpress MRUEdit).
	/// </summary>
	public class FTSMRUEdit : MRUEdit
	{
		public FTSMRUEdit()
		{
			this.EnterMoveNextControl = true;
		}
	}
}
