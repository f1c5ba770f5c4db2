// Names that Ofm_Meeting_Schedule_Manager.cs read as Ofm_Meeting_Schedule_Participants.X.Y.
using System;
namespace GARRERIA.HRMBusiness.OfficeManagement
{
	public partial class Ofm_Meeting_Schedule_Participants
	{
		public const string Email_ = "Email_";
		public const string Employee_Code_ = "Employee_Code_";
		public const string Employee_Name_ = "Employee_Name_";
		public string OrgWhere;
	}
}
