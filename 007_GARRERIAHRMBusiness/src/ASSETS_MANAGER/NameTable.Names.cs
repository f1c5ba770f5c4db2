// Names that Asm_MtDm_Job.cs, Asm_MtDm_Job_Group.cs, Asm_MtDm_Job_Type.cs read as NameTable.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class NameTable
	{
		public const int Asm_MtDm_Assets = 0;
		public const string Asm_MtDm_Job = "Asm_MtDm_Job";
		public const int Asm_MtDm_Job_Group = 0;
		public const int Asm_MtDm_Job_Type = 0;
	}
}
