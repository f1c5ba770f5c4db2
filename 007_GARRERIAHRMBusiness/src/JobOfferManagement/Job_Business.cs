/*
 * Defines caller-supplied string builders for a send operation, plus an object bound to the
 * JP_TRAN_PRIORITY table. Each builder takes two data rows and returns a string, so callers decide
 * how every value is formed from row data. Job_Tran_Priority loads its rows through the base class
 * and then registers five string columns as its fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Message 
    {  
        public partial class ZaloSendArgs
        {
            public RalsaTia.ZaloParam ZaloParam { get; set; }
            /// <summary>
            /// Each builder receives the same two DataRow arguments, and the caller chooses which
            /// rows are passed.
            /// </summary>
            public Func<System.Data.DataRow, System.Data.DataRow, string> OnBuildEmployeeId { get; set; }
            public Func<System.Data.DataRow, System.Data.DataRow, string> OnBuildEmployeeName { get; set; }
            public Func<System.Data.DataRow, System.Data.DataRow, string> OnBuildStartDate { get; set; }
            public Func<System.Data.DataRow, System.Data.DataRow, string> OnBuildEndDate { get; set; }
            public Func<System.Data.DataRow, System.Data.DataRow, string> OnBuildStatus { get; set; }
            public Func<System.Data.DataRow, System.Data.DataRow, string> OnBuildUrlButton { get; set; }
        }
    }
    public class Job_Tran_Priority : GARRERIA.Base.Classes.ObjectBase
    { 
        public Job_Tran_Priority(GARRERIAMain ftsmain) : base(ftsmain, "JP_TRAN_PRIORITY")        
        {
            // Data is loaded before the field list is built.
            LoadData();
            LoadFields();
        }
        public Job_Tran_Priority(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "JP_TRAN_PRIORITY")        
        {
            // When isempty is true, no data is loaded, but fields are still registered so the
            // object keeps its column list.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // The list is replaced on each call, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            // All five columns are registered as DbType.String with the same false flag.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_APPR_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SECTION_APPR_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEAM_APPR_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_APPR_ID", DbType.String, false));
        }
    }
}
