// Names that Hr_Rec_Job_Description.cs, Hr_Rec_Job_Description_Detail.cs read as COMM.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class COMM
	{
		public const string LanguageTeminology = "LanguageTeminology";
		public const int Table_IF_EXIST = 0;
	}
}
