// Names that Ofm_Meeting_Schedule_Manager.cs read as Sys_Meeting_Forms.X.
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	internal static partial class Sys_Meeting_Forms
	{
		public const string ID_ = "ID_";
		public const string Name = "Name";
		public const string TableName = "Sys_Meeting_Forms";
	}
}
