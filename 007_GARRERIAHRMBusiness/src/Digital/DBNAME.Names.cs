// Names that Dg_Tran_Purpose.cs, Dg_User_NextShift.cs, Dg_Work_Handover.cs ... read as DBNAME.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class DBNAME
	{
		public const string DG_DM_SHIFT_ID = "DG_DM_SHIFT_ID";
		public const string DG_DM_TRANS_TYPE = "DG_DM_TRANS_TYPE";
		public const string DG_TRAN_PURPOSE = "DG_TRAN_PURPOSE";
		public const string DG_USER_NEXT_SHIFT = "DG_USER_NEXT_SHIFT";
		public const string DG_WORK_HANDOVER = "DG_WORK_HANDOVER";
		public const string DM_DEVICE = "DM_DEVICE";
		public const string DM_EMP = "DM_EMP";
		public const string DM_FEEDBACK = "DM_FEEDBACK";
		public const string DM_OFFICE_SOURCE = "DM_OFFICE_SOURCE";
		public const string DM_QUARTERS = "DM_QUARTERS";
	}
}
