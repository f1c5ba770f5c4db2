// Names that As_Assets_Dep_Ratio.cs read as BaseFields.X.
namespace GARRERIA.HRMBusiness.ASM
{
	internal static partial class BaseFields
	{
		public const string Code = "Code";
		public const string Description = "";
		public const string Name = "Name";
		public const string Status = "Status";
	}
}
