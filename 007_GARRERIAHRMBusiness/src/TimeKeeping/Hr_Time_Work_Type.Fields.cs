// Members of Hr_Time_Work_Type that its code uses and does not declare.
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Hr_Time_Work_Type
	{
		/// <summary>The program's resources, where CheckBusinessRules reads its messages.</summary>
		private ResourceManager rm
		{
			get { return GARRERIAMain.ResourceManager; }
		}
	}
}
