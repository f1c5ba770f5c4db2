/*
 * Loads Pr_Item_Input rows for an inclusive DayStart to DayEnd range and one TimeKeepingType.
 * UpdateDataToSAP splits each unlocked row's '#'-separated SHIFT_WORK into pieces and turns them
 * into rows of a Pr_Item_Output_Sap object, keyed by a composed EMP_CODE, then saves that object.
 * That method reads the Pr_Item_Symbol and Pr_Item_Other_Sap_Code tables through Rows.Find, and
 * LoadOtherDm is the code that loads those tables and sets their keys. The class also reads a
 * ';'-separated text file over FTP into a DataTable with renamed headers. Static helpers match
 * symbols against underscore-separated patterns and split '/'- or '_'-separated strings into
 * begin, middle and end parts.
 */
namespace GARRERIA.HRMBusiness.PR_ITEM
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Linq;
    using System.Net;
    using System.IO;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Every constructor passes "Pr_Item_Input" to the base, and LoadData, LoadEmptyData and
    /// LoadFields use it as TableName.
    /// </summary>
    public class Pr_Item_Input_Htl : ObjectBase
    {
        private DateTime DateWorkObj = DateTime.Today;
        public DateTime DateWork
        {
            get { return DateWorkObj; }
            set { DateWorkObj = value; }
        }
        /// <summary>
        /// Filters LoadData and is copied into TIMEKEEPING_TYPE by AddNew. Because the default is
        /// an empty string, a constructor that loads before the caller sets this property queries
        /// rows whose TIMEKEEPING_TYPE equals ''.
        /// </summary>
        private string TimeKeepingTypeObj = String.Empty;
        public string TimeKeepingType
        {
            get { return TimeKeepingTypeObj; }
            set { TimeKeepingTypeObj = value; }
        }
         /// <summary>
         /// Inclusive lower bound on DO_DATE in LoadData. It is also passed to Pr_Item_Output_Sap
         /// so the output rows cover the same range.
         /// </summary>
         private DateTime DayStartObj = DateTime.Today;
        public DateTime DayStart
        {
            get { return DayStartObj; }
            set { DayStartObj = value; }
        }
          /// <summary>
          /// Inclusive upper bound on DO_DATE. DateTime.Today is midnight, so with both defaults a
          /// DO_DATE later than midnight today is excluded. For example, a DO_DATE of today 08:00
          /// fails DO_DATE &lt;= DayEnd.
          /// </summary>
          private DateTime DayEndObj = DateTime.Today;
        public DateTime DayEnd
        {
            get { return DayEndObj; }
            set { DayEndObj = value; }
        }

        /// <summary>
        /// Queries the database right away with the default filter values, before a caller can set
        /// DayStart, DayEnd or TimeKeepingType. It then builds the field list.
        /// </summary>
        public Pr_Item_Input_Htl(GARRERIAMain ftsmain)
            : base(ftsmain,"Pr_Item_Input")
        {
            LoadData();
            LoadFields();            
        }

        /// <summary>
        /// With isempty true no query runs, but the field list is still built. The caller can then
        /// set the filters and call LoadData itself.
        /// </summary>
        public Pr_Item_Input_Htl(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Item_Input")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on a caller-supplied DataSet. LoadData clears any existing table named
        /// Pr_Item_Input in that set and refills it for the current filter.
        /// </summary>
        public Pr_Item_Input_Htl(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain,ds, "Pr_Item_Input")
        {
            LoadFields();            
            LoadData();
        }

        /// <summary>
        /// Builds a new list on each call, so calling it again replaces the entries rather than
        /// adding a second copy. Each entry comes from FieldManager by table name, column name and
        /// DbType.
        /// </summary>
        public override void LoadFields()
        {
         
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_CODE", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DO_DATE", DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIMEKEEPING_TYPE", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", DbType.Int32));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SYMBOL_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_TYPE", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_BEGIN", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_WORK", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CACULATOR_FIELD", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ERROR_MSG", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOWNLOADED", DbType.Boolean));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOWNLOADED_DATE", DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMP_NAME", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIO_CODE", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPT_CODE", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_STRUCTURE", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WORK_OVER", DbType.Boolean));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISSUCCESS", DbType.Boolean));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MSG", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RULE_DATE", DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_CHECKIN", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_CHECKIN_END", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECKTIME", DbType.DateTime));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEVICE_NAME", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_CONFIRM", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IN_OUT_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_IN", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_IN_BASE", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_IN_FLEX", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_IN_NEXT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_IN_BASE_NEXT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_IN_FLEX_NEXT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_OUT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_OUT_BASE", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_OUT_FLEX", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_OUT_NEXT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_OUT_BASE_NEXT", DbType.Double));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_OUT_FLEX_NEXT", DbType.Double));
          
           
        }
        /// <summary>
        /// Each lookup table is added only when the DataSet lacks it, so repeated calls do not
        /// reload or duplicate it.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                // DataTable.Copy gives this DataSet its own organization table. A DataTable can
                // belong to only one DataSet, so the shared instance could not be added directly.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            if (DataSet.Tables.IndexOf("Pr_Item_Other_Sap_Code") < 0)
            {
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM Pr_Item_Other_Sap_Code"), DataSet, "Pr_Item_Other_Sap_Code");
                //Set primary Key
                DataTable DataTableSap = DataSet.Tables["Pr_Item_Other_Sap_Code"];
                DataColumn[] Pk = new DataColumn[1];
                Pk[0] = DataSet.Tables["Pr_Item_Other_Sap_Code"].Columns["SAP_NAME"];
                // With SAP_NAME as the key, UpdateDataToSAP can call Rows.Find with a shift piece
                // or a returned SAP_NAME. If the loaded rows held duplicate SAP_NAME values,
                // setting the key would throw.
                DataTableSap.PrimaryKey = Pk;
            }

            if (DataSet.Tables.IndexOf("Pr_Item_Symbol") < 0)
            {
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM Pr_Item_Symbol"), DataSet, "Pr_Item_Symbol");
                //Set primary Key
                DataTable DataTableSymbol = DataSet.Tables["Pr_Item_Symbol"];
                DataColumn[] PkSymbol = new DataColumn[1];
                PkSymbol[0] = DataSet.Tables["Pr_Item_Symbol"].Columns["SYMBOL_ID"];
                // Keying on SYMBOL_ID is what lets UpdateDataToSAP find a row's symbol and its
                // PATTERN. As above, duplicate ids would make the assignment throw.
                DataTableSymbol.PrimaryKey = PkSymbol;
            }
        }
        public override void RefreshDm()
        {
       

        }

      
    
        /// <summary>
        /// Both date bounds are inclusive. Rows come ordered by EMP_CODE, DO_DATE, CODE, which also
        /// sets the order in which UpdateDataToSAP walks them.
        /// </summary>
        public override void LoadData()
        {
            string strSql = "SELECT * FROM Pr_Item_Input WHERE DO_DATE >= @DayStart and DO_DATE <= @DayEnd and TIMEKEEPING_TYPE = @TIMEKEEPING_TYPE ORDER BY EMP_CODE, DO_DATE, CODE";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayStart", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayEnd", DbType.DateTime, DayEnd);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TIMEKEEPING_TYPE", DbType.String, TimeKeepingType);
            if (DataTable != null)
            {
                // Clearing first means rows from an earlier filter do not stay mixed with the
                // newly loaded ones.
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Points DataTable at the DataSet's table named TableName, so later calls such as
            // Clear act on the same table that LoadDataSet filled.
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Because of TOP 0, the query returns the column schema and no rows, whatever the WHERE
        /// clause says. The lookup tables are then loaded so AddNew and UpdateDataToSAP can run
        /// against an empty object.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSql = "SELECT TOP 0 * FROM Pr_Item_Input WHERE TIMEKEEPING_TYPE = N'N/A'";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void SetRole()
        {
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_PR_ITEM_OUTPUT_SUP;
        }
        /// <summary>
        /// EMP_CODE gets a fresh GUID string so each new row starts with a distinct value.
        /// TIMEKEEPING_TYPE takes the current filter, and DOWNLOADED starts at 0. EndEdit commits
        /// these values before the row is returned.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row["EMP_CODE"] = Guid.NewGuid().ToString();
            row["TIMEKEEPING_TYPE"] = TimeKeepingType;
            row["DOWNLOADED"] = 0;
            row.EndEdit();
            return row;
        }
        #region public function 
        /// <summary>
        /// Walks every unlocked input row, splits SHIFT_WORK on '#' and, for each non-blank piece,
        /// creates or updates one or more output rows. Messages pile up in strMessage and are
        /// logged after the save. Every path that does not throw returns true, including the case
        /// where there are no input rows.
        /// </summary>
        public bool UpdateDataToSAP()
        {
            string strMessage = string.Empty;
            try
            {
                // Loads the output rows for the same date range, so a row written by an earlier
                // run is found and updated instead of being added again.
                Pr_Item_Output_Sap Objpk_Item_Output = new Pr_Item_Output_Sap(GARRERIAMain, DayStart, DayEnd);
               
                // Keying on EMP_CODE lets Rows.Find look up the composed keys built below. If the
                // loaded output had duplicate EMP_CODE values, this assignment would throw into
                // the catch.
                Objpk_Item_Output.DataTable.PrimaryKey = new DataColumn[] { Objpk_Item_Output.DataTable.Columns["EMP_CODE"] };

                string[] MangeShift = null;

                DataRow drsap = null;
                DataRow drSymbol = null;
                string strCode = string.Empty;
                DataTable dtSymbol = null;
                if (DataTable.Rows.Count > 0)
                {
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        // Locked rows are skipped entirely. A DBNull in IS_LOCKED or FIRST_CHECK
                        // makes Convert.ToBoolean throw InvalidCastException, which ends the whole
                        // run through the catch.
                        if (!Convert.ToBoolean(dr["IS_LOCKED"]))
                        {
                            // String.Split always returns at least one element, so the Any check
                            // always passes. An empty or null SHIFT_WORK gives a single "" piece,
                            // which the blank check below skips.
                            MangeShift = dr["SHIFT_WORK"].ToString().Split('#');
                            if (MangeShift.Any())
                            {
                                // If the row's SYMBOL_ID has no symbol row, the input row is
                                // skipped and no message is written.
                                drSymbol = DataSet.Tables["Pr_Item_Symbol"].Rows.Find(dr["SYMBOL_ID"].ToString());
                                if (drSymbol != null)
                                {
                                    // When FIRST_CHECK is false, each piece is checked against the
                                    // symbol PATTERN and becomes at most one output row. When it
                                    // is true, each piece is expanded through GetUpgradeday into
                                    // as many rows as the procedure returns.
                                    if (!Convert.ToBoolean(dr["FIRST_CHECK"]))
                                    {
                                        for (int i = 0; i < MangeShift.Length; i++)
                                        {
                                            // The loop index still counts blank pieces, so keys
                                            // keep each piece's original position. For example,
                                            // "#CA2" produces a key ending in _1, not _0.
                                            if (string.IsNullOrEmpty(MangeShift[i].Trim()))
                                            {
                                                continue;
                                            }
                                            // A piece passes when it matches any '_'-separated
                                            // alternative in the symbol's PATTERN. CheckRegex
                                            // describes how each alternative becomes a regex.
                                            if (CheckRegex(MangeShift[i], drSymbol["PATTERN"].ToString()))
                                            {
                                                // Key example: IN_OUT_ID "123" with the piece at
                                                // position 1 gives "123_1". This value is stored in
                                                // EMP_CODE, the column keyed above.
                                                strCode = dr["IN_OUT_ID"].ToString() + "_" + i.ToString();
                                                drsap = Objpk_Item_Output.DataTable.Rows.Find(strCode);
                                                if (drsap == null)
                                                {
                                                    // A new row is created only when the piece itself
                                                    // exists as a SAP_NAME. Otherwise the piece is
                                                    // reported in the message and nothing is written for
                                                    // it.
                                                    if (DataSet.Tables["Pr_Item_Other_Sap_Code"].Rows.Find(MangeShift[i]) != null)
                                                    {
                                                        DataRow newRow = Objpk_Item_Output.AddNew();
                                                        newRow["SAP_NAME"] = MangeShift[i];
                                                        newRow["CODE"] = i;
                                                        newRow["SYMBOL_ID"] = dr["SYMBOL_ID"];
                                                        newRow["VALUE"] = dr["VALUE"];
                                                        newRow["TIME_TYPE"] = dr["TIME_TYPE"];
                                                        newRow["EMP_NAME"] = dr["EMP_NAME"];
                                                        newRow["BIO_CODE"] = dr["BIO_CODE"];
                                                        newRow["DO_DATE"] = dr["DO_DATE"];
                                                        newRow["SHIFT_CODE"] = dr["SHIFT_CODE"];
                                                        newRow["DEPT_CODE"] = dr["DEPT_CODE"];
                                                        newRow["ORG_STRUCTURE"] = dr["ORG_STRUCTURE"];
                                                        newRow["NOTE"] = dr["NOTE"];
                                                        // EMP_CODE holds the composed key, not an employee
                                                        // code. That is what lets a later run find this row
                                                        // with Rows.Find.
                                                        newRow["EMP_CODE"] = strCode;
                                                        newRow["TIMEKEEPING_TYPE"] = dr["TIMEKEEPING_TYPE"];
                                                        // ALLOW_UPDATE 1 and DOWNLOADED 0 let later runs
                                                        // overwrite this row until it is marked downloaded.
                                                        newRow["ALLOW_UPDATE"] = 1;
                                                        newRow["DOWNLOADED"] = 0;
                                                    }
                                                    else
                                                    {
                                                        strMessage = strMessage + "SAP code not found: " + MangeShift[i] + "." + Environment.NewLine;
                                                    }
                                                }
                                                else if (!Convert.ToBoolean(drsap["DOWNLOADED"]) && Convert.ToBoolean(drsap["ALLOW_UPDATE"]))
                                                {
                                                    // This update branch runs only when the existing row
                                                    // is not downloaded and still allows updates. Rows
                                                    // that fail that test are left as they are, with no
                                                    // message. SAP_NAME is not rewritten, so it keeps
                                                    // the value from when the row was created.
                                                    drsap["CODE"] = i;
                                                    drsap["SYMBOL_ID"] = dr["SYMBOL_ID"];
                                                    drsap["VALUE"] = dr["VALUE"];
                                                    drsap["TIME_TYPE"] = dr["TIME_TYPE"];
                                                    drsap["EMP_NAME"] = dr["EMP_NAME"];
                                                    drsap["BIO_CODE"] = dr["BIO_CODE"];
                                                    drsap["SHIFT_CODE"] = dr["SHIFT_CODE"];
                                                    drsap["DO_DATE"] = dr["DO_DATE"];
                                                    drsap["DEPT_CODE"] = dr["DEPT_CODE"];
                                                    drsap["ORG_STRUCTURE"] = dr["ORG_STRUCTURE"];
                                                    drsap["NOTE"] = dr["NOTE"];
                                                    drsap["TIMEKEEPING_TYPE"] = dr["TIMEKEEPING_TYPE"];
                                                }
                                            }
                                            else if (i != 0)
                                            {
                                                // A failed pattern match is reported only for
                                                // positions after 0. With "X#Y" where both fail,
                                                // only Y appears in the message.
                                                strMessage = strMessage + "Symbol does not match: " + MangeShift[i] + "." + Environment.NewLine;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < MangeShift.Length; i++)
                                        {
                                            if (string.IsNullOrEmpty(MangeShift[i].Trim()))
                                            {
                                                continue;
                                            }
                                            // Counts the rows returned for this one piece, so each
                                            // one gets its own key suffix.
                                            int index = 0;
                                            // No PATTERN check runs on this path; the stored
                                            // procedure alone decides which rows come back for the
                                            // piece, date and symbol. An empty result produces
                                            // neither a row nor a message.
                                            dtSymbol = GetUpgradeday(MangeShift[i], Convert.ToDateTime(dr["DO_DATE"]), dr["SYMBOL_ID"].ToString());
                                            if (dtSymbol.Rows.Count != 0)
                                            {
                                                foreach (DataRow drSymbole in dtSymbol.Rows)
                                                {
                                                    // Key example: IN_OUT_ID "123", position 0,
                                                    // SHIFT_CODE "S1" and the third returned row give
                                                    // "123_0_S1_2".
                                                    strCode = string.Format("{0}_{1}_{2}_{3}", dr["IN_OUT_ID"].ToString(), i, drSymbole["SHIFT_CODE"].ToString(), index);
                                                    drsap = Objpk_Item_Output.DataTable.Rows.Find(strCode);
                                                    if (drsap == null)
                                                    {
                                                        // The code is checked against the SAP_NAME of the
                                                        // returned row, but the message below reports the
                                                        // original piece.
                                                        if (DataSet.Tables["Pr_Item_Other_Sap_Code"].Rows.Find(drSymbole["SAP_NAME"].ToString()) != null)
                                                        {
                                                            DataRow newRow = Objpk_Item_Output.AddNew();
                                                            newRow["SAP_NAME"] = drSymbole["SAP_NAME"].ToString();
                                                            newRow["CODE"] = i;
                                                            newRow["SYMBOL_ID"] = dr["SYMBOL_ID"];
                                                            newRow["VALUE"] = dr["VALUE"];
                                                            newRow["TIME_TYPE"] = dr["TIME_TYPE"];
                                                            newRow["EMP_NAME"] = dr["EMP_NAME"];
                                                            newRow["BIO_CODE"] = dr["BIO_CODE"];
                                                            newRow["DO_DATE"] = dr["DO_DATE"];
                                                            // On this path SHIFT_CODE and SAP_SYMOBOL come from
                                                            // the procedure's row rather than from the input
                                                            // row.
                                                            newRow["SHIFT_CODE"] = drSymbole["SHIFT_CODE"];
                                                            newRow["DEPT_CODE"] = dr["DEPT_CODE"];
                                                            newRow["ORG_STRUCTURE"] = dr["ORG_STRUCTURE"];
                                                            newRow["NOTE"] = dr["NOTE"];
                                                            newRow["SAP_SYMOBOL"] = drSymbole["SYMBOL_NAME"].ToString();
                                                            newRow["EMP_CODE"] = strCode;
                                                            newRow["TIMEKEEPING_TYPE"] = dr["TIMEKEEPING_TYPE"];
                                                            newRow["FIRST_CHECK"] = 1;
                                                            newRow["ALLOW_UPDATE"] = 1;
                                                            newRow["DOWNLOADED"] = 0;
                                                        }
                                                        else
                                                        {
                                                            strMessage = strMessage + "SAP code not found: " + MangeShift[i] + "." + Environment.NewLine;
                                                        }
                                                    }
                                                    else if (!Convert.ToBoolean(drsap["DOWNLOADED"]) && Convert.ToBoolean(drsap["ALLOW_UPDATE"]))
                                                    {
                                                        // Same overwrite rule as the other branch: only rows
                                                        // that are not downloaded and still allow updates
                                                        // change. FIRST_CHECK is set to 1 again.
                                                        drsap["CODE"] = i;
                                                        drsap["SYMBOL_ID"] = dr["SYMBOL_ID"];
                                                        drsap["VALUE"] = dr["VALUE"];
                                                        drsap["TIME_TYPE"] = dr["TIME_TYPE"];
                                                        drsap["EMP_NAME"] = dr["EMP_NAME"];
                                                        drsap["BIO_CODE"] = dr["BIO_CODE"];
                                                        drsap["DO_DATE"] = dr["DO_DATE"];
                                                        drsap["SHIFT_CODE"] = drSymbole["SHIFT_CODE"];
                                                        drsap["DEPT_CODE"] = dr["DEPT_CODE"];
                                                        drsap["ORG_STRUCTURE"] = dr["ORG_STRUCTURE"];
                                                        drsap["NOTE"] = dr["NOTE"];
                                                        drsap["SAP_SYMOBOL"] = drSymbole["SYMBOL_NAME"].ToString();
                                                        drsap["TIMEKEEPING_TYPE"] = dr["TIMEKEEPING_TYPE"];
                                                        drsap["FIRST_CHECK"] = 1;
                                                    }
                                                    // Increments for every returned row, including rows
                                                    // skipped for a missing code. Because of that, a
                                                    // row's key suffix depends only on its position in
                                                    // the result.
                                                    index++;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (Objpk_Item_Output.DataTable != null)
                    {
                        // All new and changed output rows are saved in one call. The collected
                        // messages are then logged, even when there are none.
                        Objpk_Item_Output.UpdateData();
                        ExceptionManager.SaveLogError(strMessage);
                        return true;
                    }
                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Logs the messages gathered so far together with the exception, then throws
                // again, so the caller sees the failure rather than false.
                ExceptionManager.SaveLogError(strMessage, ex);
                throw ex;
            }
        }

        #endregion

        #region Fuction public 
        /// <summary>
        /// Joins the base from FTSFTPData and the file name with exactly one '/'. A base of
        /// "x/data" or "x/data/" with "f.txt" gives "x/data/f.txt" in both cases.
        /// </summary>
        public string GetFtpFileString(string fileName)
        {
            // The FTP credentials and the base location come from SystemVars on each call.
            string username = GARRERIAMain.SystemVars["FTSFTPUserName"].ToString();
            string password = GARRERIAMain.SystemVars["FTSFTPPassword"].ToString();

            string ListSever = GARRERIAMain.SystemVars["FTSFTPData"].ToString();
            try
            {
                string uri = ListSever.EndsWith(@"/") ? $"{ListSever}{fileName}" : $"{ListSever}/{fileName}";
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
                request.Method = System.Net.WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(username, password);

                // Only a WebException is caught, and it returns an empty string, which the caller
                // treats as an empty file. Other exceptions reach the caller.
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // The whole file is read into memory as one string.
                    return reader.ReadToEnd();
                }
            }
            catch (WebException)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns an empty table with no columns when the file is empty or could not be
        /// downloaded. It returns null when parsing throws.
        /// </summary>
        public DataTable GetDataTableFtpHtl(string fileName)
        {
            DataTable dt = new DataTable();
            try
            {
                string fileContent = GetFtpFileString(fileName);
                // Records are separated by "###" or CRLF, and empty entries are dropped. A bare
                // "\n" does not split, so LF-only content ends up as one header line.
                string[] lines = fileContent.Split(new string[] { "###", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                if (lines.Length == 0)
                    return dt;

                // Tách dòng đầu tiên làm header
                string[] headers = lines[0].Split(new char[] { ';' });

                // Columns are named through KeyHeaders and are typed as string. If two headers map
                // to the same name, Columns.Add throws and the method returns null.
                string[] KeyHeadersDate = KeyHeaders(headers);
                for (int i = 0; i < KeyHeadersDate.Length; i++)
                {
                    string columnName = KeyHeadersDate[i];
                    dt.Columns.Add(columnName);
                }

                // Các dòng còn lại là dữ liệu
                for (int i = 1; i < lines.Length; i++)
                {
                    string fileline = lines[i];
                    string[] rows = fileline.Split(new char[] { ';' });
                    // Each value goes into the column at the same position, and missing trailing
                    // values are left empty. A line with more fields than there are headers makes
                    // Rows.Add throw, which returns null. Example: a header "EMP_CODE;CODE" and a
                    // line "E1;5" give ClockNo "E1" and AttType "5".
                    dt.Rows.Add(rows);
                }
            }
            catch (Exception)
            {
                return null;
            }
            return dt;
        }

        /// <summary>
        /// Sets TypeMarterial from a quoted key/value pair and returns true. Null, blank or
        /// non-matching input returns false with TypeMarterial empty.
        /// </summary>
        public static bool TryParseMaterialsEX3(string input, out string TypeMarterial)
        {
            Regex regex = new Regex(@"\s*""[^""]+""\s+""[^""]+""\s*");
            TypeMarterial = string.Empty;
            if (string.IsNullOrWhiteSpace(input))
                return false;

            // The regex is not anchored, so one quoted pair anywhere in the trimmed input is
            // enough to pass this check.
            if (!regex.IsMatch(input.Trim()))
                return false;


            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Every path in the loop body returns, so only the first comma-separated item is ever
            // examined.
            string[] pairs = input.Split(',');

            foreach (var item in pairs)
            {
                var trimmed = item.Trim();
                if (!trimmed.StartsWith("\"") || !trimmed.EndsWith("\""))
                    return false;

                // Lọc hai phần trong dấu ngoặc
                string content = trimmed.Substring(1, trimmed.Length - 2);
                // Splits on exactly quote, space, quote. '"A" "B"' gives A and B. '"A"  "B"'
                // passes the \s+ regex but does not split here, so parts.Length is 1 and the
                // method returns false.
                string[] parts = content.Split(new[] { "\" \"" }, StringSplitOptions.None);

                if (parts.Length != 2)
                    return false;

                string key = parts[0].Trim();
                string value = parts[1].Trim();

                if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
                    return false;
                string typeMaterialStr = string.Empty;
                // Both comparisons ignore case. A value of nv04 wins over a key of nv04, and any
                // other pair gets the third literal.
                if (value.Equals("nv04", StringComparison.OrdinalIgnoreCase))
                {
                    typeMaterialStr = "MC:Chinhthuc";
                }
                else if (key.Equals("nv04", StringComparison.OrdinalIgnoreCase))
                {
                    typeMaterialStr = "MC:Chua dong BHXH";
                }
                else
                {
                    typeMaterialStr = "MC:Thu viec";

                }
                TypeMarterial = typeMaterialStr;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each '_'-separated alternative becomes an anchored regex with every 'a' and 'b' replaced
        /// by one alphanumeric character class. The result is true on the first alternative that
        /// matches. Example: pattern "Xa_ab" gives ^X[a-zA-Z0-9]$ and ^[a-zA-Z0-9][a-zA-Z0-9]$, so
        /// "X1" matches the first.
        /// </summary>
        public static bool CheckRegex(string input, string listpattern)
        {
            try
            {
                // listpattern có dạng: a_b_c_d (tách bằng dấu _)
                string[] patterns = listpattern.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var pattern in patterns)
                {
                    // Characters other than 'a' and 'b' are not escaped, so they act as regex
                    // syntax. An alternative that is not a valid regex throws and makes the whole
                    // check return false, and the alternatives after it are never tried.
                    string regexPattern = $"^{pattern.Replace("a", "[a-zA-Z0-9]").Replace("b", "[a-zA-Z0-9]")}$";

                    if (Regex.IsMatch(input, regexPattern))
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception)
            {
                // Null input or a null pattern list lands here as false.
                return false;
            }
        }

        /// <summary>
        /// Escaping comes first, so pattern characters match literally. Only lowercase 'a' and 'b'
        /// then become single-character wildcards. "CAb" gives ^CA.$, which matches "CA7". Unlike
        /// CheckRegex, exceptions are not caught.
        /// </summary>
        public static bool CheckRegexV2(string input, string pattern)
        {
            pattern = Regex.Escape(pattern); // escape tất cả ký tự đặc biệt

            pattern = pattern.Replace("a", ".").Replace("b", ".");

            return Regex.IsMatch(input, "^" + pattern + "$");
        }

        /// <summary>
        /// Returns the text between a start marker and an end marker taken from a "start_end"
        /// pattern. An 'a' anywhere in the pattern anchors the start, and a 'b' anywhere anchors
        /// the end. If neither regex matches, the text comes back unchanged.
        /// </summary>
        public static string ExtractBetweenPatternSmart(string text, string pattern)
        {
            try
            {
                // Tách pattern bắt đầu và kết thúc
                bool isStart = pattern.Contains("a");
                bool isEnd = pattern.Contains("b");

                string[] split = pattern.Split(new[] { '_' });
                // 'a' is removed from the start part and 'b' from the end part. EscapePattern then
                // turns any remaining 'b' in the start part into an alphanumeric class and any
                // remaining 'a' in the end part into '.'.
                string startPattern = split.Length > 0 ? split[0].Replace("a", "") : "";
                string endPattern = split.Length > 1 ? split[1].Replace("b", "") : "";

                string escapedStartPattern = EscapePattern(startPattern);
                string escapedEndPattern = EscapePattern(endPattern);

                string startRegex = isStart ? "^" : "";
                string endRegex = isEnd ? escapedEndPattern + "$" : escapedEndPattern;
                // Example: pattern "aCA_bX" gives ^CA(?<value>.*?)X$, so "CA12X" yields "12".
                string pattern1 = startRegex + escapedStartPattern + "(?<value>.*?)" + endRegex;

                // Nothing follows the lazy group in this fallback, so a successful match captures
                // an empty string. With "aCA_bX", the text "CA12" returns "".
                string pattern2 = (isStart ? "^" : "") + escapedStartPattern + "(?<value>.*?)";

                Match match;

                // Thử regex pattern1
                match = Regex.Match(text, pattern1);
                if (match.Success)
                {
                    return match.Groups["value"].Value;
                }

                // Nếu thất bại, thử pattern2
                match = Regex.Match(text, pattern2);
                if (match.Success)
                {
                    return match.Groups["value"].Value;
                }

                return text;
            }
            catch (Exception)
            {
                return text;
            }
        }

        /// <summary>
        /// Splits on '/' with empty parts dropped, may remove a leading part into begin and a
        /// trailing part into end, and rejoins what remains with a leading '/'.
        /// </summary>
        public static string ExtractMiddle(string text, string pattern, out string begin, out string end)
        {
            begin = "";
            end = "";
            try
            {
                if (string.IsNullOrEmpty(text))
                    return text;

                // Cắt chuỗi bằng dấu '/', bỏ phần rỗng
                var uriToSplit = text;
                var parts = uriToSplit.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (parts.Count == 0)
                    return text;

                // Flags are substring tests on the pattern. Because 'b' is tested anywhere in the
                // pattern, any pattern containing that letter turns on the last-part rule.
                bool isFirstA = pattern.Contains("a-");
                bool isFirstB = pattern.Contains("b");
                bool isFirstLCo = pattern.Contains("c_");
                bool isLastLCo = pattern.Contains("d_");
                bool isLastWco = pattern.Contains("e_");

                // Xử lý phần đầu
                if (isFirstLCo)
                {
                    // The "c_" rule takes the first part only if it starts with L followed by C or
                    // a digit, and it does so even when that is the only part. Text "LC1" then
                    // returns "/" with begin "LC1".
                    if (Regex.IsMatch(parts[0], "^L[C0-9]"))
                    {
                        begin = parts.First();
                        parts.RemoveAt(0);
                    }
                }
                else if (isFirstA)
                {
                    if (parts.Count > 1)
                    {
                        begin = parts.First();
                        parts.RemoveAt(0);
                    }
                }

                // Xử lý phần cuối
                if (isLastLCo)
                {
                    if (parts.Count > 1 && Regex.IsMatch(parts.Last(), "^L[C0-9]"))
                    {
                        end = parts.Last();
                        parts.RemoveAt(parts.Count - 1);
                    }
                }
                else if (isLastWco)
                {
                    if (parts.Count > 1 && Regex.IsMatch(parts.Last(), "^(LS)"))
                    {
                        end = parts.Last();
                        parts.RemoveAt(parts.Count - 1);
                    }
                }
                else if (isFirstB)
                {
                    if (parts.Count > 1)
                    {
                        end = parts.Last();
                        parts.RemoveAt(parts.Count - 1);
                    }
                }

                // Ghép lại chuỗi ở giữa
                string result = "/" + string.Join("/", parts);

                // Thêm dấu "/" cuối nếu cần
                if (pattern.Contains("g:"))
                {
                    result = result + "/";
                }
                return result;
            }
            catch
            {
                // Any exception returns the input text unchanged, and begin and end keep whatever
                // was assigned before the failure.
                return text;
            }
        }

        /// <summary>
        /// Uses the same begin and end rules as ExtractMiddle but splits on '_' and always returns
        /// the input unchanged. The results come only through begin and end. "LC1_x_LS2" with
        /// "c_e_" sets begin "LC1" and end "LS2".
        /// </summary>
        public static string ExtractMiddleNotChange(string text, string pattern, out string begin, out string end)
        {
            begin = "";
            end = "";
            try
            {
                if (string.IsNullOrEmpty(text))
                    return text;

                var uriToSplit = text;
                var parts = uriToSplit.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (parts.Count == 0)
                    return text;

                bool isFirstA = pattern.Contains("a-");
                bool isFirstB = pattern.Contains("b");
                bool isFirstLCo = pattern.Contains("c_");
                bool isLastLCo = pattern.Contains("d_");
                bool isLastWco = pattern.Contains("e_");

                // Xử lý phần đầu
                if (isFirstLCo)
                {
                    if (Regex.IsMatch(parts[0], "^L[C0-9]"))
                    {
                        begin = parts.First();
                        parts.RemoveAt(0);
                    }
                }
                else if (isFirstA)
                {
                    if (parts.Count > 1)
                    {
                        begin = parts.First();
                        parts.RemoveAt(0);
                    }
                }

                // Xử lý phần cuối
                if (isLastLCo)
                {
                    if (parts.Count > 1 && Regex.IsMatch(parts.Last(), "^L[C0-9]"))
                    {
                        end = parts.Last();
                        parts.RemoveAt(parts.Count - 1);
                    }
                }
                else if (isLastWco)
                {
                    if (parts.Count > 1 && Regex.IsMatch(parts.Last(), "^(LS)"))
                    {
                        end = parts.Last();
                        parts.RemoveAt(parts.Count - 1);
                    }
                }
                else if (isFirstB)
                {
                    if (parts.Count > 1)
                    {
                        end = parts.Last();
                        parts.RemoveAt(parts.Count - 1);
                    }
                }

                return text;
            }
            catch
            {
                return text;
            }
        }

        /// <summary>
        /// Picks one part as groupPath and returns the remaining parts rejoined with a leading '/'.
        /// The rules form a single else-if chain, so at most one side is ever removed.
        /// </summary>
        public static string ExtractGroup(string text, string pattern,out string groupPath)
        {
            groupPath= string.Empty;
            try
            {
                if (string.IsNullOrEmpty(text))
                    return text;

                // Cắt chuỗi bằng dấu '/', bỏ phần rỗng
                var uriToSplit = text;
                var parts = uriToSplit.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (parts.Count == 0)
                    return text;

                //la  uri dac biet tra ve luon
                if (parts.Count == 2)
                {
                    groupPath = parts.First();
                    return text;
                }

                bool isFirstA = pattern.Contains("a-");
                bool isFirstB = pattern.Contains("b");
                bool isFirstLCo = pattern.Contains("c_");
                bool isLastLCo = pattern.Contains("d_");
                bool isLastWco = pattern.Contains("e_");

                // Xử lý phần đầu
                if (isFirstLCo)
                {
                    if (Regex.IsMatch(parts[0], "^L[C0-9]"))
                    {
                        groupPath = parts.First();
                        parts.RemoveAt(0);
                    }
                }
                else if (isFirstA && parts.Count > 1)
                {
                    groupPath = parts.First();
                    parts.RemoveAt(0);
                }
                // Xử lý phần cuối
                else if (isLastLCo)
                {
                    if (parts.Count > 1 && Regex.IsMatch(parts.Last(), "^L[C0-9]"))
                    {
                        groupPath = parts.Last();
                        parts.RemoveAt(parts.Count - 1);
                    }
                }
                else if (isLastWco)
                {
                    if (parts.Count > 1 && Regex.IsMatch(parts.Last(), "^(LS)"))
                    {
                        groupPath = parts.Last();
                        parts.RemoveAt(parts.Count - 1);
                    }
                }
                else if (isFirstB)
                {
                    // Example: "/A/B/C/" with pattern "b" sets groupPath to "C" and returns
                    // "/A/B". "g:" in the pattern would give "/A/B/".
                    if (parts.Count > 1 )
                    {
                        groupPath = parts.Last();
                        parts.RemoveAt(parts.Count - 1);
                    }
                }

                // Ghép lại chuỗi ở giữa
                string result = "/" + string.Join("/", parts);

                // Thêm dấu "/" cuối nếu cần
                if (pattern.Contains("g:"))
                {
                    result = result + "/";
                }
                return result;
            }
            catch
            {
                return text;
            }
        }
       
       /// <summary>
       /// Chooses groupPath with the same rules as ExtractGroup but removes nothing and always
       /// returns the input text unchanged.
       /// </summary>
       public static string ExtractGroupChange(string text, string pattern, out string groupPath)
        {
            groupPath = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(text))
                    return text;

                // Cắt chuỗi bằng dấu '/', bỏ phần rỗng
                var uriToSplit = text;
                var parts = uriToSplit.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (parts.Count == 0)
                    return text;

                //la  uri dac biet tra ve luon
                if (parts.Count == 2)
                {
                    groupPath = parts.First();
                    return text;
                }

                bool isFirstA = pattern.Contains("a-");
                bool isFirstB = pattern.Contains("b");
                bool isFirstLCo = pattern.Contains("c_");
                bool isLastLCo = pattern.Contains("d_");
                bool isLastWco = pattern.Contains("e_");

                // Xử lý phần đầu
                if (isFirstLCo)
                {
                    if (Regex.IsMatch(parts[0], "^L[C0-9]"))
                    {
                        groupPath = parts.First();
                    }
                }
                else if (isFirstA && parts.Count > 1)
                {
                    groupPath = parts.First();
                }
                // Xử lý phần cuối
                else if (isLastLCo)
                {
                    if (parts.Count > 1 && Regex.IsMatch(parts.Last(), "^L[C0-9]"))
                    {
                        groupPath = parts.Last();
                    }
                }
                else if (isLastWco)
                {
                    if (parts.Count > 1 && Regex.IsMatch(parts.Last(), "^(LS)"))
                    {
                        groupPath = parts.Last();
                    }
                }
                else if (isFirstB)
                {
                    if (parts.Count > 1)
                    {
                        groupPath = parts.Last();
                    }
                }

                return text;
            }
            catch
            {
                return text;
            }
        }
        #endregion

        #region private function
        /// <summary>
        /// Runs the Pr_Item_Symbol_Upgrade_Sel procedure for one shift piece, date and symbol.
        /// UpdateDataToSAP reads the SHIFT_CODE, SAP_NAME and SYMBOL_NAME columns of the returned
        /// rows.
        /// </summary>
        private DataTable GetUpgradeday(string strShiftCode, DateTime dtDoDate, string strSymbolId)
        {
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("EXEC Pr_Item_Symbol_Upgrade_Sel @SHIFT_CODE, @DO_DATE, @SYMBOL_ID");
            GARRERIAMain.DbMain.AddInParameter(cmd, "SHIFT_CODE", DbType.String, strShiftCode);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DO_DATE", DbType.DateTime, dtDoDate);
            GARRERIAMain.DbMain.AddInParameter(cmd, "SYMBOL_ID", DbType.String, strSymbolId);
            return GARRERIAMain.DbMain.LoadDataTable(cmd, "Pr_Item_Symbol_Upgrade");
        }

        /// <summary>
        /// Maps each file header to a column name with a case-sensitive dictionary and does not
        /// trim the headers. An unmapped header becomes NOT_CONTROL_ plus its 1-based position, so
        /// ["EMP_CODE","FOO","CODE"] gives ["ClockNo","NOT_CONTROL_2","AttType"].
        /// </summary>
        private static string[] KeyHeaders(string[] headers)
        {
            var mapping = new Dictionary<string, string>
            {
                { "EMP_CODE", "ClockNo" },
                { "EMP_NAME", "Empname" },
                { "DO_DATE", "AttDate" },
                { "CODE", "AttType" },
                { "TYPENV", "AbsenceNumber" },
                { "TIME_TYPE", "TimeType" },
                { "GIOVAO", "WorkStart" },
                { "GIORA", "Workend" },
                { "GIOBATDAUNB", "RealBegin" },
                { "GIOKETTHUCNB", "RealFinish" },
                { "GIOBATDAU", "ActualBegin" },
                { "GIOKETTHUC", "ActualFinish" },
                { "HOURSMAIN", "MainHour" },
                { "HOURSBUFFER", "BuferHour" },
                { "TENCV", "Jobname" },
                { "HOTENCHAMCONG", "HrName" },
                { "WORKTYPE", "WORKTYPE" },
                { "DEP_RUN_NAME", "Depname" },
                { "OL_ORDER_NAME_SAP", "CARD_NAME" },
                { "OL_ORDER_CODE_SAP", "CARD_CODE" },
                { "OL_ROUTING_CODE_SAP", "ROUTING" },
                { "OL_ROUTING_NAME_SAP", "ROUTING_NAME" },
                { "OL_STAGE_NAME", "OL_STAGE_NAME" },
                { "OL_ORDER_QUANTILY", "OL_ORDER_QUANTILY" },
                { "OUTPUT", "OUTPUT" },
                { "OVERINHALFHOUR", "OVERINHALFHOUR" },
                { "HOURSADD", "HOURSADD" },
                { "OVERINNIGHT", "OVERINNIGHT" }
            };

            return headers.Select((h, index) => mapping.ContainsKey(h) ? mapping[h] : string.Format("NOT_CONTROL_{0}", index + 1))
                          .ToArray();
        }

        /// <summary>
        /// Escapes the value, then turns 'a' into any single character and 'b' into one
        /// alphanumeric character. Regex.Escape leaves letters as they are, so these replacements
        /// only affect letters from the value.
        /// </summary>
        internal static string EscapePattern(string value)
        {
            return Regex.Escape(value).Replace("a", ".").Replace("b", "[a-zA-Z0-9]");
        }

        #endregion

        /// <summary>
        /// After the base rules run, each Modified row gets DOWNLOADED 0 and ALLOW_UPDATE 1. Added,
        /// Deleted and Unchanged rows are not touched.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Modified)
                {
                    dr["DOWNLOADED"]=0;
                    dr["ALLOW_UPDATE"] = 1;
                }
            }
        }
    }
}
