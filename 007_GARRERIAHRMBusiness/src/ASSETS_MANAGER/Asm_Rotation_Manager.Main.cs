using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Asm_Rotation_Manager
	{
		/// <summary>
		/// The manager's GARRERIAMain under the name LoadDm reads it by.
		/// </summary>
		private GARRERIAMain garreRiaMain
		{
			get { return GARRERIAMain; }
		}
	}
}
