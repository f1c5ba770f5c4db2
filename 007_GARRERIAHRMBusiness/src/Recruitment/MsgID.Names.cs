// Names that Hr_Recruitment_New_Manager.cs read as MsgID.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class MsgID
	{
		public const string GARRERIA_VALUE = "GARRERIA_VALUE";
	}
}
