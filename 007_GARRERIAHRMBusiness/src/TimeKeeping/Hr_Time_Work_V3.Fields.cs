// Fields of Hr_Time_Work_V3 that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3
    {
        private int c1fa2b1b0a63b761e711434632f4db15a;
        private string c32d6bc44cb3b3d66cdd3bf43982b7cc7;
        private string c3d663499f49bbbccb838aa8ec79524f6;
        private string c4ca1059e76dc65ceee271ee18fe982bb;
        private string c5d3e25aa1dc73175e32e233a97a9384f;
        private Hr_Shift_Plan_V2 c78dd9a231924d47f199265b580e843e4;
        private bool c7f663c307046cf9177f680148cb4a160;
        private DateTime c8243badc6a5905726e2f04ab7b07a33a;
        private int cb29f698e839ee6eadd0af3b54e3c344a;
        private DateTime cb8d368a79b7aad7e47559a9683fcd4d0;
        private int cbca36a972aa9e1845ceb06b0a1f6eca6;
        private int cd0959e506159b079dc3c29f2a8002a7b;
        private bool cd16997980e3ede52ca7e85bd307c0cc1;
        private DateTime ce5dc7a1573e964f931561d3f0c4ad16a;
        private int cf8704336d15a45f7de7a603718d2001b;
        private const string Employee_List = "Employee_List";
        private const string Leave_List = "Leave_List";
        private const string Shift_List = "Shift_List";
        private System.Data.DataTable c054437dbcf941561c09ac3317d27d58d;
        private string c19ff2c2e977f777094c05d0b473b8762;
        private string c26e9c07287465ba458c65d69339f3e18;
        private string c2bcbd113b373bd5167ef4075e8e35ffb;
        private int c34e108af1aede09d36a69f663cce251a;
        private string c56d1cec44e9f763b752919d6f2dca4a1;
        private string c8dc464d7c860e173f3eaf6adff044e8f;
        private string cb00d5f3c4e3316b2824a60db590e8f32;
        private DateTime dt_server;
        private DateTime dt_value;
        private DateTime m_dteCurTime;
        private System.Data.DataTable _tmptable;
        private System.Data.DataTable dtEployeeStatus;
        private bool m_blnIsHoliday;
        private bool m_blnLoadShiftPlan;
        private bool m_blnShowNextDay;
        private bool show_Nothing_Clock;
        private string organizationFilter;
        private DateTime CurrentDate;
        private DateTime Day;
        private bool Main_AWS;
        private string MStrOrgFilter;
        private bool IsCheckChangeShift;
        private DateTime Work_Date;
        private readonly Random c01cb268b257707491084ce98aa3fde72 = new Random();
        private System.Data.DataView c29be771ad6ae28d822a9a3ffd8de6a0b;
    }
}
