/*
 * Keeps the rows of one payment-period table in a shared DataSet and exchanges them with the
 * database through the ObjectBase framework, together with company and organization lookup tables.
 * Constructors register the column list with LoadFields and, unless asked for an empty object or
 * given a DataSet, fill the table with LoadData, which ends by calling LoadOtherDm. LoadData reads
 * only the date range held in Day_Start and Day_End. A save runs UpdateData, which rewrites
 * Period_ID on modified rows, logs each added, modified or deleted row through ValidationCheck,
 * and then hands off to the base save. Most queries choose between an organization-filtered form
 * and a plain form, based on IsMultiOrganization and on whether the user's organization is the
 * company level.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.SI
{
    /// <summary>
    /// GetOrganizationFilter is added to the overlap query in CheckBusinessRules in every mode, but
    /// to the lookup and load queries only in multi-organization mode.
    /// </summary>
    public class Hr_Payment_Period : ObjectBase
    {
        /// <param name="ftsmain">GARRERIAMain base object</param>
        public Hr_Payment_Period(GARRERIAMain ftsmain) : base(ftsmain, V.RoutineTableType.SI_S30.Hr_Payment_Period)
        {
            // Field initializers run before this body, so the first load uses DateTime.Today for
            // both ends of the range. To load another range, change Day_Start or Day_End and call
            // LoadData again.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the database read, so only the field list is set up and
        /// DataTable stays whatever the base constructor left.
        /// </summary>
        public Hr_Payment_Period(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, V.RoutineTableType.SI_S30.Hr_Payment_Period)
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet the caller already holds, so no query runs here; only the field list
        /// is built.
        /// </summary>
        public Hr_Payment_Period(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, V.RoutineTableType.SI_S30.Hr_Payment_Period)
        {
            LoadFields();
        }

        /// <summary>
        /// Lower bound that LoadData binds to the Day_Start parameter. It is a filter for loading,
        /// not the value of any row's Day_Start column.
        /// </summary>
        private DateTime mDay_Start = DateTime.Today;
        public DateTime Day_Start
        {
            get { return mDay_Start; }
            set { mDay_Start = value; }
        }

        /// <summary>
        /// Upper bound that LoadData binds to the Day_End parameter; it keeps its value between
        /// loads until it is set again.
        /// </summary>
        private DateTime mDay_End = DateTime.Today;
        public DateTime Day_End
        {
            get { return mDay_End; }
            set { mDay_End = value; }
        }

        #region Ft base functions

        /// <summary>
        /// Get from system tables collections by using garreria manager
        /// </summary>
        public override void LoadFields()
        {
            // The list is recreated on each call, so calling LoadFields again replaces the field
            // metadata rather than appending to it. Each entry pairs a column with its DbType.
            // Status, Closed_Type, Generate_Month and Generate_Year are declared Int16, so their
            // values must fit a 16-bit integer.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Order_No,
                    DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Period_ID,
                    DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Company_ID,
                    DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Order_Date,
                    DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Day_Start,
                    DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Day_End,
                    DbType.DateTime, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Status,
                    DbType.Int16, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Name,
                    DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Description,
                    DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Closed_Type,
                    DbType.Int16, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Generate_Month,
                    DbType.Int16, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Generate_Year,
                    DbType.Int16, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Organization_ID,
                    DbType.String, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Modified_Date,
                    DbType.DateTime, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Modified_By,
                    DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, RoutineTableType.SI_S30.Hr_Payment_Period.Created_By,
                    DbType.String, false));

            // Only the Name column is assigned as the excluded field; this replaces any earlier
            // value.
            ExcludedFieldList = RoutineTableType.SI_S30.Hr_Payment_Period.Name;
        }

        public override void CheckBusinessRules()
        {
            // IsCheckId is set before the base call so that the base rules run with it switched on
            // for this object.
            IsCheckId = true;
            base.CheckBusinessRules();

            foreach (DataRow r in DataTable.Rows)
            {
                // Only Added and Modified rows are checked; Unchanged and Deleted rows skip both
                // rules. The first failing row throws and ends the loop, so later rows are not
                // checked in that call. An empty Organization_ID, including DBNull, whose ToString
                // is empty, raises the Hr_Period_Name_invalid code against the Organization_ID
                // field.
                if (r.RowState != DataRowState.Unchanged && r.RowState != DataRowState.Deleted)
                {
                    //1. check valid data
                    if (r[RoutineTableType.SI_S30.Hr_Payment_Period.Organization_ID].ToString() == string.Empty)
                        throw new GARRERIAException(null, ErrorCodeList.Hr_Period_Name_invalid, TableName,
                            RoutineTableType.SI_S30.Hr_Payment_Period.Organization_ID,
                            GARRERIAErrorLevel.Error);

                    // The by-date query runs only for new rows, so an edited row can change
                    // Order_Date without it. Convert.ToDateTime throws InvalidCastException when
                    // Order_Date is DBNull.
                    if (r.RowState == DataRowState.Added)
                    {
                        //Check retro date
                        DateTime order_date = Convert.ToDateTime(r[RoutineTableType.SI_S30.Hr_Payment_Period.Order_Date]);
                        // The array has thirteen slots but only the first six are filled: two
                        // query fragments around the table name, then the Order_Date parameter
                        // name, the Period_ID column name and the organization filter, joined in
                        // that order by StringBuilderService.Append.
                        string[] args = new string[13];
                        args[0] = RoutineObjectType.QL_RAG.Hr_Get_Payment_Period_By_Date;
                        args[1] = TableName;
                        args[2] = V.RoutineObjectType.QL_RAG.Hr_Get_Payment_Period_By_Date;

                        args[3] = GARRERIAMain.BuildParameterName(RoutineTableType.SI_S30.Hr_Payment_Period.Order_Date);
                        args[4] = RoutineTableType.SI_S30.Hr_Payment_Period.Period_ID;
                        args[5] = this.GetOrganizationFilter();
                        string sql = GlobalStaticConstVariable.StringBuilderService.Append(args);

                        DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        // Order_Date is bound as a typed parameter whose name must match the one
                        // BuildParameterName produced for args[3]; the date is not pasted into the
                        // SQL text.
                        GARRERIAMain.DbMain.AddInParameter(cmd, RoutineTableType.SI_S30.Hr_Payment_Period.Order_Date, DbType.DateTime, order_date);
                        DataTable tb = GARRERIAMain.DbMain.LoadDataTable(cmd, V.RoutineObjectType.QL_RAG.Hr_Get_Payment_Period_By_Date);
                        // Any row returned by the by-date query rejects the new row with
                        // Hr_Period_Overlaped. The trimmed Order_Date text is passed as the
                        // message argument, and the error points at the Order_Date field.
                        if (tb.Rows.Count > 0)
                        {
                            throw new GARRERIAException(null, ErrorCodeList.Hr_Period_Overlaped, TableName,
                                RoutineTableType.SI_S30.Hr_Payment_Period.Order_Date, GARRERIAErrorLevel.Error,
                                GlobalStaticConstVariable.StringBuilderService.Append(string.Empty, r[RoutineTableType.SI_S30.Hr_Payment_Period.Order_Date].ToString().Trim()));
                        }
                    }
                }
            }
        }

        public override void SetRole()
        {
            // Assigns the CRUD_HR_PAYMENT_PERIOD function code to mMIRORIAFunction for this
            // object.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_PAYMENT_PERIOD;
        }

        /// <summary>
        /// Each lookup table loads only when the DataSet has no table of that name yet, so repeated
        /// LoadData calls reuse the first load. RefreshDm is the variant that always reloads.
        /// </summary>
        public override void LoadOtherDm()
        {
            // 1. Load dm company
            if (DataSet.Tables.IndexOf(V.RoutineObjectType.QL_RAG.Hr_Company) < 0)
            {
                // In multi-organization mode the company query is a packet: the query key, the
                // organization filter and a fixed trailing argument joined with "|~" separators.
                // The same filter also goes to LoadTableByCommand. Otherwise the unfiltered
                // company query runs with an empty filter.
                if (GARRERIAMain.IsMultiOrganization == true)
                {
                    string mSql = GlobalStaticConstVariable.StringBuilderService.Append(V.RoutineObjectType.QL_RAG.Hr_Company_Get_All_Include_Child_Packet,
                                                                                           "|~",
                                                                                           this.GetOrganizationFilter(),
                                                                                           "|~",
                                                                                           "|~2|~"
                                                                                          );
                    DataTable dt2 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, V.RoutineObjectType.QL_RAG.Hr_Company,
                        TableType.C_Company, this.GetOrganizationFilter(), mSql);
                }
                else
                {
                   string mSql = V.RoutineObjectType.QL_RAG.Hr_Company_Get_All_Include_Child;
                    DataTable dt2 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, V.RoutineObjectType.QL_RAG.Hr_Company,
                        TableType.C_Company, String.Empty, mSql);
                }
            }

            // 2. Load organization
            if (DataSet.Tables.IndexOf(V.RoutineObjectType.QL_RAG.Hr_Organization) < 0)
            {
                // The organization lookup follows the same split: filtered Hr_Organization_Get_All
                // text in multi-organization mode, and Hr_Organization_GetAll_By_Type with an
                // empty filter otherwise. Both lookups are loaded with TableType.C_Company.
                if (GARRERIAMain.IsMultiOrganization == true)
                {
                    string mSql = GlobalStaticConstVariable.StringBuilderService.Append(V.RoutineObjectType.QL_RAG.Hr_Organization_Get_All, this.GetOrganizationFilter());
                    DataTable dt3 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, V.RoutineObjectType.QL_RAG.Hr_Organization,
                        TableType.C_Company, this.GetOrganizationFilter(), mSql);
                }
                else
                {
                    string mSql = V.RoutineObjectType.QL_RAG.Hr_Organization_GetAll_By_Type;
                    DataTable dt3 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, V.RoutineObjectType.QL_RAG.Hr_Organization,
                                           TableType.C_Company, String.Empty, mSql);
                }
            }
        }

        /// <summary>
        /// Runs the same queries as LoadOtherDm but without the existence test, so both lookup
        /// tables are reloaded on every call. Use it after lookup data has changed in the database.
        /// </summary>
        public override void RefreshDm()
        {
            //Refresh company
            if (GARRERIAMain.IsMultiOrganization == true)
            {
                string mSql = GlobalStaticConstVariable.StringBuilderService.Append(V.RoutineObjectType.QL_RAG.Hr_Company_Get_All_Include_Child_Packet,
                                                                                       "|~",
                                                                                       this.GetOrganizationFilter(),
                                                                                       "|~",
                                                                                       "|~2|~"
                                                                                      );
                DataTable dt2 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, V.RoutineObjectType.QL_RAG.Hr_Company,
                    TableType.C_Company, this.GetOrganizationFilter(), mSql);
            }
            else
            {
                string mSql = V.RoutineObjectType.QL_RAG.Hr_Company_Get_All_Include_Child;
                DataTable dt2 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, V.RoutineObjectType.QL_RAG.Hr_Company,
                    TableType.C_Company, String.Empty, mSql);
            }
            //Refresh organization
            if (GARRERIAMain.IsMultiOrganization == true)
            {
                string mSql = GlobalStaticConstVariable.StringBuilderService.Append(V.RoutineObjectType.QL_RAG.Hr_Organization_Get_All, this.GetOrganizationFilter());
                DataTable dt3 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, V.RoutineObjectType.QL_RAG.Hr_Organization,
                    TableType.C_Company, this.GetOrganizationFilter(), mSql);
            }
            else
            {
                string mSql = V.RoutineObjectType.QL_RAG.Hr_Organization_GetAll_By_Type;
                DataTable dt3 = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, V.RoutineObjectType.QL_RAG.Hr_Organization,
                    TableType.C_Company, String.Empty, mSql);
            }
        }

        public override void LoadEmptyData()
        {
            // Fills TableName from the Hr_Payment_Period_Get_Empty query, rebinds DataTable to it
            // and then loads the lookups. Unlike LoadData, it neither clears an existing table
            // first nor binds date parameters.
            string mSql = V.RoutineObjectType.QL_RAG.Hr_Payment_Period_Get_Empty;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            //Get SQL
            string mSql = string.Empty;
            DbCommand cmd;
            // There are three query shapes. A multi-organization user below company level gets the
            // organization filter appended. A company-level user in multi-organization mode, and
            // any single-organization setup, get the same query text without a filter. All three
            // bind Day_Start and Day_End below.
            if (GARRERIAMain.IsMultiOrganization == true)
            {
                if (GARRERIAMain.UserInfo.OrganizationID != V.OrganizationType.Company.ToString())
                {
                    // Replace changes every occurrence of the Organization_ID column name in the
                    // filter to "t2.Organization_ID", so the filter refers to that column through
                    // the query's t2 alias. This also applies to any occurrence inside a longer
                    // name.
                    string mFilter = this.GetOrganizationFilter();
                    mFilter = mFilter.Replace(RoutineTableType.SI_S30.Hr_Payment_Period.Organization_ID, "t2." + RoutineTableType.SI_S30.Hr_Payment_Period.Organization_ID);
                    mSql = GlobalStaticConstVariable.StringBuilderService.Append(V.RoutineObjectType.QL_RAG.Hr_Payment_Period_Get_By_Date_And_Name_Filter
                        , GARRERIAMain.BuildParameterName(RoutineTableType.SI_S30.Hr_Payment_Period.Day_Start)
                        , '1'
                        , GARRERIAMain.BuildParameterName(RoutineTableType.SI_S30.Hr_Payment_Period.Day_End)
                        , ' '
                        , mFilter
                        , V.RoutineObjectType.QL_RAG.Hr_Payment_Period_Get_By_Date_And_Name_Filter);
                }
                else
                {
                    mSql = GlobalStaticConstVariable.StringBuilderService.Append(V.RoutineObjectType.QL_RAG.Hr_Payment_Period_Get_By_Date_And_Name_Filter
                        , GARRERIAMain.BuildParameterName(RoutineTableType.SI_S30.Hr_Payment_Period.Day_Start)
                        , '1'
                        , GARRERIAMain.BuildParameterName(RoutineTableType.SI_S30.Hr_Payment_Period.Day_End)
                        , V.RoutineObjectType.QL_RAG.Hr_Payment_Period_Get_By_Date_And_Name_Filter);
                }
            }
            else
            {
                mSql = GlobalStaticConstVariable.StringBuilderService.Append(V.RoutineObjectType.QL_RAG.Hr_Payment_Period_Get_By_Date_And_Name_Filter
                        , GARRERIAMain.BuildParameterName(RoutineTableType.SI_S30.Hr_Payment_Period.Day_Start)
                        , '1'
                        , GARRERIAMain.BuildParameterName(RoutineTableType.SI_S30.Hr_Payment_Period.Day_End)
                        , V.RoutineObjectType.QL_RAG.Hr_Payment_Period_Get_By_Date_And_Name_Filter);
            }
            //Create cmd
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
            // The parameter names must match those BuildParameterName put into the SQL text above.
            // Their values are read from the Day_Start and Day_End properties at call time.
            GARRERIAMain.DbMain.AddInParameter(cmd, RoutineTableType.SI_S30.Hr_Payment_Period.Day_Start, DbType.DateTime, mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, RoutineTableType.SI_S30.Hr_Payment_Period.Day_End, DbType.DateTime, mDay_End);

            // Clearing first keeps rows from the previous range from staying alongside the newly
            // loaded ones. DataTable can be null before the first load, hence the check.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // DataTable is reassigned to the DataSet's table of this name so the other methods
            // work on the freshly loaded rows. LoadOtherDm then adds lookup tables only if they
            // are missing.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void UpdateData()
        {
            // Only Modified rows are touched, since the switch has just that case. Period_ID
            // becomes its current text followed by GlobalStaticConstVariable.System.FormatDateTime
            // and the Organization_ID text, joined by StringBuilderService.Append. Added rows keep
            // the Period_ID they were given.
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Modified)
                {
                    switch (row.RowState)
                    {
                        case DataRowState.Modified:
                            row[RoutineTableType.SI_S30.Hr_Payment_Period.Period_ID] = GlobalStaticConstVariable.StringBuilderService
                                .Append(row[RoutineTableType.SI_S30.Hr_Payment_Period.Period_ID].ToString(), GlobalStaticConstVariable
                                .System.FormatDateTime,
                                row[RoutineTableType.SI_S30.Hr_Payment_Period.Organization_ID].ToString());
                            // EndEdit ends any pending edit on the row; the row stays in the
                            // Modified state for the logging and base save that follow.
                            row.EndEdit();
                            break;
                    }
                }
            }
            // Logging runs after the Period_ID rewrite and before the base save, so the row states
            // it reads are still Added, Modified or Deleted.
            this.ValidationCheck();
            base.UpdateData();
        }

        /// <summary>
        /// Writes a DELETE log entry for the row with this id, then lets the base class perform the
        /// deletion.
        /// </summary>
        public override void DeleteInData(object id)
        {
            //Logging
            DataRow r = GetRowWithID(id);
            // The row is read before base.DeleteInData so its values can still be logged. The
            // entry joins the table name and eleven column values, each preceded by the
            // Hr_Get_List_Info_To_Log_Module_SI value. Generate_Month, Description and the
            // modified and created columns are not included.
            Logging.Log(GARRERIAMain, ActionType.DELETE, GlobalStaticConstVariable.StringBuilderService.Append(TableName,
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI,
                r[RoutineTableType.SI_S30.Hr_Payment_Period.Period_ID].ToString(),
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI,
                r[RoutineTableType.SI_S30.Hr_Payment_Period.Company_ID].ToString(),
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI,
                r[RoutineTableType.SI_S30.Hr_Payment_Period.Order_Date].ToString(),
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, r[RoutineTableType.SI_S30.Hr_Payment_Period.Day_Start].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, r[RoutineTableType.SI_S30.Hr_Payment_Period.Day_End].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, r[RoutineTableType.SI_S30.Hr_Payment_Period.Status].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, r[RoutineTableType.SI_S30.Hr_Payment_Period.Name].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, r[RoutineTableType.SI_S30.Hr_Payment_Period.Closed_Type].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, r[RoutineTableType.SI_S30.Hr_Payment_Period.Generate_Year].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, r[RoutineTableType.SI_S30.Hr_Payment_Period.Organization_ID].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, r[RoutineTableType.SI_S30.Hr_Payment_Period.Order_No].ToString())
                    , false);
            base.DeleteInData(id);
        }
        #endregion Garreria base method ============================================================

        #region Private function for action =================================================

        /// <summary>
        /// Writes one log entry for each added, modified or deleted row that IsValidRow accepts;
        /// rows it rejects are not logged. Added rows log only Period_ID and Company_ID, with their
        /// current values.
        /// </summary>
        private void ValidationCheck()
        {
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    if (IsValidRow(row) == true)
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            Logging.Log(GARRERIAMain, ActionType.ADD, GlobalStaticConstVariable.StringBuilderService.Append(TableName,
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI,
                row[RoutineTableType.SI_S30.Hr_Payment_Period.Period_ID].ToString(),
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI,
                row[RoutineTableType.SI_S30.Hr_Payment_Period.Company_ID].ToString())
                    , false);
                        }
                        // Modified rows log the same eleven columns as DeleteInData, read from
                        // DataRowVersion.Original. The entry therefore shows the values from
                        // before the edit, including Period_ID as it was before UpdateData rewrote
                        // it.
                        if (row.RowState == DataRowState.Modified)
                        {
                            Logging.Log(GARRERIAMain, ActionType.EDIT, GlobalStaticConstVariable.StringBuilderService.Append(TableName,
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI,
                row[RoutineTableType.SI_S30.Hr_Payment_Period.Period_ID, DataRowVersion.Original].ToString(),
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI,
                row[RoutineTableType.SI_S30.Hr_Payment_Period.Company_ID, DataRowVersion.Original].ToString(),
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI,
                row[RoutineTableType.SI_S30.Hr_Payment_Period.Order_Date, DataRowVersion.Original].ToString(),
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Day_Start, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Day_End, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Status, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Name, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Closed_Type, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Generate_Year, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Organization_ID, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Order_No, DataRowVersion.Original].ToString())
                    , false);
                        }

                        // A deleted row has no current version, and reading one throws, so only
                        // Original values can be logged here.
                        if (row.RowState == DataRowState.Deleted)
                        {
                            Logging.Log(GARRERIAMain, ActionType.DELETE, GlobalStaticConstVariable.StringBuilderService.Append(TableName,
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI,
                row[RoutineTableType.SI_S30.Hr_Payment_Period.Period_ID, DataRowVersion.Original].ToString(),
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI,
                row[RoutineTableType.SI_S30.Hr_Payment_Period.Company_ID, DataRowVersion.Original].ToString(),
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI,
                row[RoutineTableType.SI_S30.Hr_Payment_Period.Order_Date, DataRowVersion.Original].ToString(),
                V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Day_Start, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Day_End, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Status, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Name, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Closed_Type, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Generate_Year, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Organization_ID, DataRowVersion.Original].ToString(),
              V.RoutineObjectType.QL_RAG.Hr_Get_List_Info_To_Log_Module_SI, row[RoutineTableType.SI_S30.Hr_Payment_Period.Order_No, DataRowVersion.Original].ToString())
                    , false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads periods through the Hr_Payment_Period_Get_And query, using its filtered packet
        /// form for a multi-organization user below company level. It returns true when at least
        /// one row has Status 0, and the out string collects the Period_ID of every such row, each
        /// followed by a comma. For example, P1 with status 0, P2 with 1 and P3 with 0 give true
        /// and "P1,P3,". Without a Status 0 row, the result is false and an empty string.
        /// </summary>
        public bool Check_Payment_Period_Is_Closed(out string mpayment_period_id)
        {
            //True: Đã chốt kỳ - False: Chưa chốt kỳ
            bool mClose = false;
            mpayment_period_id = string.Empty;
            string mSql = string.Empty;
            if (GARRERIAMain.IsMultiOrganization == true)
            {
                if (GARRERIAMain.UserInfo.OrganizationID != V.OrganizationType.Company.ToString())
                {
                    mSql = GlobalStaticConstVariable.StringBuilderService.Append(V.RoutineObjectType.QL_RAG.Hr_Payment_Period_Get_And_Packet, this.GetOrganizationFilter());
                }
                else
                {
                    mSql = V.RoutineObjectType.QL_RAG.Hr_Payment_Period_Get_And;
                }
            }
            else
            {
                mSql = V.RoutineObjectType.QL_RAG.Hr_Payment_Period_Get_And;
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
            DataTable tb = GARRERIAMain.DbMain.LoadDataTable(cmd, V.BusinessObjectName.CMaster_Payment_Period);
            if (tb.Rows.Count > 0)
            {
                foreach (DataRow r in tb.Rows)
                {
                    // Convert.ToInt16 throws InvalidCastException on a DBNull Status, so each
                    // returned row needs a Status value.
                    if (Convert.ToInt16(r[RoutineTableType.SI_S30.Hr_Payment_Period.Status]) == 0)
                    {
                        mpayment_period_id = mpayment_period_id + r[RoutineTableType.SI_S30.Hr_Payment_Period.Period_ID].ToString() + ",";
                        mClose = true;
                    }
                }
            }
            return mClose;
        }
        #endregion


    }
}
