/*
 * Data model for the PR_EMPLOYEE_SALARY_EVA_SEC_USER table, whose rows link an employee to a
 * security user. Every constructor first computes the organization filter and then declares the
 * field list. Two constructors also run the load query (SQL key "1"); the other two wrap a DataSet
 * the caller supplies. LoadEmptyData runs SQL key "2", keys the table on EMPLOYEE_ID, and then
 * adds the ORGANIZATION_DM and Sec_User_DM lookup tables to the same DataSet. The static
 * Check_Sec_User reads the row for the logged-in user's employee.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;


using GARRERIA.Base.Systems;
using GARRERIA;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_Sec_User : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Organization filter expression. It is set in every constructor before any loading, and
        /// LoadOtherDm and RefreshDm append " AND ACTIVE=1" to it. When it is empty, LoadOtherDm
        /// does not load ORGANIZATION_DM.
        /// </summary>
        public string mOrganizationFilter = string.Empty;

        #region ft

        public Pr_Employee_Salary_Eva_Sec_User(GARRERIAMain ftsmain)
            : base(ftsmain, "PR_EMPLOYEE_SALARY_EVA_SEC_USER")
        {
            // The filter is assigned before LoadData, so any lookup load that happens after
            // construction can use it.
            this.mOrganizationFilter = this.GetOrganizationFilter();
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Constructor of Pr_Employee_Salary_Eva_Sec_User DataModel
        /// </summary>
        /// <param name="ftsmain">GARRERIAMaster</param>
        /// <param name="isempty">Indicate whether DataTable will be empty or not</param>
        public Pr_Employee_Salary_Eva_Sec_User(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "PR_EMPLOYEE_SALARY_EVA_SEC_USER")
        {
            this.mOrganizationFilter = this.GetOrganizationFilter();
            // When isempty is true, this class runs no query, but the fields are still declared.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds. No query runs here, so the caller's DataSet
        /// must already contain the table.
        /// </summary>
        public Pr_Employee_Salary_Eva_Sec_User(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "PR_EMPLOYEE_SALARY_EVA_SEC_USER")
        {
            this.mOrganizationFilter = this.GetOrganizationFilter();
            this.LoadFields();
        }

        public Pr_Employee_Salary_Eva_Sec_User(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "PR_EMPLOYEE_SALARY_EVA_SEC_USER")
        {
            this.mOrganizationFilter = this.GetOrganizationFilter();
            this.LoadFields();
        }

        #endregion

        #region override

        /// <summary>
        /// Ghi đè LoadFields
        /// </summary>
        public override void LoadFields()
        {
            // EMPLOYEE_ID and EMPLOYEE_ID_MAPPED are the only two entries passed true as the last
            // argument.
            this.FieldCollection = new List<FieldInfo>
			{
				this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID" , DbType.String, true),
				this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID_MAPPED" , DbType.String, true),
				this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_SEC_USER_OBJ_CONDITION" , DbType.String, false),
				this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERVER_ORGNAME_SEC_USER" , DbType.String, false),
				this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SEC_USER_ID" , DbType.String, false),
				this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_NAME" , DbType.String, false)
            };

            //Khai báo các field KHÔNG được lưu
            this.ExcludedFieldList = "EMPLOYEE_ID_MAPPED";
        }

        /// <summary>
        /// Ghi đè LoadData
        /// </summary>
        public override void LoadData()
        {
            //Load câu lệnh SQL và thực thi
            string mSQL = this.GetSQLString("1");
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mSQL);
            // Fills the table named TableName inside the shared DataSet; the next line takes a
            // reference to that same table.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            // Khởi tạo DataTable ứng với TableName
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Ghi đè LoadEmptyDataModel
        /// </summary>
        public override void LoadEmptyData()
        {
            //Load câu lệnh SQL và thực thi
            string mSQL = this.GetSQLString("2");
            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(mSQL);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            // Khởi tạo DataTable ứng với TableName
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Keying on EMPLOYEE_ID allows Rows.Find by employee, and adding a second row with the
            // same employee id raises a constraint error.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["EMPLOYEE_ID"] };

            // Lookup tables are loaded only after the main table exists.
            LoadOtherDm();
        }

        /// <summary>
        /// Ghi đè hàm SetRole()
        /// </summary>
        public override void SetRole()
        {
            // The IsCheckSecurityNew flag decides which function collection identifies this screen
            // for permission checks.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_PR_EMPLOYEE_SALARY_EVA_SEC_USER;
            }
            else
            {
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.PR_EMPLOYEE_SALARY_EVA_SEC_USER;    //Phải chỉ đúng Function ID trong DB
            }
        }

        /// <summary>
        /// Ghi đè Load mã bộ phận
        /// </summary>
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 for a missing table, so each lookup loads once per DataSet.
            // RefreshDm reloads the organizations without this check.
            if (this.DataSet.Tables.IndexOf("ORGANIZATION_DM") < 0)
            {                
                if (!ST.Equals(mOrganizationFilter, string.Empty))
                {
                    var displayTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ORGANIZATION_DM", "ORGANIZATION_DM", mOrganizationFilter + " AND ACTIVE=1");
                }
            }


            if (this.DataSet.Tables.IndexOf("Sec_User_DM") < 0)
            {
                string vn_eng = "V_NAME";
                // The user's name column follows the UI language: E_NAME for English, otherwise
                // V_NAME.
                if (ST.Equals(this.GARRERIAMain.Language, GARRERIA.Base.Systems.Language.EN))
                {
                    vn_eng = "E_NAME";
                }
                // The || operator joins the strings, so server "S1" and name "Hanoi" give
                // "S1-Hanoi". Only active, non-deleted users whose master server is a
                // salary-calculation organization are listed.
                string SQL1 = "SELECT  SEC_USER_ID AS SEC_USER_ID_MAPPED,MASTER_SERVER_ID || '-' || " + vn_eng + " AS SERVER_ORGNAME_SEC_USER FROM SEC_USER WHERE ACTIVE = 1  AND ISDELETED = 0  AND MASTER_SERVER_ID IN( SELECT ORGANIZATION_ID FROM ORGANIZATION WHERE IS_SALARY_CAL_ORG = 1) ";

                var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SQL1);
                // SEC_USER_ID_MAPPED becomes the key, which lets rows be found by user id.
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "Sec_User_DM");
                //Khởi tạo những Key chính của bảng vừa Load 
                this.DataSet.Tables["Sec_User_DM"].PrimaryKey = new DataColumn[] { this.DataSet.Tables["Sec_User_DM"].Columns["SEC_USER_ID_MAPPED"] };
            }
        }

        /// <summary>
        /// Ghi đè RefreshDM
        /// </summary>
        public override void RefreshDm()
        {
            //Nạp lại DM trên contructor
            var displayTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ORGANIZATION_DM", "ORGANIZATION_DM", mOrganizationFilter + " AND ACTIVE=1");
        }
        #endregion
        /// <summary>
        /// Reads the mapping for the current user's EmployeeId through a bound parameter. The
        /// result is null unless exactly one row matches, so both zero and several matches return
        /// null.
        /// </summary>
        public static DataRow  Check_Sec_User( GARRERIAMain garreriaMain) {
            DataRow dr = null;
            string mSQL = "SELECT * FROM pr_employee_salary_eva_sec_user WHERE EMPLOYEE_ID = " + garreriaMain.BuildParameterName("EMPLOYEE_ID");
            var cmd = garreriaMain.DbMain.GetSqlStringCommand(mSQL);
            garreriaMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", System.Data.DbType.String, garreriaMain.UserInfo.EmployeeId);
            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, "PR_EMPLOYEE_SALARY_EVA_SEC_USER");
            // A count of zero or of more than one leaves dr as null.
            if (dt.Rows.Count == 1) {
                dr = dt.Rows[0];
            }
            return dr;
        }

    }
}
