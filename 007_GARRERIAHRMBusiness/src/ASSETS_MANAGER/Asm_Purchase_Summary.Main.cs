using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Asm_Purchase_Summary
	{
		/// <summary>
		/// The database of the object's GARRERIAMain, under the name the class reads it by.
		/// </summary>
		private Database DbMain
		{
			get { return GARRERIAMain.DbMain; }
		}
	}
}
