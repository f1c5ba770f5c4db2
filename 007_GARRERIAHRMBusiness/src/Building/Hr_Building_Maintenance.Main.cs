using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Building
{
	public partial class Hr_Building_Maintenance
	{
		/// <summary>
		/// The object's GARRERIAMain under the name LoadFields reads it by.
		/// </summary>
		private GARRERIAMain __garreriaMain
		{
			get { return GARRERIAMain; }
		}
	}
}
