using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.ASM
{
	public partial class As_Asset_PositionManager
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
