// Names that Hr_Rotation_Assets.cs read as MIRORIARefCollection.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class MIRORIARefCollection
	{
		public static class Brcode
		{
			public const string RefTable = "RefTable";
		}
		public static class Deptcode
		{
			public const string RefTable = "RefTable";
		}
		public static class Employee
		{
			public const string RefTable = "RefTable";
		}
	}
}
