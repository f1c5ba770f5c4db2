// Members that Dt_Breach_Of_Discipline reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	public partial class Dt_Breach_Of_Discipline
	{
		public const int OFFSET_I = 0;
	}
}
