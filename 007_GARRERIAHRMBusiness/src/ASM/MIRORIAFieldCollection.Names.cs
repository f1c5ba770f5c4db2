// Names that Hr_Rotation_Assets.cs read as MIRORIAFieldCollection.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class MIRORIAFieldCollection
	{
		public const string Br2_Code = "Br2_Code";
		public const string Br_Code = "Br_Code";
		public const string Code = "Code";
		public const string Created_By = "Created_By";
		public const string Created_On = "Created_On";
		public const string Dept_Code = "Dept_Code";
		public const string Description = "";
		public const string Description_Other = "";
		public const string Is_Private = "Is_Private";
		public const string Modified_By = "Modified_By";
		public const string Modified_On = "Modified_On";
		public const string Notes = "Notes";
		public const string Posted_By = "Posted_By";
		public const string Posted_On = "Posted_On";
		public const string Rotation_Assets_Tran_Id = "Rotation_Assets_Tran_Id";
		public const string Row_Id = "Row_Id";
	}
}
