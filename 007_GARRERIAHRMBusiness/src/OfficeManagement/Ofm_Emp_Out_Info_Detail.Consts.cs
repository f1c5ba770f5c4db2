// Members that Ofm_Emp_Out_Info_Detail reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public partial class Ofm_Emp_Out_Info_Detail
	{
		public const int RowIndexOnExcel = 0;
		public const string SelectSql = "";
	}
}
