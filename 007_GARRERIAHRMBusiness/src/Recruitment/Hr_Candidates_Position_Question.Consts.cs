// Members that Hr_Candidates_Position_Question reads and that no piece of the class declares.
// The flags passed as FieldManager.GetFieldInfo's last (nullable) argument are bool, true as its default.
namespace GARRERIA.HRMBusiness.Recruitment
{
	public partial class Hr_Candidates_Position_Question
	{
		public const bool Require = true;
	}
}
