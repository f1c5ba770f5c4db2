// Names that Hr_Employee_Check_Point.cs read as SystemVarsCollection.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class SystemVarsCollection
	{
		public const string HR_EVA_TYPE_POINT_HO = "HR_EVA_TYPE_POINT_HO";
		public const string HR_EVA_TYPE_POINT_HR = "HR_EVA_TYPE_POINT_HR";
	}
}
