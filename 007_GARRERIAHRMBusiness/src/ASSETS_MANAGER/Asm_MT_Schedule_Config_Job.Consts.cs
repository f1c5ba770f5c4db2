// Members that Asm_MT_Schedule_Config_Job reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Asm_MT_Schedule_Config_Job
	{
		public const string SqlCommandByEmployee = "";
		// The callers fill {0} with the table, {1} with the key column, and give the key as P0.
		const string SqlCommandByFrKey = "SELECT * FROM {0} WHERE {1} = @P0";
	}
}
