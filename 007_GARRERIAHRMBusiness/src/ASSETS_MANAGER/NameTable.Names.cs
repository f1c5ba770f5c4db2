// Names that Asm_MtDm_Job.cs, Asm_MtDm_Job_Group.cs, Asm_MtDm_Job_Type.cs read as NameTable.X.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static partial class NameTable
	{
		public const string Asm_MtDm_Assets = "Asm_MtDm_Assets";
		public const string Asm_MtDm_Job = "Asm_MtDm_Job";
		public const string Asm_MtDm_Job_Group = "Asm_MtDm_Job_Group";
		public const string Asm_MtDm_Job_Type = "Asm_MtDm_Job_Type";
	}
}
