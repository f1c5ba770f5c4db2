/*
 * Loads, creates, validates and copies the rows of PR_SA_UNITPRICE_PLAN that hold unit prices for
 * a period, on top of the ObjectBase table framework. The caller sets Day_Start, Day_End and
 * optionally PrOrgId first. LoadData then reads every row whose period overlaps that window and
 * adds the lookup tables through LoadOtherDm. AddNew and CopyData stamp new rows with the same
 * window and organization, and CheckBusinessRules checks the rows before they are saved. CopyData
 * replaces the current rows with copies of another period's rows, moved onto the current window.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Global.Security;
using MIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunction;
using MIRORIAFunctionCollection = GARRERIA.Base.Security.MIRORIAFunctionCollection;
using System.Linq;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Sa_Unitprice_Plan : ObjectBase
    {
        /// <summary>
        /// The window defaults to today only; LoadData, AddNew and CopyData all read these two
        /// fields.
        /// </summary>
        private DateTime _Day_Start = DateTime.Today;
        private DateTime _Day_End = DateTime.Today;
        private string _ItemId = string.Empty;
        /// <summary>
        /// An empty string means no single organization is chosen: LoadData adds no equality
        /// filter, AddNew leaves PR_ORG_ID unset and CheckBusinessRules then requires CTR_ID.
        /// </summary>
        private string _PrOrgId = string.Empty;
        private string _ShiftId = string.Empty;

        /// <summary>
        /// With isempty true nothing is queried and only the field list is built; otherwise the
        /// data is loaded before LoadFields runs, so LoadData must not depend on FieldCollection.
        /// </summary>
        public Pr_Sa_Unitprice_Plan(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, @"PR_SA_UNITPRICE_PLAN")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Always queries at construction, so on this path the filter fields still hold their
        /// defaults (today, no organization).
        /// </summary>
        public Pr_Sa_Unitprice_Plan(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, @"PR_SA_UNITPRICE_PLAN")
        {
            this.LoadData();
            this.LoadFields();
        }

        public DateTime Day_Start
        {
            get
            {
                return this._Day_Start;
            }
            set
            {
                this._Day_Start = value;
            }
        }

        public DateTime Day_End
        {
            get
            {
                return this._Day_End;
            }
            set
            {
                this._Day_End = value;
            }
        }

        public string ItemId
        {
            get
            {
                return this._ItemId;
            }
            set
            {
                this._ItemId = value;
            }
        }

        public string PrOrgId
        {
            get
            {
                return this._PrOrgId;
            }
            set
            {
                this._PrOrgId = value;
            }
        }

        public string ShiftId
        {
            get
            {
                return this._ShiftId;
            }
            set
            {
                this._ShiftId = value;
            }
        }

        /// <summary>
        /// Rebuilds the column descriptions from scratch on each call, so calling it twice does not
        /// duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"UNITPRICE_PLAN_ID", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"DAY_START", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"PROCESS_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"PR_ORG_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"DAY_END", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"TRIAL_SECTION_ID", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"ITEM_ID", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"PR_SECTION_ID", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"CTR_ID", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"SHIFT_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"UNITPRICE1", DbType.Single, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"UNITPRICE2", DbType.Single, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"UNITPRICE3", DbType.Single, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"UNITPRICE4", DbType.Single, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"UNITPRICE5", DbType.Single, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"ENTRY_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"ENTRY_USER_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"ENTRY_IP_ADDRESS", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"EDIT_DATE", DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"EDIT_USER_ID", DbType.AnsiString));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"EDIT_IP_ADDRESS", DbType.AnsiString));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"DELETED", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"DELETED_USER_ID", DbType.AnsiString));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, @"DELETED_DATE", DbType.DateTime));
            // Only the UNITPRICE_PLAN_ID key column is named here.
            this.ExcludedFieldList = "UNITPRICE_PLAN_ID";
        }

        public override void SetRole()
        {
            // Binds this object to its own CRUD permission entry in MIRORIAFunctionCollection.
            this.mMIRORIAFunction = new MIRORIAFunction(MIRORIAFunctionCollection.CRUD_PR_SA_UNITPRICE_PLAN);
        }

        /// <summary>
        /// The date test keeps every row whose period overlaps the window, not only rows inside it:
        /// for a window of day 5 to day 20, a row running from day 1 to day 7 passes, since 7 &gt;=
        /// 5 and 1 &lt;= 20.
        /// </summary>
        public override void LoadData()
        {
            string commandText = @"SELECT * FROM PR_SA_UNITPRICE_PLAN WHERE (DAY_END >= @DAY_START) AND (DAY_START <= @DAY_END) AND (0=0) AND (PR_ORG_ID IN (@PrOrgList))" + this.GetPrOrganizationFilter().Replace("PR_ORG_ID", "PR_ORG_ID = @PrOrgId");
            // The organization equality condition and its parameter are added together, and only
            // when PrOrgId is set.
            if (this.PrOrgId != string.Empty)
            {
                commandText = commandText + " AND (PR_ORG_ID = @PrOrgId)";
            }
            var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, this.Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_END", DbType.DateTime, this.Day_End);
            if (this.PrOrgId != string.Empty)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_ORG_ID", DbType.AnsiString, this.PrOrgId);
            }
            // Clearing first makes a reload start from an empty table instead of adding to the
            // rows of the previous load.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The lookup tables are loaded after the main table, in the same DataSet.
            this.LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // TOP 0 returns the column layout with no rows, giving an empty table ready for
            // AddNew.
            string commandText = @"SELECT TOP 0 * FROM PR_SA_UNITPRICE_PLAN";
            var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Each lookup table is added only when no table of that name is in the DataSet yet, so
        /// repeated loads reuse the first copy.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("PR_HR_ORGANIZATION") < 0)
            {
                // Adds a copy of the organization table held by GARRERIAMain, not that shared
                // instance.
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (this.DataSet.Tables.IndexOf("PR_MA_SHIFT") < 0)
            {
                var tableItem = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_MA_SHIFT", "PR_MA_SHIFT", "SHIFT_ID");
            }
            if (this.DataSet.Tables.IndexOf("PR_MA_ITEM_HR") < 0)
            {
                var tableItem = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_MA_ITEM_HR", "ITEM_ID", "SHIFT_ID");
            }
        }

        /// <summary>
        /// Every new row takes the current window, the logged-in user and the fixed process
        /// "MOLDING". PR_ORG_ID is filled only when an organization filter is set.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["DAY_START"] = this.Day_Start;
            dr["DAY_END"] = this.Day_End;
            dr["ENTRY_USER_ID"] = this.GARRERIAMain.UserInfo.UserID;
            if (this.PrOrgId != string.Empty)
            {
                dr["PR_ORG_ID"] = this.PrOrgId;
            }
            dr["PROCESS_ID"] = "MOLDING";
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Stops at the first rule broken and reports its column and row number; rows after it are
        /// not checked.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // One-based position in DataTable.Rows. It is raised for deleted rows too, so with a
            // deleted first row the second row is still reported as row 2.
            int rowCount = 1;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if ((DataRowState.Deleted != dr.RowState))
                {
                    // ToString on DBNull gives an empty string, so null and blank values both
                    // count as empty here.
                    if (dr["PR_ORG_ID"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException("INPUT_EMPTY", "PR_ORG_ID", rowCount, "PR_SA_UNITPRICE_PLAN");
                    }
                    else
                    {
                        // CTR_ID is required only when the organization is set on the row and no
                        // PrOrgId filter is set.
                        if (dr["CTR_ID"].ToString().Trim() == string.Empty)
                        {
                            if (this.PrOrgId == string.Empty)
                            {
                                throw new GARRERIAException("PUB1018", "CTR_ID", rowCount, "PR_SA_UNITPRICE_PLAN");
                            }
                        }
                    }
                    // ITEM_ID is checked only once PR_SECTION_ID is present; a row lacking both
                    // reports only PR_SECTION_ID.
                    if (dr["PR_SECTION_ID"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException("CD00622", "PR_SECTION_ID", rowCount, "PR_SA_UNITPRICE_PLAN");
                    }
                    else
                    {
                        if (dr["ITEM_ID"].ToString().Trim() == string.Empty)
                        {
                            throw new GARRERIAException("INPUT_EMPTY", "ITEM_ID", rowCount, "PR_SA_UNITPRICE_PLAN");
                        }
                    }
                }
                rowCount += 1;
            }
        }


        /// <summary>
        /// Runs the LoadData query over the source period dayStart to dayEnd and turns each row
        /// found into a new row dated with the current Day_Start and Day_End. For example, copying
        /// day 1 to day 30 into a window of day 31 to day 60 gives rows that all span day 31 to day
        /// 60.
        /// </summary>
        public bool CopyData(DateTime dayStart, DateTime dayEnd)
        {
            try
            {
                string commandText = @"SELECT * FROM PR_SA_UNITPRICE_PLAN WHERE (DAY_END >= @DAY_START) AND (DAY_START <= @DAY_END) AND (0=0) AND (PR_ORG_ID IN (@PrOrgList))" + this.GetPrOrganizationFilter().Replace("PR_ORG_ID", "PR_ORG_ID = @PrOrgId");
                if (this.PrOrgId != string.Empty)
                {
                    commandText = commandText + " AND (PR_ORG_ID = @PrOrgId)";
                }
                var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_START", DbType.DateTime, dayStart);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "DAY_END", DbType.DateTime, dayEnd);
                if (this.PrOrgId != string.Empty)
                {
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_ORG_ID", DbType.AnsiString, this.PrOrgId);
                }
                if (this.DataTable != null)
                {
                    // The current rows are removed before the copies are added, so the result
                    // holds only the copied rows.
                    this.DeleteAll();
                }
                var dt = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, "PR_PK_MOLDING_BASE_UNITPRICE_PLAN");
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // AddNew has to leave a GUID in UNITPRICE_PLAN_ID, or Guid.Parse throws.
                        var drNew = AddNew();
                        Guid itemRowId = Guid.Parse(drNew["UNITPRICE_PLAN_ID"].ToString());
                        // Assigning ItemArray copies the values by column position, so the source
                        // table must have the same column order. It also overwrites the defaults
                        // AddNew set, including ENTRY_USER_ID, PROCESS_ID and PR_ORG_ID.
                        drNew.ItemArray = dr.ItemArray.Clone() as object[];
                        // The new key is put back after the copy, so the copied rows do not keep
                        // the source rows' keys.
                        drNew["UNITPRICE_PLAN_ID"] = itemRowId;
                        // The dates are set again because the ItemArray copy brought in the source
                        // period's dates.
                        drNew["DAY_START"] = this.Day_Start;
                        drNew["DAY_END"] = this.Day_End;
                        drNew.EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
            // The method returns true whenever it finishes; a failure ends in an exception instead
            // of false.
            return true;
        }
    }
}
