/*
 * Keeps one row per organization holding the Is_Manual flag, the Sat_Num_Working_Time and
 * Sun_Num_Working_Time counts and who last changed it, in the base object's DataSet keyed by
 * Org_Id. Constructors set the organization filter and call LoadData and LoadFields. LoadData
 * reads existing rows, either for one organization or across the user's organization scope, then
 * adds new rows for organizations from a second query that are not yet present. LoadEmptyData
 * loads only the schema and attaches lookup tables through LoadOtherDm. UpdateData logs each
 * pending add, edit or delete before the base class saves, and a static helper resolves a
 * configured organization list to its first matching setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
	public partial class Hr_Working_Days_In_Week : ObjectBase
	{
		/// <summary>
		/// Organization filter read by LoadData at the moment it runs; when empty, LoadData reads
		/// across the user's organization scope instead of one organization.
		/// </summary>
		public string pOrg_Id = string.Empty;

		/// <summary>
		/// When isempty is true no rows are read and only the field list is built, so the caller
		/// has to load data or schema afterwards.
		/// </summary>
		public Hr_Working_Days_In_Week(GARRERIAMain ftsmain , bool isempty)
			: base(ftsmain, "Hr_Working_Days_In_Week")
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		/// <summary>
		/// pOrg_Id is set before LoadData so the query is limited to that one organization.
		/// </summary>
		public Hr_Working_Days_In_Week(GARRERIAMain ftsmain, string org_id)
			: base(ftsmain, "Hr_Working_Days_In_Week")
		{
            pOrg_Id = org_id;
			LoadData();
			LoadFields();
		}

        /// <summary>
        /// Works on the DataSet passed in; unlike the other constructors, the field list is built
        /// before the data is loaded.
        /// </summary>
        public Hr_Working_Days_In_Week(GARRERIAMain ftsmain, DataSet ds,string org_id)
            : base(ftsmain, ds, "Hr_Working_Days_In_Week")
        {
            pOrg_Id = org_id;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Setting this does not reload anything; the new value only takes effect on the next
        /// LoadData call.
        /// </summary>
        public string Org_Id
        {
            get
            {
                return pOrg_Id;
            }
            set
            {
                pOrg_Id = value;
            }
        }
		#region IObject Members

        /// <summary>
        /// Registers the same seven columns that the SELECT statements below return; Org_Id, also
        /// the table's primary key, is named in ExcludedFieldList.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Org_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Manual", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sat_Num_Working_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sun_Num_Working_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Employee_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Employee_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Changed", DbType.DateTime, false));
            ExcludedFieldList = "Org_Id";
        }
        /// <summary>
        /// Picks the permission code according to which security scheme GARRERIAMain reports as
        /// active.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_WORKING_DAYS_IN_WEEK;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.HR_WORKING_DAYS_IN_WEEK;
        }

        public override void LoadData()
        {
            string sqlstring = string.Empty;
            DbCommand aCommand = null;

            // A non-empty pOrg_Id restricts the query to one organization through a bound
            // parameter rather than by pasting the value into the SQL.
            if (pOrg_Id.Length > 0)
            {
                sqlstring = Functions.BuildQueryString("SELECT [Org_Id],[Is_Manual],[Sat_Num_Working_Time],[Sun_Num_Working_Time],[Hr_Employee_ID],[Hr_Employee_Name],[Last_Changed] FROM [Hr_Working_Days_In_Week] ", GARRERIAMain.BuildParameterName("Org_Id"));

                aCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
                GARRERIAMain.DbMain.AddInParameter(aCommand, "Org_Id", DbType.String, pOrg_Id);

            }
            else
            {
                sqlstring = "SELECT [Org_Id],[Is_Manual],[Sat_Num_Working_Time],[Sun_Num_Working_Time],[Hr_Employee_ID],[Hr_Employee_Name],[Last_Changed] FROM [Hr_Working_Days_In_Week]  ";
                // When the user's organization ID equals this literal, the shared organization
                // filter is applied with its Org_Id column renamed to Pr_Org_Id.
                if (GARRERIAMain.UserInfo.OrganizationID.Equals("5355"))
                    sqlstring = Functions.BuildQueryString(sqlstring, "WHERE ", GetOrganizationFilter().Replace("Org_Id", "Pr_Org_Id"));
                // A non-empty ListPrOrganizationID limits the rows to those organizations.
                if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
                {
                    sqlstring = Functions.BuildQueryString(sqlstring, "WHERE Pr_Org_Id IN ", Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                }
                aCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            }
            // Old rows are cleared first so a reload starts from an empty table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(aCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // The key on Org_Id is what lets Rows.Find below detect organizations already present;
            // Find throws when a table has no primary key.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Org_Id"] };

            
            //Update Co nhung to chuc chua co trong Hr chua co trong Org 
            sqlstring = "select Organization_id , Organization_name from Pr_Organization where 1=1 ";
            // The "1=1" condition above lets each optional filter be appended with a leading
            // "and".
            if (GARRERIAMain.UserInfo.OrganizationID.Equals("5355"))
                sqlstring = Functions.BuildQueryString(sqlstring,  " and ", GetOrganizationFilter().Replace("Org_Id", "Pr_Org_Id"));
            if (GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
            {
                sqlstring = Functions.BuildQueryString(sqlstring, " and Organization_Id IN ", Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
            }
            aCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);

            // Each returned organization that has no row yet gets a new row from AddNew, with four
            // columns copied by name from the query row; organizations already loaded are left as
            // they are.
            foreach (DataRow aRow in GARRERIAMain.DbMain.LoadDataTable(aCommand, "Pr_Organization").Rows)
            {
                if (DataTable.Rows.Find(new object[] { aRow["Org_Id"] }) == null)
                {
                    DataRow aRow_Holiday = AddNew();
                    aRow_Holiday["Org_Id"] = aRow["Org_Id"];
                    aRow_Holiday["Hr_Employee_Name"] = aRow["Hr_Employee_Name"];
                    aRow_Holiday["Last_Changed"] = aRow["Last_Changed"];
                    aRow_Holiday["Hr_Employee_ID"] = aRow["Hr_Employee_ID"];
                    // EndEdit commits the pending edit on the new row.
                    aRow_Holiday.EndEdit();
                }
            }
        }

        public override void LoadEmptyData()
        {
            // "WHERE 1 = 0" matches no rows, so only the column schema is loaded; NOLOCK lets the
            // read proceed without waiting on table locks.
            string sqlstring = "SELECT [Org_Id],[Is_Manual],[Sat_Num_Working_Time],[Sun_Num_Working_Time],[Hr_Employee_ID],[Hr_Employee_Name],[Last_Changed] FROM [Hr_Working_Days_In_Week] WITH(NOLOCK) WHERE 1 = 0";
            DbCommand aCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            GARRERIAMain.DbMain.LoadDataSet(aCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Org_Id"] };
            LoadOtherDm();
        }
        /// <summary>
        /// Each table is added only when missing, because adding a second table with the same name
        /// to a DataSet throws; this makes repeated calls harmless.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                // A copy is added because a DataTable can belong to only one DataSet at a time.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            if (DataSet.Tables.IndexOf("Frm_Form_Value") < 0)
            {
                // Lookup values are limited to rows whose Form_Id starts with FU25.
                string query = "WHERE [Form_Id] LIKE 'FU25%'";
                DataTable st_aDMTable = base.GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Frm_Form_Value", "Form_Value_Id", "Form_Value_Name", query);
            }

            if (DataSet.Tables.IndexOf("Hr_Working_Days_In_Week") < 0)
            {
                // After LoadEmptyData this table already exists, so this step is skipped there.
                DataTable st_aDMTable = base.GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Working_Days_In_Week", "Org_Id", "Shift", "Org_Id");
            }

        }
        public override void RefreshDm()
        { }
        /// <summary>
        /// Returns Sat_Num_Working_Time from the first organization in the configured list that
        /// yields a row, setting is_manual from that same row; otherwise it returns an empty string
        /// with is_manual false.
        /// </summary>
        public static string GetList_Working_Day_Of_Org(GARRERIAMain ftsmain, string pr_organization_id,ref bool is_manual)
        {
            try
            {
                string strsql = string.Empty;
                DataTable dt_working_default = null;
                DataTable dt_working = null;
                // Reset first so that every empty return reports false.
                is_manual = false;
                strsql = Functions.BuildQueryString("SELECT DM_Value FROM Frm_System_Configuration ", ftsmain.BuildParameterName("Org_Id"));
                DbCommand aCommand = ftsmain.DbMain.GetSqlStringCommand(strsql) ;
                ftsmain.DbMain.AddInParameter(aCommand, "Org_Id", DbType.String, pr_organization_id);

                if (dt_working != null)
                {
                    dt_working.Clear();
                }
                dt_working = ftsmain.DbMain.LoadDataTable(aCommand, "FromOrderView");
                
                if (dt_working != null && dt_working.Rows.Count > 0)
                {
                    // Only the first configuration row is used, and its DM_Value is treated as a
                    // comma-separated list of organization IDs.
                    string workingday = dt_working.Rows[0]["DM_Value"].ToString();
                    char[] delimiter = new char[] { ',' };
                    string[] words = workingday.Split(delimiter);
                    // The last split piece is never queried: "A,B," splits into "A", "B" and "",
                    // so only A and B are looked up, while a value with no comma such as "A"
                    // yields one piece and no lookup at all.
                    for (int i = 0; i < words.Length - 1; i++)
                    {
                        strsql = Functions.BuildQueryString("SELECT 7 FROM Frm_System_Configuration  ", ftsmain.BuildParameterName("Org_Id"), "");
                        aCommand = ftsmain.DbMain.GetSqlStringCommand(strsql) ;
                        ftsmain.DbMain.AddInParameter(aCommand, "Org_Id", DbType.String, words[i]);

                        if (dt_working_default != null)
                        {
                            dt_working_default.Clear();
                        }
                        // Each lookup replaces the previous result table, so only the current
                        // organization's rows are inspected.
                        dt_working_default = ftsmain.DbMain.LoadDataTable(aCommand, "Hr_Working_Days_In_Week");
                        if (dt_working_default != null)
                        {
                            if (dt_working_default.Rows.Count > 0)
                            {
                                
                                // For a numeric Is_Manual, Convert.ToBoolean turns 0 into false
                                // and any other value, such as 1, into true.
                                is_manual = Convert.ToBoolean(dt_working_default.Rows[0]["Is_Manual"]);
                                return dt_working_default.Rows[0]["Sat_Num_Working_Time"].ToString();
                            }
                        }

                    }
                    return string.Empty;
                   
                }
                return string.Empty;
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public override DataRow AddNew()
        {
            return base.AddNew();

        }
        /// <summary>
        /// WriteLog reads each row's pending state and original values, so it runs before
        /// base.UpdateData saves them.
        /// </summary>
        public override void UpdateData()
        {
            WriteLog();
            base.UpdateData();
        }
        private void WriteLog()
        {
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow aRow in DataTable.Rows)
                {
                    // Valid rows are logged as ADD or EDIT by RowState, and valid unchanged rows
                    // produce no entry; every row that fails IsValidRow is logged as DELETE.
                    if (IsValidRow(aRow))
                    {
                        if (aRow.RowState == DataRowState.Added)
                        {
                            // For Org_Id A the message reads
                            // "Hr_Working_Days_In_Week;Org_Id;A|Org_Id->;;" followed by the user
                            // ID, a semicolon and the client machine name.
                            Logging.Log(base.GARRERIAMain, ActionType.ADD, string.Format("{0};{1};{2}|{3}->{4};{5};{6};{7}"
                                                                    , TableName                                      /*{0}*/
                                                                    , "Org_Id"                   /*{1}*/
                                                                    , aRow["Org_Id"].ToString()                        /*{2}*/
                                                                    , "Org_Id"                              /*{3}*/
                                                                    , string.Empty                                           /*{4}*/
                                                                    , string.Empty                                           /*{5}*/
                                                                    , GARRERIAMain.UserInfo.UserID                     /*{6}*/
                                                                    , GARRERIAMain.UserInfo.ClientMachineName));        /*{7}*/
                        }
                        else if (aRow.RowState == DataRowState.Modified)
                        {
                            // Same message layout as the ADD entry, only the action type differs.
                            Logging.Log(base.GARRERIAMain, ActionType.EDIT, string.Format("{0};{1};{2}|{3}->{4};{5};{6};{7}"
                                                                    , TableName                                       /*{0}*/
                                                                    , "Org_Id"                     /*{1}*/
                                                                    , aRow["Org_Id"].ToString()                         /*{2}*/
                                                                    , "Org_Id"                                /*{3}*/
                                                                    , string.Empty                                            /*{4}*/
                                                                    , string.Empty                                            /*{5}*/
                                                                    , GARRERIAMain.UserInfo.UserID                      /*{6}*/
                                                                    , GARRERIAMain.UserInfo.ClientMachineName));         /*{7}*/
                        }
                    }
                    else
                    {
                        // The key is taken from the Original version because the current values of
                        // a deleted row cannot be read.
                        Logging.Log(base.GARRERIAMain, ActionType.DELETE, string.Format("{0};{1};{2}|{3}->{4};{5};{6};{7}"
                                                                , TableName                                               /*{0}*/
                                                                , "Org_Id"                  /*{1}*/
                                                                , aRow["Org_Id", DataRowVersion.Original].ToString()             /*{2}*/
                                                                , "Org_Id"                         /*{3}*/
                                                                , string.Empty                                                      /*{4}*/
                                                                , string.Empty                                                      /*{5}*/
                                                                , GARRERIAMain.UserInfo.UserID                               /*{6}*/
                                                                , GARRERIAMain.UserInfo.ClientMachineName));      /*{7}*/
                    }
                }
            }
        }
		#endregion



	}
}
