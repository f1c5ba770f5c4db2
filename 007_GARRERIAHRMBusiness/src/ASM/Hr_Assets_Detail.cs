using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASM
{
	/// <summary>
	/// The detail lines of an asset document, which Hr_Assets_Manager builds on its DataSet after the
	/// header (Hr_Assets) and keeps in its ObjectList; the rows are the table Hr_Assets_Detail.
	/// </summary>
	public class Hr_Assets_Detail : ObjectBase
	{
		public Hr_Assets_Detail(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Hr_Assets_Detail")
		{
			this.LoadFields();
		}
	}
}
