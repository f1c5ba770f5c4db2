// Names that Hr_Criteria_Result_Temp.Partial1.cs read as _Hr_Expire_Calculate.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class _Hr_Expire_Calculate
	{
		public const string TableName = "_Hr_Expire_Calculate";
	}
}
