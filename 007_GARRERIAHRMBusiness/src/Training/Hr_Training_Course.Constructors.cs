using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.Training
{
	/// <summary>
	/// The constructors that Hr_Training_Course_Manager (the course header in the manager's DataSet,
	/// for its transaction type) and Hr_Training_Employee_Main (isempty, nodanhmuc) call.
	/// </summary>
	public partial class Hr_Training_Course
	{
		public Hr_Training_Course(GARRERIAMain ftsmain, DataSet ds, string tranid) : base(ftsmain, ds, "HR_TRAINING_COURSE")
		{
			SetTranId(tranid);
			LoadFields();
		}

		public Hr_Training_Course(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "HR_TRAINING_COURSE", nodanhmuc)
		{
			if (!isempty)
				LoadData();
			LoadFields();
		}
	}
}
