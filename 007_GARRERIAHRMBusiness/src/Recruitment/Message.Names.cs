// Names that Hr_Recruitment_New_Manager.cs read as Message.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Message
	{
		public const string FTSMSG_WRONG_DUPLICATE_VALUE_CONTENT = "FTSMSG_WRONG_DUPLICATE_VALUE_CONTENT";
	}
}
