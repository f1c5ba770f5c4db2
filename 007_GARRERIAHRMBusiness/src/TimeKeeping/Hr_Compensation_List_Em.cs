/*
 * Loads one day's employee compensation list from a stored procedure and places it in this
 * object's DataSet, together with organization and HR lookup tables. The constructor that is used
 * decides the date and whether loading happens at once. LoadData and LoadEmptyData both end by
 * calling LoadOtherDm, which adds each lookup table only when it is missing. RefreshDm reloads
 * every lookup table on demand. UpdateData and SetRole do nothing, so changes are never written
 * back from here.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Read-only list object whose table name is the same string as the stored procedure that
    /// LoadData calls.
    /// </summary>
    public class Hr_Compensation_List_Em : ObjectBase
    {
        #region Field Variables
        /// <summary>
        /// Date sent as the Day_Start parameter. The DataSet constructor and the boolean
        /// constructor with isempty true never set it, so it keeps DateTime.MinValue until the
        /// property is assigned.
        /// </summary>
        private DateTime f_Day_Start;
        private String f_OrganizationID = string.Empty;
        /// <summary>
        /// Backing value for Org_Id, kept apart from f_OrganizationID. Neither one is passed to the
        /// stored procedure or used to filter rows.
        /// </summary>
        public string pOrg_Id = string.Empty;
        #endregion
        /// <summary>
        /// Reset to empty after each successful load; nothing in this class assigns any other
        /// value.
        /// </summary>
        public string error = string.Empty;
        #region Properties
        /// <summary>
        /// Stores the date and builds the field list but does not query, so the caller must call
        /// LoadData to get rows.
        /// </summary>
        public Hr_Compensation_List_Em(GARRERIAMain garreriaMain, System.DateTime daystart)
             : base(garreriaMain, "Hr_Compensation_List_Em")
        {
            this.f_Day_Start = daystart;            
            LoadFields();
        }
        /// <summary>
        /// With isempty false, Day_Start becomes today and rows load before the field list is
        /// built. With isempty true, nothing is loaded.
        /// </summary>
        public Hr_Compensation_List_Em(GARRERIAMain ftsmain, bool isempty)
             : base(ftsmain, "Hr_Compensation_List_Em")
        {
            if (!isempty)
            {
                this.f_Day_Start = DateTime.Today;
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Only builds the field list; rows must come from a later LoadData or LoadEmptyData call.
        /// </summary>
        public Hr_Compensation_List_Em(GARRERIAMain ftsmain, DataSet ds)
             : base(ftsmain, "Hr_Compensation_List_Em")
        {
            LoadFields();
        }
        
        #endregion

        public string Org_Id
        {
            get
            {
                return this.pOrg_Id;
            }
            set
            {
                this.pOrg_Id = value;
            }
        }
        public System.DateTime Day_Start
        {
            get
            {
                return this.f_Day_Start;
            }
            set
            {
                this.f_Day_Start = value;
            }
        }
        public String OrganizationID
        {
            get
            {
                return this.f_OrganizationID;
            }
            set
            {
                this.f_OrganizationID = value;
            }
        }

        /// <summary>
        /// Replaces any earlier field list on each call. The order of the additions below is the
        /// order of the field metadata. Most hour-style columns are declared as String, while the
        /// TIME_IN_* columns are Decimal.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
                FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Date_Time", DbType.DateTime, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Org_Id", DbType.String, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_ID", DbType.String, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMP_NAME", DbType.String, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REDUCING_WORKING_HOURS", DbType.String, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUBSIDY", DbType.String, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMPENSATION_HOURS", DbType.String, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BALANCE_HOURS", DbType.String, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMAKE", DbType.String, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COM_HOLIDAY", DbType.String, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COM_SALARY_HOURS", DbType.String, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ONLEAVE_HOURS", DbType.String, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TREAVELING_HOURS", DbType.String, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ResignDate", DbType.DateTime, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BreastFeeding", DbType.Int32, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PREGNANCY", DbType.DateTime, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeStatus", DbType.String, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OBJECT", DbType.Int32, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_IN_NORMAL", DbType.Decimal, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_IN_WEEKEND_NORMAL", DbType.Decimal, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_IN_WEEKEND", DbType.Decimal, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_IN_HOLIDAY_NORMAL", DbType.Decimal, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_IN_HOLIDAY", DbType.Decimal, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_IN_NIGHT", DbType.Decimal, false));
        FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Prskey", DbType.String, false));
        }

        /// <summary>
        /// The "where 1=0" condition returns no rows but still brings back the table's columns,
        /// giving an empty DataTable with the full schema. The lookup tables are then attached as
        /// in LoadData.
        /// </summary>
        public override void LoadEmptyData()
        {
            try
            {
                var strCommand = "";
                strCommand = "select * from " + TableName+ " where 1=0";
                this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strCommand), DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                this.LoadOtherDm();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Left empty, so edits made to DataTable are not saved by this object.
        /// </summary>
        public override void UpdateData()
        {
           
        }
       
        /// <summary>
        /// Runs the stored procedure for Day_Start into the DataSet under TableName, then attaches
        /// the lookup tables.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                string strCommand = string.Empty;
                DbCommand command;
                strCommand = "Hr_Compensation_List_Em";
                command = this.GARRERIAMain.DbMain.GetStoredProcCommand(strCommand);
                this.GARRERIAMain.DbMain.AddInParameter(command, "Day_Start", DbType.DateTime, Day_Start);
               
                // On a reload the old rows are cleared first, so LoadDataSet filling the same
                // table does not leave the previous day's rows beside the new ones.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                    error = string.Empty;
                }
                this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
                // The reference is taken again here because on the first load the table only
                // exists after LoadDataSet has created it.
                DataTable = DataSet.Tables[TableName];
                error = string.Empty;
                LoadOtherDm();
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public override void SetRole()
        {
        }

        /// <summary>
        /// Each lookup is checked by table name before loading, so repeated LoadData calls keep the
        /// lookups already present instead of fetching them again.
        /// </summary>
        public override void LoadOtherDm()
        {
            #region Load Data Manager
            if (DataSet.Tables.IndexOf(TableType.Hr_Organization) < 0)
            {
                // Hr_Organization comes from a table held on GARRERIAMain rather than from a
                // query. It is copied because a DataTable can belong to only one DataSet, and
                // adding the shared instance itself would fail if it already belonged to another
                // one.
                DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }            
            if (DataSet.Tables.IndexOf(TableType.Hr_Sauce_Names) < 0)
            {
                DataTable TablePr_Hr_Sauce_Names = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableType.Hr_Sauce_Names, Hr_Sauce_Names.TableName, TableType.Pr_Organization);
            }
            if (DataSet.Tables.IndexOf(TableType.Hr_Titles) < 0)
            {
                DataTable TablePr_Hr_Titles = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableType.Hr_Titles, Hr_Titles.TableName, TableType.Pr_Organization);
            }
            if (DataSet.Tables.IndexOf(TableType.Hr_Position) < 0)
            {
                DataTable tempTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableType.Hr_Position, Hr_Position.TableName, TableType.Pr_Organization);
            }
            if (DataSet.Tables.IndexOf(TableType.Hr_Title_Levels) < 0)
            {
                DataTable tempTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableType.Hr_Title_Levels, Hr_Title_Levels.TableName, TableType.Pr_Organization);
            }
            if (DataSet.Tables.IndexOf(TableType.Pr_Human) < 0)
            {
                DataTable tempTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableType.Pr_Human, Pr_Human.TableName, TableType.Pr_Organization);
            }
            if ((DataSet.Tables.IndexOf(TableType.Hr_Subsidy_Group) < 0))
            {
                // Keeps subsidy groups whose Org_Id starts with the Org_Id of some organization
                // whose PR_KEY is among the Pr_Organization rows with Is_Show = 1. For example, a
                // shown organization "01" admits groups "01" and "0102", but not "02".
                string strFilter = "EXISTS(SELECT Org_Id FROM " + Hr_Organization.TableName + " WHERE (" + Hr_Subsidy_Group.TableName + ".Org_Id like" + " [" + Hr_Organization.TableName + "].Org_Id + '%') AND (" + Hr_Organization.TableName + ".PR_KEY IN (SELECT Pr_Key FROM " + Pr_Organization.TableName + " WHERE Is_Show = 1)))";
                DataTable tb = this.GARRERIAMain.TableManager.LoadTableByCommand(DataSet, TableType.Hr_Subsidy_Group, Hr_Subsidy_Group.TableName, "Org_Id", strFilter);
            }
            #endregion
        }
        /// <summary>
        /// Reloads all seven lookup tables without checking whether they are present. Unlike
        /// LoadOtherDm, it loads Hr_Organization through the localized loader instead of copying
        /// the shared table. It also loads Hr_Subsidy_Group without the Is_Show prefix filter, so
        /// every subsidy group can appear after a refresh.
        /// </summary>
        public override void RefreshDm()
        {
            var TablePr_Organization = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableType.Hr_Organization, Hr_Organization.TableName, TableType.Pr_Organization);
            var TablePr_Hr_Sauce_Names = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableType.Hr_Sauce_Names, Hr_Sauce_Names.TableName, TableType.Pr_Organization);
            var TablePr_Hr_Titles = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableType.Hr_Titles, Hr_Titles.TableName, TableType.Pr_Organization);
            var TablePr_Position = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableType.Hr_Position, Hr_Position.TableName, TableType.Pr_Organization);
            var TablePr_Title_Levels = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableType.Hr_Title_Levels, Hr_Title_Levels.TableName, TableType.Pr_Organization);
            var TablePr_Pr_Human = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableType.Pr_Human, Pr_Human.TableName, TableType.Pr_Organization);
            var TablePr_Subsidy_Group = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableType.Hr_Subsidy_Group, Hr_Subsidy_Group.TableName, TableType.Pr_Organization);
        }
    }
}
