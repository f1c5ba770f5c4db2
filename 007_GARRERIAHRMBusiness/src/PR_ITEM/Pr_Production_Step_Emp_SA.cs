/*
 * Wraps the Pr_Production_Step_Emp_SA table in an ObjectBase. The constructors either load the
 * zero-row schema or adopt a supplied DataSet, and then LoadFields declares sixteen column
 * descriptors. LoadData and CreateNewProductionStepEmpSA_SP both read the public FromDate and
 * ToDate fields, so the caller sets the period first. CheckBusinessRules stamps audit columns on
 * new and modified rows. The Dm methods add a localized code/name lookup table to the same
 * DataSet.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Production_Step_Emp_SA : ObjectBase
    {
        /// <summary>
        /// Inclusive bounds on Create_Date for LoadData, also passed to the stored procedure. Both
        /// stay DateTime.MinValue until the caller assigns them.
        /// </summary>
        public DateTime FromDate;
        public DateTime ToDate;
        public Pr_Production_Step_Emp_SA(GARRERIAMain ftsmain)
            : base(ftsmain, "Pr_Production_Step_Emp_SA")
        {
            // FromDate and ToDate are still DateTime.MinValue at this point, so this first load
            // only builds the empty table; the caller sets the period and calls LoadData.
            this.LoadEmptyData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadEmptyData entirely, so no query runs. Passing false
        /// loads the zero-row schema, as the one-argument constructor does.
        /// </summary>
        public Pr_Production_Step_Emp_SA(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Production_Step_Emp_SA")
        {
            if (!isempty)
                this.LoadEmptyData();
            LoadFields();
        }

        /// <summary>
        /// Adopts rows already in the given DataSet instead of querying the database.
        /// </summary>
        public Pr_Production_Step_Emp_SA(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Pr_Production_Step_Emp_SA")
        {
            LoadFields();
        }

        /// <summary>
        /// tablename picks which table in the supplied DataSet this object binds to.
        /// </summary>
        public Pr_Production_Step_Emp_SA(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Pr_Production_Step_Emp_SA")
        {
            LoadFields();
        }

        #region Override

        /// <summary>
        /// Each descriptor comes from FieldManager for this object's TableName. The list is rebuilt
        /// from scratch on every call.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Production_Step_Emp_SAid", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Production_Stepid", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emp_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emp_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Emp_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "De_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "De_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "De_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pos_Pd_Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pos_Pd_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pos_Pd_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Stt", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CheckStatus", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_User", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_Network", DbType.String, false));
            // Emp_Code remains in FieldCollection but is named in ExcludedFieldList, so the base
            // class's handling of that list applies to it.
            ExcludedFieldList =  "Emp_Code";

        }

        public override void LoadEmptyData()
        {
            // TOP 0 returns the column layout with no rows, giving an empty table ready for
            // inserts.
            string strCommandText = "Select Top 0 * From Pr_Production_Step_Emp_SA ";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText);
            this.LoadDataByCommand(cmd);
        }

        public override void LoadData()
        {
            // Both bounds are inclusive and compare full date-times. If ToDate carries a midnight
            // time, rows created later that same day fall outside the range.
            string strCommandText = "Select * From Pr_Production_Step_Emp_SA Where "
            + "(Create_Date >= @p1 And Create_Date <= @p2)";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "p1", DbType.DateTime, FromDate);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "p2", DbType.DateTime, ToDate);
            LoadDataByCommand(cmd);
        }

        public override void LoadOtherDm()
        {
            // Loads the lookup only when the DataSet lacks it, so repeated calls reuse the first
            // copy. RefreshDm is the way to reload it.
            if (DataSet.Tables.IndexOf("Pr_Production_Step_Emp_SADm") < 0)
            {
                DataTable otherdm = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Production_Step_Emp_SADm", Common.DmColName.dmCode, Common.DmColName.dmName);
            }
        }

        public override void LoadOtherDm(string tablename)
        {
            // Any other table name is ignored.
            if (tablename == "Pr_Production_Step_Emp_SADm")
                if (DataSet.Tables.IndexOf("Pr_Production_Step_Emp_SADm") < 0)
                {
                    DataTable otherdm = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Production_Step_Emp_SADm", Common.DmColName.dmCode, Common.DmColName.dmName);
                }
        }

        public override void RefreshDm()
        {
            // Reloads the lookup regardless of whether it is already present.
            DataTable otherdm = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Production_Step_Emp_SADm", Common.DmColName.dmCode, Common.DmColName.dmName);
        }

        public override void CheckBusinessRules()
        {
            // The base rules run before the audit columns are filled in.
            base.CheckBusinessRules();
            int sttRec0 = 0;
            string UserID = GARRERIAMain.UserInfo.UserID;
            string Local_network = GARRERIAMain.UserInfo.Local_network;
            // The server clock is read once, so every row added in this pass gets the same
            // Create_Date, independent of the client's clock.
            DateTime CreatedDate = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow row in this.DataTable.Rows)
            {
                // New rows get all three audit columns.
                if (row.RowState == DataRowState.Added)
                {
                    row["Create_User"] = UserID;
                    row["Create_Date"] = CreatedDate;
                    row["Create_Network"] = Local_network;
                }
                // Modified rows only have Create_User overwritten, so the original Create_Date and
                // Create_Network are kept. Unchanged and deleted rows are left untouched.
                if (row.RowState == DataRowState.Modified)
                {
                    row["Create_User"] = UserID;

                }
                sttRec0++;
            }
        }

        #endregion

        #region Function


        /// <summary>
        /// Asks the stored procedure to create rows for FromDate..ToDate under the current user and
        /// network. Exceptions are caught and their message is put in errorSQL, so callers learn of
        /// failure only through that out value.
        /// </summary>
        public void CreateNewProductionStepEmpSA_SP(out string errorSQL)
        {
            try
            {
                string strCommandText =  "Pr_Production_Step_Emp_SA_CreateNewByDept";             
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText);
                // Setting StoredProcedure makes the command text run as a procedure name rather
                // than as SQL.
                cmd.CommandType = CommandType.StoredProcedure;

                this.GARRERIAMain.DbMain.AddInParameter(cmd, "FromDate", DbType.DateTime, FromDate);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "ToDate", DbType.DateTime, ToDate);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "UID", DbType.String, GARRERIAMain.UserInfo.UserID);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "Local_Network", DbType.String, GARRERIAMain.UserInfo.Local_network);

                // The procedure reports its own error text here, limited to 255 characters.
                GARRERIAMain.DbMain.AddOutParameter(cmd, "error_sql", DbType.String, 255);

                GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                errorSQL = cmd.Parameters["error_sql"].Value.ToString();
            }
            catch (Exception ex)
            {
                errorSQL = ex.Message;
            }
        }
        #endregion

    }
}
