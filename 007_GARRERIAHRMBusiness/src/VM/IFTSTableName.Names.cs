// Names that Hr_Vm_Register.LoadOtherDm.cs read as IFTSTableName.X.
namespace GARRERIA.HRMBusiness.VM
{
	internal static partial class IFTSTableName
	{
		public const string DeptId = "DeptId";
		public const string DeptName = "DeptName";
		public const string Name = "Name";
		public const string RowId = "RowId";
		public const string UserName = "UserName";
	}
}
