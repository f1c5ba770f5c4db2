/*
 * Loads approved employee change records for a date range into a table of the shared DataSet named
 * after this view, by calling a stored procedure. Constructors register the column metadata and
 * may run the query at once. LoadEmptyData runs the same query under a shared lock, then binds
 * DataTable and adds an organization lookup table. SetRole picks the permission constant according
 * to the security mode.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Info_Temp_Approved_New_View : ObjectBase
    {
       
        #region Field
        /// <summary>
        /// Start_Date and End_Date are sent as the procedure's date range. Both default to today,
        /// so a load started from the constructor covers only today. Set them before calling
        /// LoadData again to query another range.
        /// </summary>
        public DateTime Start_Date = DateTime.Today;
        public DateTime End_Date = DateTime.Today;
        #endregion

        #region Contructor
        /// <summary>
        /// Registers the field metadata first and then queries, so the first result always uses the
        /// default today-to-today range.
        /// </summary>
        public Hr_Employee_Info_Temp_Approved_New_View(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Employee_Info_Temp_Approved_New_View")
        {
            LoadFields();
            LoadData();

        }

        /// <summary>
        /// When isempty is true no query runs. Otherwise the data loads before the fields are
        /// registered, which is the reverse of the order in the other constructor.
        /// </summary>
        public Hr_Employee_Info_Temp_Approved_New_View(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Employee_Info_Temp_Approved_New_View")
        {
            if (!isempty)
            {
                LoadData();
            }


            LoadFields();
        }

        #endregion

        #region Overrides of ObjectBase

        public override void LoadFields()
        {
            // Each call builds a new list, so any earlier field list is replaced rather than
            // extended. Every entry comes from FieldManager by table name, column name and DbType,
            // with the flag set to true.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ft_Document_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Document_Org_No", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Document_Org_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Document_Apply_Date", DbType.DateTime, true));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Document_Status", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Document_Description", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_ID_Create", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Person_ID_Manager_Direct", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Person_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Contract_Type_ID_Old", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Contract_Type_ID_New", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_Title_ID_Old", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_Title_ID_New", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_Title_Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_Pos_Old", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Organization_Pos_New", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Place_Old", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Overtime_ID_New", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Work_Place_New", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Salary_Level_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Grade_ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_WT_Schedule_ID_New", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Salary_OT", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pr_Allowance_Table_ID", DbType.Int64, true));
        }

        public override void LoadData()
        {
            string strSqlCommand = "Hr_HR_Employee_Dynamic_Approved_New_CB";
            var oraDb = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);

            oraDb.CommandType = CommandType.StoredProcedure;
            GARRERIAMain.DbMain.AddInParameter(oraDb, "Start_Date", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(oraDb, "End_Date", DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(oraDb, "List_Pr_Organization_ID_Str", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            // Both loaders send the same four parameters. The person id is always 0 here, and the
            // organization list comes from the current user's info.
            GARRERIAMain.DbMain.AddInParameter(oraDb, "Pr_Person_ID_Request", DbType.Int64, 0);

            // Clears any rows from an earlier load so LoadDataSet does not add the new rows on top
            // of them. The null check covers the first load, when the table may not exist yet.
            if (DataSet.Tables[TableName] != null)
                DataSet.Tables[TableName].Clear();
            // Unlike LoadEmptyData, this path takes no lock, does not assign DataTable and does
            // not call LoadOtherDm.
            GARRERIAMain.DbMain.LoadDataSet(oraDb, DataSet, TableName);
        }


        public override void LoadEmptyData()
        {
            string strSqlCommand = "Hr_HR_Employee_Dynamic_Approved_New_CB";
            var oraDb = GARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand);

            oraDb.CommandType = CommandType.StoredProcedure;
            GARRERIAMain.DbMain.AddInParameter(oraDb, "Start_Date", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(oraDb, "End_Date", DbType.DateTime, End_Date);
            GARRERIAMain.DbMain.AddInParameter(oraDb, "List_Pr_Organization_ID_Str", DbType.String, GARRERIAMain.UserInfo.ListPrOrganizationID);
            GARRERIAMain.DbMain.AddInParameter(oraDb, "Pr_Person_ID_Request", DbType.Int64, 0);

            // The clear and refill run while holding DbMain.PlsqlSynchronizingObject, so other
            // code that locks the same object cannot run between the two steps.
            lock (GARRERIAMain.DbMain.PlsqlSynchronizingObject)
            {
                if (DataSet.Tables[TableName] != null)
                    DataSet.Tables[TableName].Clear();

                GARRERIAMain.DbMain.LoadDataSet(oraDb, DataSet, TableName);
            }
            // Points DataTable at the table just filled, so it follows the latest result.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
            // Checks for a table by the name Pr_Organization and adds one only when it is absent.
            // Copy gives this DataSet its own table with the structure and rows of the main
            // organization table.
            if (DataSet.Tables.IndexOf("Pr_Organization") < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }
        public override void SetRole()
        {
            // Exactly one of the two function fields is set on each call, chosen by
            // IsCheckSecurityNew.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_INFO_TEMP_APPROVED_NEW;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_INFO_TEMP_APPROVED_NEW;
            }
        }
        #endregion




    }
}
