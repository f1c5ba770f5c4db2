/*
 * Loads the employees eligible for a payroll item selection from employment contracts. With no
 * organization ID it loads every contract already started as of today. With an organization ID it
 * loads contracts matching a start and end day, limited to employees with an approved shift
 * registration in that organization. Every loaded row then gets a default shift ID, and a shift
 * list table is refilled from organization SQL built for the start day. LoadData reads the
 * organization and date fields, so changing the properties has no effect until LoadData is called
 * again.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Global;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Item_Selected_Employee : ObjectBase
    {

        #region Conscruction

        #region Var

        /// <summary>
        /// Both dates default to DateTime.MinValue and are read only in the organization branch of
        /// LoadData.
        /// </summary>
        private DateTime mDay_Start = DateTime.MinValue;
        private DateTime mDay_End = DateTime.MinValue;
        /// <summary>
        /// An empty string selects the load-all branch of LoadData; it must not be null because
        /// LoadData reads its Length.
        /// </summary>
        private string mOrganizationID = string.Empty;

        #endregion

        public Pr_Item_Selected_Employee(GARRERIAMain garreriaMain, string oganization_id, DateTime daystart, DateTime dayend)
            : base(garreriaMain, "Pr_Item_Selected_Employee")
        {
            // The fields are set before LoadData runs because the query parameters are taken from
            // them.
            this.mOrganizationID = oganization_id;

            this.mDay_Start = daystart;
            this.mDay_End = dayend;
            LoadData();
            LoadFields();
        }
        public Pr_Item_Selected_Employee(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Item_Selected_Employee")
        {
            // When isempty is true no rows are queried and only the field definitions are
            // registered.
            if (!isempty)
                LoadData();
            LoadFields();
        }
        public Pr_Item_Selected_Employee(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Pr_Item_Selected_Employee")
        {            
            LoadFields();
        }

        #endregion

        #region Properties

        public DateTime Day_Start
        {
            get { return mDay_Start; }
            set { mDay_Start = value; }
        }
        public DateTime Day_End
        {
            get { return mDay_End; }
            set { mDay_End = value; }
        }
        public string OrganizationID
        {
            get { return mOrganizationID; }
            set { mOrganizationID = value; }
        }
        #endregion

        #region Method

        public override void LoadFields()
        {
            // The collection is replaced on each call, so calling LoadFields again does not
            // duplicate entries.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeID", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FullEmployeeName", DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftID", DbType.String, true));

        }

        #region LoadEmptyTable

        public override void LoadEmptyData()
        {
            // The condition 1 <> 1 is never true, so the select yields the table's columns with no
            // rows.
            string mSql = string.Format(emNvlSql.current_nvarchar_select, TableName, "1  <> 1");
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(mSql), DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        #endregion

        #region UpdateData
        /// <summary>
        /// The body is empty, so changes to the loaded rows are not written back by this class.
        /// </summary>
        public override void UpdateData()
        { }
        #endregion

        #region LoadData

        public override void LoadData()
        {
            string mSql = string.Empty;

            DbCommand dbCommand = null;


            // In this branch the date fields are ignored; because BETWEEN already implies
            // GETDATE() >= STARTDATE, the condition keeps any contract that has started, whatever
            // its end date.
            if (mOrganizationID.Length == 0)//load all
            {
                mSql += "SELECT * FROM HR_EMP_CONTRACT WHERE  (GETDATE() BETWEEN STARTDATE AND ENDDATE OR GETDATE() >= STARTDATE)";
                if (DataTable != null) DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(mSql), DataSet, "Pr_Item_Selected_Employee");
            }
            else//load by organization
            {
                string[] format = new string[6];
                format[0] = "SELECT * FROM";
                format[1] = " HR_EMP_CONTRACT";
                format[2] = " WHERE";
                // Each date condition likewise reduces to date >= STARTDATE. For example, with
                // DayStart on the 1st and DayEnd on the 31st, a contract starting on the 15th
                // fails the DayStart test and is excluded.
                format[3] = "(@DayStart BETWEEN STARTDATE AND ENDDATE OR @DayStart >= STARTDATE )";
                format[4] = "AND (@DayEnd BETWEEN STARTDATE AND ENDDATE OR @DayEnd >= STARTDATE )";
                format[5] = "AND STATUS = @Status";
                mSql = string.Concat(format);


                // The same status value filters both the contract and the shift registration, and
                // only registrations with approved acceptance count.
                mSql = mSql + " AND EMPLOYEEID IN (SELECT EMPLOYEEID FROM HR_SHIFTREGISTER WHERE ORGANIZATIONID = @Oganization_ID AND STATUS = @Status AND ACCEPT = @Accept )";
    
                mSql = mSql + " ORDER BY HR_EMP_CONTRACT.EMPLOYEEID ASC";

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DayStart", DbType.DateTime, mDay_Start);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@DayEnd", DbType.DateTime, mDay_End);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Status", DbType.String, Hr_Default_Values.EMPLOYEE_STATUS);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Accept", DbType.String, Hr_Employee_Accept_Status.Approved);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Oganization_ID", DbType.String, mOrganizationID);
                // Existing rows are cleared first so that reloading replaces the list instead of
                // appending to it.
                if (DataTable != null) DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "Pr_Item_Selected_Employee");
                DataTable = DataSet.Tables["Pr_Item_Selected_Employee"];
            }

            foreach (DataRow dr in DataTable.Rows)
            {
                // Every row's ShiftID is overwritten with the default shift, whatever the query
                // returned.
                dr["ShiftID"] = HrCollection.HR_SHIFT_DEFAULT;
            }


            // Makes sure the contract and shift list tables exist before the shift list is cleared
            // and refilled below.
            LoadOtherDm();


            // load others

            if (DataSet.Tables["Hr_Emp_Shift_List"] != null)
                DataSet.Tables["Hr_Emp_Shift_List"].Clear();
            // Builds the organization list SQL as of the start day in BEGIN_DAY mode and loads its
            // result into Hr_Emp_Shift_List.
            mSql = Pr_Item_Organization_List.List_Pr_OrganizationID(GARRERIAMain, mDay_Start, (short)eLoad_Organization.BEGIN_DAY);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(mSql), DataSet, "Hr_Emp_Shift_List");
        }

        #endregion

        #region SetRole

        public override void SetRole()
        {
            // Only one of the two function fields is set, depending on which security scheme is
            // active.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_SELECTED_EMPLOYEE;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.PR_ITEM_SELECTED_EMPLOYEE;
            }
        }

        #endregion

        #region LoadOtherDm

        public override void LoadOtherDm()
        {
            // Each table is loaded only when it is missing, so repeated calls keep the existing
            // tables and rows.
            if (DataSet.Tables.IndexOf("Hr_Emp_Contract") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Emp_Contract", "Hr_Emp_Contract_List", "1  <> 1");
            }
            if (DataSet.Tables.IndexOf("Hr_Emp_Shift_List") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Emp_Shift_List", "Hr_Emp_Shift_List");
            }

        }

        #endregion 

        public override void RefreshDm()
        {

            // Unlike LoadOtherDm, both tables are reloaded unconditionally, even when they already
            // exist.
            DataTable tblorg = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Emp_Contract", "Hr_Emp_Contract_List", "1  <> 1");
            DataTable tblshift = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Emp_Shift_List", "Hr_Emp_Shift_List");

        }
        #endregion

    }
}
