// Members that Dm_Hr_Eva_Convert_Result reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Dm_Hr_Eva_Convert_Result
	{
		public const string STR_TABLENAME = "Dm_Hr_Eva_Convert_Result";
	}
}
