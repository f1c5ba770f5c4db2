// Members that Asm_MT_Schedule_Config_Job reads and that no piece of the class declares.
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Asm_MT_Schedule_Config_Job
	{
		public const string SqlCommandByEmployee = "";
	}
}
