// Names that Hr_Criteria_Result_Temp.Partial1.cs read as _Hr_Criteria_Required.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class _Hr_Criteria_Required
	{
		public const string TableName = "_Hr_Criteria_Required";
	}
}
