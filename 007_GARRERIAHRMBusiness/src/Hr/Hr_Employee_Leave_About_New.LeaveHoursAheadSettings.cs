// Members the other pieces of Hr_Employee_Leave_About_New use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Leave_About_New
    {
        private string typeXinLeaveHoursAhead;
        private bool isCheckReasonHourBefore;
        private int resultMaxDateRegister;
    }
}
