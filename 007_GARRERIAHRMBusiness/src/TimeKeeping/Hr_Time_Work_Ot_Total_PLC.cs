/*
 * Binds an object to the overtime-total table through its base class and holds filter values (date
 * range, timekeeping type, organization list) as unchecked properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_Ot_Total_PLC : ObjectBase
    {
        public Hr_Time_Work_Ot_Total_PLC(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, Const.TABLE_Hr_Time_Work_Ot_Total)
        {
            // Both constructors call LoadData before LoadFields.
            LoadData();
            LoadFields();
        }

        public Hr_Time_Work_Ot_Total_PLC(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Const.TABLE_Hr_Time_Work_Ot_Total)
        {
            // When isempty is true, the data load is skipped, but fields are still loaded below.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Both dates default to midnight of the creation day, and nothing checks that Day_Start
        /// precedes Day_End.
        /// </summary>
        private DateTime _Day_Start = DateTime.Today;
        public DateTime Day_Start
        {
            get { return _Day_Start; }
            set { _Day_Start = value; }
        }

        private DateTime _Day_End = DateTime.Today;
        public DateTime Day_End
        {
            get { return _Day_End; }
            set { _Day_End = value; }
        }

        private string _TimeKeepingType = K.C;
        public string TimeKeepingType
        {
            get { return _TimeKeepingType; }
            set { _TimeKeepingType = value; }
        }

        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        private string _ListPrOrganization = string.Empty;
        public string ListPrOrganization
        {
            get { return _ListPrOrganization; }
            set { _ListPrOrganization = value; }
        }
    }
}
