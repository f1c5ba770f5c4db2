// Names that Hr_Recruitment_New_Manager.cs read as CmdDefine.X.
namespace GARRERIA.HRMBusiness.Recruitment
{
	internal static partial class CmdDefine
	{
		public const string STR_COMMA = "STR_COMMA";
	}
}
