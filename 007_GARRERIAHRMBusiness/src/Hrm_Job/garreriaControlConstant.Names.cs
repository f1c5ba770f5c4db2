// Names that Job_Mapping.cs, Job_Plan_Type.cs, Job_Priority_Level.cs read as garreriaControlConstant.X.
namespace GARRERIA.HRMBusiness.Hrm_Job
{
	internal static partial class garreriaControlConstant
	{
		public const string MAIN_RESOURCE = "MAIN_RESOURCE";
		public const string MANAGEMENT_RESOURCE = "MANAGEMENT_RESOURCE";
		public const string MATERIAL_RESOURCE = "MATERIAL_RESOURCE";
	}
}
