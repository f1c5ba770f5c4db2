// Names that Ofm_Meeting_Schedule_Manager.cs read as Sys_Project_Types.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Sys_Project_Types
	{
		public const string IDFieldName = "IDFieldName";
		public const string TableName = "Sys_Project_Types";
	}
}
