using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Training
{
	public partial class Hr_Employee_Stage
	{
		/// <summary>The constructor Question/Qs_Test_Result.cs calls (isempty, nodanhmuc) to add stage rows.</summary>
		public Hr_Employee_Stage(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "Hr_Employee_Stage", nodanhmuc)
		{
			LoadFields();
			if (isempty)
				LoadEmptyData();
			else
				LoadData();
		}
	}
}
