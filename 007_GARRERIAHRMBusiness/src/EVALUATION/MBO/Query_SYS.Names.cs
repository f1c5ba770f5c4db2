// Names that Evaluation_MBO.cs read as Query_SYS.X.
namespace GARRERIA.HRMBusiness.EVALUATION.MBO
{
	internal static partial class Query_SYS
	{
		public const string Sys_Group_Emp_Src_Select = "Sys_Group_Emp_Src_Select";
	}
}
