using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHr_ViewEmployee_V2
	{
		public override void LoadData()
		{
			if(employeeViewQuick == null)
			{
				comboValue = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
				filterText3 = GARRERIAMain.SystemVars.GetSystemVar(global::Resources.StringTable.Get(85558)).ToString();
				filterText4 = GARRERIAMain.SystemVars.GetSystemVar(global::Resources.StringTable.Get(84029)).ToString();
				DataObject = new Hr_Employee_View_Quick(GARRERIAMain);
				employeeViewQuick = global::Resources.EmployeeViewQuickCast.CastToEmployeeViewQuick(DataObject);
				return;
			}
			employeeViewQuick.IsTMP = IsTmp;
			employeeViewQuick.LoadData();
		}
	}
}
