/*
 * Holds the per-period salary settings of production steps as a table-backed business object. It
 * reads the rows for one DayStart/DayEnd period into the object's DataSet, checks and stamps them
 * before saving, and can run a stored procedure for a period. The two public date fields are
 * shared state: LoadData and CreateNewProductionStepSalary_SP both read them, so callers set them
 * before calling either. Every constructor ends with LoadFields, which describes the table's
 * columns. The step lookup table Pr_Production_Step is added to the same DataSet on demand.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Pr_Production_Step_Salary : data from base tabale Pr_Production_Step_Salary 
    /// </summary>    
    public class Pr_Production_Step_Salary : ObjectBase
    {
        #region . Var .

        /// <summary>
        /// The period that selects rows. A row must match both dates exactly, because LoadData
        /// filters on equality, not on a range. Left at default(DateTime), they are sent to the
        /// query as NULL.
        /// </summary>
        public DateTime DayStart,DayEnd;

        #endregion . Var .

        #region . New - Init .

        /// <summary>
        /// Init step object data
        /// </summary>
        /// <param name="ftsmain">GARRERIA.BasetMain - the session infomation used to connect the database</param>		
        public Pr_Production_Step_Salary(GARRERIAMain ftsmain) : base(ftsmain, "Pr_Production_Step_Salary")
        {
            // DayStart and DayEnd are still at their default values here, so the first load
            // returns no rows; set them and call LoadData again to load a real period.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Init step object data
        /// </summary>
        /// <param name="ftsmain">GARRERIA.BasetMain - the session infomation used to connect the database</param>
        public Pr_Production_Step_Salary(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Pr_Production_Step_Salary")
        {
            // Passing isempty as true skips LoadData, so no query runs here, but the field
            // metadata is still built.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Init step object with explicit dataset and use existed connection to database
        /// </summary>
        /// <param name="ftsmain">GARRERIA.BasetMain - the session infomation used to connect the database</param>
        /// <param name="ds">Explicit Dataset that has been initialized to initialize object's data</param>
        public Pr_Production_Step_Salary(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Pr_Production_Step_Salary")
        {
            // The supplied DataSet already holds the data, so no query runs and only the field
            // list is built.
            LoadFields();
        }

        /// <summary>
        /// Init step object with explicit dataset and use existed connection to database
        /// </summary>
        /// <param name="ftsmain">GARRERIA.BasetMain - the session infomation used to connect the database</param>
        /// <param name="ds">Explicit Dataset that has been initialized to initialize object's data</param>
        /// <param name="tablename">Specify the table name of the step object</param>
        public Pr_Production_Step_Salary(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Pr_Production_Step_Salary")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is built on every call, so calling LoadFields again replaces the fields
            // rather than appending to them. Production_Step_ID is the only field passed true, and
            // it is also the column CheckBusinessRules requires to be non-empty.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DayStart", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DayEnd", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Name_Short", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Unit_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Type_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BonusType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Salary_Type", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Salary_Level_AL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Salary_Level_K0", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Salary_Level_K1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Salary_Level_K2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Salary_Level_K3", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Salary_Level_K4", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Salary_Level_K5", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Salary_Level_K6", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Salary_Level_K7", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Production_Step_Salary_Level_K8", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HourNormMonth", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PieceNormDay", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedUserID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedLocalNetwork", DbType.String, false));
        }
        #endregion . New - Init .

        #region . Loads Data to Dataset .

        public override void LoadData()
        {
            // A row is returned only when both of its dates equal the fields. The dates go in as
            // parameters, and only TableName is concatenated into the SQL text.
            string sSQLOtherDM = string.Concat("SELECT * FROM ", TableName, " WHERE DayStart = @DayStart AND DayEnd = @DayEnd");
            DbCommand cmdOtherDM = GARRERIAMain.DbMain.GetSqlStringCommand(sSQLOtherDM);
            // A default date becomes DBNull, and under standard SQL null rules an equality with
            // NULL never matches. An unset period therefore yields an empty result rather than
            // rows dated at the minimum date.
            GARRERIAMain.DbMain.AddInParameter(cmdOtherDM, "@DayStart", DbType.DateTime, DayStart == default(DateTime) ? DBNull.Value : DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmdOtherDM, "@DayEnd", DbType.DateTime, DayEnd == default(DateTime) ? DBNull.Value : DayEnd);
            LoadDataByCommand(cmdOtherDM);
        }

        #region . OtherDm .
        public override void LoadOtherDm()
        {
            // The lookup table is loaded only once per DataSet, and later calls find it by name
            // and do nothing. RefreshDm reloads it.
            if (DataSet.Tables.IndexOf("Pr_Production_Step") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Production_Step", "tmptbl", "0");
            }
        }

        public override void LoadOtherDm(string tablename)
        {
            // Only this table name is handled, and any other name is ignored without error.
            if (tablename.Equals("Pr_Production_Step"))
            {
                if (DataSet.Tables.IndexOf("Pr_Production_Step") < 0)
                {
                    DataTable outDt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Production_Step", "tmptbl", "0");
                }
            }
        }

        #endregion . OtherDm .

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, there is no presence check here, so the lookup table is fetched
            // again on each call.
            DataTable outDt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Production_Step", "tmptbl", "0");
        }

        #endregion . Loads Data to Dataset .

        #region . Error Handling .

        #region . Check BusinessRules .

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // This is the 1-based position in DataTable.Rows that the exception reports. It
            // advances for every row, including unchanged and deleted ones, so the third row
            // reports 3 even when the first two were skipped.
            int nRow = 1;
            string sCreatedUserID = GARRERIAMain.UserInfo.UserID;
            string sLocalNetwork = GARRERIAMain.UserInfo.Local_network;
            // The server time is read once before the loop, so every row added in one save gets
            // the same CreatedDate, taken from the server rather than the local clock.
            DateTime dtmServerDate = Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Added)
                {
                    // A DBNull value converts to an empty string, so a missing ID fails here too.
                    // The first such row throws and stops the loop, and rows before it stay
                    // already stamped.
                    if (string.IsNullOrEmpty(dr["Production_Step_ID"].ToString().Trim()))
                        throw new GARRERIAException(GARRERIAException.KEY_EMPTY, "Production_Step_ID", nRow, "Pr_Production_Step_Salary");
                }
                // Writing to an Added row keeps it in the Added state, so the Modified block below
                // does not also run for it.
                if (dr.RowState == DataRowState.Added)
                {
                    dr["CreatedDate"] = dtmServerDate;
                    dr["CreatedUserID"] = sCreatedUserID;
                    dr["CreatedLocalNetwork"] = sLocalNetwork;
                }

                if (dr.RowState == DataRowState.Modified)
                {
                    // For edited rows only CreatedUserID is replaced with the current user, while
                    // CreatedDate and CreatedLocalNetwork keep their first values.
                    dr["CreatedUserID"] = sCreatedUserID;
                }
                nRow += 1;
            }
        }

        #endregion . Check BusinessRules .

        #endregion . Error Handling .


        #region . Custom SP .

        /// <summary>
        /// Runs a stored procedure with the period and the current user's ID and network, and
        /// returns its error text through errorSQL instead of throwing.
        /// </summary>
        public void CreateNewProductionStepSalary_SP(out string errorSQL)
        {
            try
            {
                string sSQL = "Pr_Production_CreateNewProductionStepSalary_SP";

                DbCommand cmdStep = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                // The command built from text is switched to a stored procedure call, so sSQL is
                // taken as the procedure name.
                cmdStep.CommandType = CommandType.StoredProcedure;

                // Unlike LoadData, unset dates are not turned into DBNull here, so
                // default(DateTime) is passed as it is.
                GARRERIAMain.DbMain.AddInParameter(cmdStep, "@DayStart", DbType.DateTime, DayStart);
                GARRERIAMain.DbMain.AddInParameter(cmdStep, "@DayEnd", DbType.DateTime, DayEnd);
                GARRERIAMain.DbMain.AddInParameter(cmdStep, "@CreatedUserID", DbType.String, GARRERIAMain.UserInfo.UserID);
                GARRERIAMain.DbMain.AddInParameter(cmdStep, "@CreatedLocalNetwork", DbType.String, GARRERIAMain.UserInfo.Local_network);
                // This output parameter of up to 255 characters carries the procedure's error text
                // back.
                GARRERIAMain.DbMain.AddOutParameter(cmdStep, "@ErrorSQL", DbType.String, 255);

                GARRERIAMain.DbMain.ExecuteNonQuery(cmdStep);
                // A DBNull output value becomes an empty string through ToString.
                errorSQL = cmdStep.Parameters["@ErrorSQL"].Value.ToString();
            }
            catch (Exception exc)
            {
                // The exception is not rethrown, and its message comes back the same way as a
                // procedure error. Callers must inspect errorSQL to tell success from failure.
                errorSQL = exc.Message;
            }
        }

        #endregion . Custom SP .

    }
}
