// Names that As_Asset_Warranty.cs, Asm_Asset_Inventory.cs, Asm_Asset_Inventory_Detail.cs ... read as Job_Tran_Status.X.Y.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	public partial class Job_Tran_Status
	{
		public const string APPROVE = "APPROVE";
		public const string AUTO_APPROVAL = "AUTO_APPROVAL";
		public const string REQUEST = "REQUEST";
		public const string CATEGORY_STATUS = "CATEGORY_STATUS";
		public const string CLOSE = "CLOSE";
		public const string COL_STATUS_ID = "COL_STATUS_ID";
		public const string CREATE_ABOUT = "CREATE_ABOUT";
		public const string CURRENT = "CURRENT";
		public const string EVALUATION = "EVALUATION";
		public const string NEW = "NEW";
		public const string NONE = "NONE";
		public const string OFFICIAL = "OFFICIAL";
		public const string PROCESSING = "PROCESSING";
		public const string STATUS_NAME = "STATUS_NAME";
		public const string Status = "Status";
		public const string TABLE_NAME = "Job_Tran_Status";
		public const string VERIFIED = "VERIFIED";
		public const string WAITING = "WAITING";
		public const string _Job_Tran_Status = "_Job_Tran_Status";
		public const string _Job_Tran_Status_Name = "_Job_Tran_Status_Name";
		public const string __TABLE = "Job_Tran_Status";
	}
}
