// Names that Hr_Recruitment_New_Manager.cs read as Gl_DataFormat.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class Gl_DataFormat
	{
		public const string TABLEKEY_Hr_Recruitment = "TABLEKEY_Hr_Recruitment";
	}
}
