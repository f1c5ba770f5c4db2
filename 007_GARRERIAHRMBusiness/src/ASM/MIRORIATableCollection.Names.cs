// Names that Hr_Rotation_Assets.cs read as MIRORIATableCollection.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class MIRORIATableCollection
	{
		public const string Hr_Rotation_Assets = "Hr_Rotation_Assets";
		public const string Hr_Tm_Employee_Details = "Hr_Tm_Employee_Details";
		public const string System_Broffice = "System_Broffice";
		public const string System_Dept = "System_Dept";
	}
}
