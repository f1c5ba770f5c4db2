// Members that Dm_Important_Degree reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Dm_Important_Degree
	{
		public const string STR_TABLENAME = "Dm_Important_Degree";
	}
}
