// Members that Ofm_Tran_Stationery reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
	public partial class Ofm_Tran_Stationery
	{
		public const string CmsDefine = "CmsDefine";
		public const string CmsWhereId = "CmsWhereId";
		public const string CmsWhereMonth = "CmsWhereMonth";
		public const string CmsWhereStatus = "CmsWhereStatus";
		public const string CmsWhereStepType = "CmsWhereStepType";
		public const string CmsWhereValidDate = "CmsWhereValidDate";
	}
}
