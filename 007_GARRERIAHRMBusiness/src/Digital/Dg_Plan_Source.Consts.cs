// Names that Dg_Plan_Source.cs read as Dg_Plan_Source.X.Y.
// The flags passed as FieldManager.GetFieldInfo's last (nullable) argument are bool, true as its default.
namespace GARRERIA.HRMBusiness.Digital
{
	public partial class Dg_Plan_Source
	{
		public const string _Approve_Employee_Id = "_Approve_Employee_Id";
		public const string _Create_Date = "_Create_Date";
		public const string _Created_By = "_Created_By";
		public const string _Data_Xml = "_Data_Xml";
		public const string _Date = "_Date";
		public const string _Description = "";
		public const string _Email = "_Email";
		public const string _EmailCC = "_EmailCC";
		public const string _Employee_Id = "_Employee_Id";
		public const string _Employee_Id2 = "_Employee_Id2";
		public const bool _IsApprove_Employee_Id = true;
		public const bool _IsCreate_Date = true;
		public const bool _IsCreated_By = true;
		public const bool _IsData_Xml = true;
		public const bool _IsDate = true;
		public const bool _IsDescription = true;
		public const bool _IsEmailCC = true;
		public const bool _IsEmployee_Id = true;
		public const bool _IsEmployee_Id2 = true;
		public const bool _IsJob_Tran_Id = true;
		public const bool _IsJob_Tran_Status_Id = true;
		public const bool _IsLast_Update = true;
		public const bool _IsLast_Update_By = true;
		public const bool _IsNext_Equal = true;
		public const bool _IsNext_Job_Tran_Status_Id = true;
		public const bool _IsNext_Plan = true;
		public const bool _IsNext_Plan_Di1 = true;
		public const bool _IsNext_Plan_Di2 = true;
		public const bool _IsNext_Plan_Dpm1 = true;
		public const bool _IsNote = true;
		public const bool _IsPlan_Di1 = true;
		public const bool _IsPlan_Di2 = true;
		public const bool _IsPlan_Dpm1 = true;
		public const bool _IsPrKey = true;
		public const bool _IsPr_Org = true;
		public const bool _IsRemark = true;
		public const bool _IsRemark1 = true;
		public const bool _IsRemark2 = true;
		public const bool _IsRemark3 = true;
		public const bool _IsRemark4 = true;
		public const bool _IsRemark5 = true;
		public const bool _IsRemark7 = true;
		public const bool _IsRemark8 = true;
		public const bool _IsStatus = true;
		public const bool _IsStep_Employee_Id = true;
		public const string _Job_Tran_Id = "_Job_Tran_Id";
		public const string _Job_Tran_Status_Id = "_Job_Tran_Status_Id";
		public const string _Last_Update = "_Last_Update";
		public const string _Last_Update_By = "_Last_Update_By";
		public const string _Next_Equal = "_Next_Equal";
		public const string _Next_Job_Tran_Status_Id = "_Next_Job_Tran_Status_Id";
		public const string _Next_Plan = "_Next_Plan";
		public const string _Next_Plan_Di1 = "_Next_Plan_Di1";
		public const string _Next_Plan_Di2 = "_Next_Plan_Di2";
		public const string _Next_Plan_Dpm1 = "_Next_Plan_Dpm1";
		public const string _Note = "_Note";
		public const string _Plan_Di1 = "_Plan_Di1";
		public const string _Plan_Di2 = "_Plan_Di2";
		public const string _Plan_Dpm1 = "_Plan_Dpm1";
		public const string _PrKeyList = "_PrKeyList";
		public const string _Pr_Key = "_Pr_Key";
		public const string _Pr_Org = "_Pr_Org";
		public const string _Remark = "_Remark";
		public const string _Remark1 = "_Remark1";
		public const string _Remark2 = "_Remark2";
		public const string _Remark3 = "_Remark3";
		public const string _Remark4 = "_Remark4";
		public const string _Remark5 = "_Remark5";
		public const string _Remark7 = "_Remark7";
		public const string _Remark8 = "_Remark8";
		public const string _Status = "_Status";
		public const string _Step_Employee_Id = "_Step_Employee_Id";
		public const string _Step_Employee_List = "_Step_Employee_List";
	}
}
