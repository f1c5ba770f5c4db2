// Names that Hr_Candidates_Info_New.UpdateData.cs read as TName.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class TName
	{
		public const string Aso_Quan_Huyen = "Aso_Quan_Huyen";
	}
}
