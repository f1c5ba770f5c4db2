// Names that Dg_User_NextShift.cs, Dg_Work_Handover.cs read as MDKEY.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class MDKEY
	{
		public const string CODE = "CODE";
		public const string GRADE = "GRADE";
	}
}
