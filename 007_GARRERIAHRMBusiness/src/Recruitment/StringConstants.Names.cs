// Names that Hr_Candidates_Certification.cs, Hr_Candidates_Info_New_Temp.CheckBusinessRules.cs read as StringConstants.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class StringConstants
	{
		public const string CarriageReturn = "CarriageReturn";
	}
}
