// Members that Hr_Recruitment_New and its manager read and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Recruitment_New
	{
		public static class Fields
		{
			public const string Command_Type_Id = "Command_Type_Id";
			public const string FState = "FState";
			public const string Org_Code = "Org_Code";
			public const string Tran_Date = "Tran_Date";
			public const string Tran_Id = "Tran_Id";
			public const string Tran_No = "Tran_No";
		}
	}
}
