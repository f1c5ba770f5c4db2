/*
 * Maintains holiday records through the ObjectBase data-object pattern. LoadData and LoadEmptyData
 * clear the current table, fill it from a fixed command, then call LoadOtherDm to add the
 * title-employee table filtered by user id. AddNew seeds a row with current-year values.
 * UpdateData moves each changed row's start and end dates into that row's YEAR before handing the
 * save to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Hr_Holiday_Info : ObjectBase
    {
        #region ================================================ Constructor

        public Dm_Hr_Holiday_Info(GARRERIAMain ftsmain)
            : base(ftsmain, ConDTO.HR_HOLIDAY)
        {
            LoadData();
            LoadFields();
        }

        public Dm_Hr_Holiday_Info(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, ConDTO.HR_HOLIDAY)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Hr_Holiday_Info(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, ConDTO.HR_HOLIDAY)
        {
            LoadFields();
        }

        /// <summary>
        /// Passes the given table name to the base constructor together with the holiday DTO
        /// constant.
        /// </summary>
        public Dm_Hr_Holiday_Info(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, ConDTO.HR_HOLIDAY)
        {
            LoadFields();
        }

        #endregion

        #region ================================================ Override methods

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            // ID Columns
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.ID, DbType.String, true));

            // String Columns
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.YEAR, DbType.Byte));
            // DAY_OFF_3, DATE_START and DATE_END are date columns; UpdateData rewrites the last
            // two using YEAR.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.DAY_OFF_3, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.DATE_START, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.DATE_END, DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.COEFFICIENT, DbType.Byte));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.DESCRIPTION, DbType.String));
            // USER_ID is registered as a field and is also named in ExcludedFieldList just below.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD.USER_ID, DbType.String));

            // Entity State Columns
            ExcludedFieldList = FIELD.USER_ID;
        }

        /// <summary>
        /// Adds no holiday-specific rules; only the base checks run.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override void LoadOtherDm()
        {
            // The title-employee table is loaded only when the DataSet does not yet contain it.
            if (this.DataSet.Tables.IndexOf(ConDTO.HRM_TITLE_EMPLOYEE) < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, ConDTO.HRM_TITLE_EMPLOYEE, FIELD.USER_ID);
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads the title-employee table without checking whether
            // it is already present.
            DataTable dt = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, ConDTO.HRM_TITLE_EMPLOYEE, FIELD.USER_ID);
        }


        public override void LoadData()
        {
            // The command text is a fixed name with no parameters, so the table receives every row
            // the command returns.
            string strsql = "GARRERIA_DM_HR_HOLIDAY_S";
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            // The old rows are cleared first so that LoadDataSet refills the table instead of
            // adding to the previous result.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            // The reference is read back from the DataSet because the load may have created the
            // table.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // Follows the same clear, fill and lookup sequence as LoadData, but runs a different
            // fixed command.
            string strsql = "GARRERIA_DM_HR_HOLIDAY_E";
            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }        

        public override void UpdateData()
        {
            foreach (DataRow dr in DataTable.Rows)
            {
                // Only added and modified rows are touched; deleted rows are skipped because
                // reading a field of a deleted DataRow throws.
                if (dr.RowState != DataRowState.Unchanged && dr.RowState != DataRowState.Deleted)
                {
                    DateTime date_temp = Convert.ToDateTime(dr[FIELD.DATE_START]);
                    // Keeps the month and day and takes the year from YEAR: a start of 15 March in
                    // any year becomes 15 March of YEAR. A null date, or 29 February with a
                    // non-leap YEAR, makes this line throw.
                    dr[FIELD.DATE_START] = new DateTime(Convert.ToInt32(dr[FIELD.YEAR]), date_temp.Month, date_temp.Day);

                    date_temp = Convert.ToDateTime(dr[FIELD.DATE_END]);
                    dr[FIELD.DATE_END] = new DateTime(Convert.ToInt32(dr[FIELD.YEAR]), date_temp.Month, date_temp.Day);

                    // Ends the edit on the row before the base save runs.
                    dr.EndEdit();
                }
            }
            // The base save runs only after every changed row has had its dates moved into its
            // YEAR.
            base.UpdateData();
        }
        public override DataRow AddNew()
        {
            DataRow drNew = base.AddNew();
            // YEAR comes from DayEndOfCurrentYear, and both dates start at DayStartOfCurrentYear.
            // A new row therefore begins as a single-day range until the user edits it.
            drNew[FIELD.YEAR] = GARRERIAMain.DayEndOfCurrentYear.Year;
            drNew[FIELD.DATE_START] = GARRERIAMain.DayStartOfCurrentYear;
            drNew[FIELD.DATE_END] = GARRERIAMain.DayStartOfCurrentYear;

            drNew.EndEdit();
            return drNew;
        }

        public override void SetRole()
        {
            // Only one of the two role fields is set, depending on IsCheckSecurityNew.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_HOLIDAY_INFO;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_HR_HOLIDAY_INFO;
            }
        }
        #endregion
    }
}
