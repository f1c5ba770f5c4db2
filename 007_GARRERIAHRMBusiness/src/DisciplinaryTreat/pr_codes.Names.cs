// Names that Rpt_Meeting_Invitation.cs read as pr_codes.X.
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	internal static partial class pr_codes
	{
		public const string btn_Fn_INPUT = "btn_Fn_INPUT";
	}
}
