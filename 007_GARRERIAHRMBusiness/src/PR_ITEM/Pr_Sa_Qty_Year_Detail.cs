/*
 * Keeps one period's table of yearly quantity detail rows (adjustments, hours, working days) in a
 * DataSet and copies rows from one period into another. LoadData fills the main table by calling a
 * stored procedure with the Day_Start/Day_End period, and takes a "_TIMEKEEPING" variant when
 * TimeKeepingType is set. LoadOtherDm then adds lookup tables beside it. AddNew stamps each new
 * row from the current period, organisation and user, and CopyData builds on AddNew to re-home
 * source rows. Set the period, PrOrgId and TimeKeepingType properties before calling LoadData,
 * AddNew or CopyData, since all three read them.
 */
using System;

using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Global.Security;
using MIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunction;
using MIRORIAFunctionCollection = GARRERIA.Base.Security.MIRORIAFunctionCollection;


namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Sa_Qty_Year_Detail : ObjectBase
    {
        /// <summary>
        /// Both period bounds start as today, so a constructor that loads at once queries a one-day
        /// period for today.
        /// </summary>
        private DateTime _dayStart = DateTime.Today;
        private DateTime _dayEnd = DateTime.Today;
        private string _itemId = string.Empty;
        private string _prOrgId = string.Empty;
        private string _shiftId = string.Empty;
        /// <summary>
        /// Chooses between the plain and the "_TIMEKEEPING" stored procedures in LoadData and
        /// CopyData, and is written into every new row.
        /// </summary>
        private string _timekeepingtype = string.Empty;
        public Pr_Sa_Qty_Year_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "PR_SA_QTY_YEAR_DETAIL")
        {
            // With isempty true, no query runs and only the field list is built, so the caller
            // must later call LoadData or LoadEmptyData to get a table.
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Loads at once with the default property values: today's period and no time-keeping type,
        /// so the plain select procedure is used.
        /// </summary>
        public Pr_Sa_Qty_Year_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "PR_SA_QTY_YEAR_DETAIL")
        {
            this.LoadData();
            this.LoadFields();
        }

        public DateTime Day_Start
        {
            get { return _dayStart; }
            set { _dayStart = value; }
        }

        public DateTime Day_End
        {
            get { return _dayEnd; }
            set { _dayEnd = value; }
        }

        public string ItemId
        {
            get { return _itemId; }
            set
            {
                _itemId = value;

            }
        }
        public string PrOrgId
        {
            get { return _prOrgId; }
            set
            {
                _prOrgId = value;

            }
        }
        public string ShiftId
        {
            get { return _shiftId; }
            set
            {
                _shiftId = value;

            }
        }

        public string TimeKeepingType
        {
            get
            {
                return this._timekeepingtype;
            }
            set
            {
                this._timekeepingtype = value;
            }
        }

        /// <summary>
        /// Declares 33 column descriptors for the table, each with its DbType. The base class uses
        /// this list together with ExcludedFieldList.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>
             {
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"SA_QTY_YEAR_DETAIL_WID",DbType.Guid,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PR_ORG_ID",DbType.String,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ITEM_ID",DbType.String,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"SHIFT_ID",DbType.String,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FEMALE",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DAY_START",DbType.DateTime,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DAY_END",DbType.DateTime,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"EMPLOYEE_ID",DbType.String,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"SA_QTY_ADD",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"SA_QTY_YEAR",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ADJ_FIRST",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ADJ_LAST",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ADJUST_VAC_TOTAL",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"COPY_FLAG",DbType.String,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"LABOR_TYPE",DbType.String,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FEMALE_HOURSPERDAY",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"HOURSPERDAY",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"SEX",DbType.String,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FEMALE_HOURSPERMONTH",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"HOURSPERMONTH",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FEMALE_HOURSPERWEEK",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"HOURSPERWEEK",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FEMALE_WORKINGDAY",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"WORKINGDAY",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FEMALE_WORKINGHOURSPERDAY",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"WORKINGHOURSPERDAY",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FEMALE_WORKINGHOURSPERMONTH",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"WORKINGHOURSPERMONTH",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FEMALE_WORKINGHOURSPERWEEK",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"WORKINGHOURSPERWEEK",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"TIMEKEEPING_TYPE",DbType.String,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"SA_QTY_RESET",DbType.Decimal,false),
                 GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"REMARK",DbType.String,false)
             };
            // Among the declared columns left out of this list are the key SA_QTY_YEAR_DETAIL_WID,
            // SHIFT_ID, SA_QTY_ADD, COPY_FLAG, LABOR_TYPE, SA_QTY_RESET and REMARK.
            this.ExcludedFieldList = ",DAY_START,DAY_END,EMPLOYEE_ID,PR_ORG_ID,FEMALE,SA_QTY_YEAR,ADJ_FIRST,ADJ_LAST,ADJUST_VAC_TOTAL,ITEM_ID,FEMALE_WORKINGHOURSPERDAY,WORKINGHOURSPERDAY,HOURSPERDAY,FEMALE_HOURSPERMONTH,HOURSPERMONTH,FEMALE_HOURSPERWEEK,WORKINGHOURSPERWEEK,FEMALE_HOURSPERWEEK,HOURSPERWEEK,WORKINGHOURSPERWEEK,HOURSPERMONTH,HOURSPERDAY,FEMALE_HOURSPERDAY,FLEMALE_HOURSPERMONTH,FEMALE_WORKINGHOURSPERMONTH,WORKINGHOURSPERMONTH,FEMALE_WORKINGDAY,WORKINGDAY,SEX,TIMEKEEPING_TYPE}*";
        }

        public override void SetRole()
        {
            // Permission checks for this object run against the CRUD_PR_SA_QTY_YEAR function
            // entry.
            this.mMIRORIAFunction = new MIRORIAFunction(MIRORIAFunctionCollection.CRUD_PR_SA_QTY_YEAR);
        }
        public override void LoadData()
        {
            string mSelectCommand = "P_PR_SA_QTY_YEAR_DETAIL_SEL";
            // A set type switches the procedure name, for example to
            // "P_PR_SA_QTY_YEAR_DETAIL_SEL_TIMEKEEPING", which takes the extra TIMEKEEPING_TYPE
            // parameter added below.
            if (!Tools.CTypeService.GetInstance().IsNull(this.TimeKeepingType, string.Empty))
            {
                mSelectCommand = Tools.Conversion.cStr(mSelectCommand) + "_TIMEKEEPING";
            }
            DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(mSelectCommand);

            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "DAY_START", DbType.DateTime, this.Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "DAY_END", DbType.DateTime, this.Day_End);
            if (!Tools.CTypeService.GetInstance().IsNull(this.TimeKeepingType, string.Empty))
            {
                this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "TIMEKEEPING_TYPE", DbType.String, this.TimeKeepingType);
            }
            // Clearing first means the table holds only this query's rows after the refill, not
            // rows of an earlier period as well.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.DataSet, this.TableName);
            // The reference is taken again after the fill because LoadDataSet may create the table
            // in the DataSet the first time.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// Fills the table with the result of the "_EMPTY" procedure, which takes no period or type
        /// parameters. The lookup tables are then added as in LoadData.
        /// </summary>
        public override void LoadEmptyData()
        {
            string mSelectCommand = "P_PR_SA_QTY_YEAR_DETAIL_SEL_EMPTY";
            DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(mSelectCommand);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// Each lookup table is added only when its name is not yet in the DataSet, so repeated
        /// loads do not try to add a second table of the same name, which DataTableCollection
        /// rejects.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("PR_HR_ORGANIZATION") < 0)
            {
                // A copy is added because a DataTable can belong to only one DataSet, and the
                // shared table on GARRERIAMain stays untouched.
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                this.DataSet.Tables.Add(this.GARRERIAMain.TableDm_Organization.Copy());
            }
            if (this.DataSet.Tables.IndexOf("PR_EMPLOYEE") < 0)
            {
                DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_EMPLOYEE", "PR_EMPLOYEE_SEL_ALL", "*");
            }
            if (this.DataSet.Tables.IndexOf("CM_USERS") < 0)
            {
                DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CM_USERS", "CM_USERS_SEL_BY_USERNAME", "*");
            }
        }
        /// <summary>
        /// Builds on the base row and fills the period, the current user's employee and user ids,
        /// the time-keeping type and COPY_FLAG "N".
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow oRow = base.AddNew();
            oRow["DAY_START"] = this.Day_Start;
            oRow["DAY_END"] = this.Day_End;
            oRow["EMPLOYEE_ID"] = this.GARRERIAMain.UserInfo.EmployeeId;
            oRow["USER_ID"] = this.GARRERIAMain.UserInfo.UserID;
            // PR_ORG_ID is written only when an organisation is set; otherwise the row keeps
            // whatever value the base row gave it.
            if (!Tools.CTypeService.GetInstance().IsNull(this.PrOrgId, string.Empty))
            {
                oRow["PR_ORG_ID"] = this.PrOrgId;
            }
            oRow["TIMEKEEPING_TYPE"] = this.TimeKeepingType;
            oRow["COPY_FLAG"] = "N";
            // Ends the edit so that the defaults are committed before the row is returned.
            oRow.EndEdit();
            return oRow;
        }
        /// <summary>
        /// Checks every non-deleted row and throws on the first failure, so at most one error is
        /// reported per call.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // The error number steps by 20 for each row, deleted rows included, so it encodes the
            // row's position: the third row (index 2) reports 2126808.
            int errorNumber = 2126768;
            foreach (DataRow oRow in this.DataTable.Rows)
            {
                if (oRow.RowState != DataRowState.Deleted)
                {
                    // DBNull.ToString() gives an empty string, so a null ADJ_FIRST fails here just
                    // like a blank one.
                    if (Tools.CTypeService.GetInstance().IsNull(oRow["ADJ_FIRST"].ToString().Trim(), string.Empty))
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException("ERP_JS_3006", "ADJ_FIRST", errorNumber, "PR_SA_QTY_YEAR_DETAIL");
                    }
                    // A row may have no employee only when the object is scoped to an organisation
                    // through PrOrgId.
                    if (Tools.CTypeService.GetInstance().IsNull(oRow["EMPLOYEE_ID"].ToString().Trim(), string.Empty) && Tools.CTypeService.GetInstance().IsNull(this.PrOrgId, string.Empty))
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException("2006921", "EMPLOYEE_ID", errorNumber, "PR_SA_QTY_YEAR_DETAIL");
                    }
                }
                errorNumber += 20;
            }
        }

        /// <summary>
        /// Reads rows of the source period given by dayStart/dayEnd and replaces the current rows
        /// with them, re-dated to the target period in Day_Start/Day_End. It returns true on
        /// success, and any exception reaches the caller.
        /// </summary>
        public bool CopyData(DateTime dayStart, DateTime dayEnd)
        {
            try
            {
                string mSelectCommand = "P_PR_SA_QTY_YEAR_COPY";
                if (!Tools.CTypeService.GetInstance().IsNull(this.TimeKeepingType, string.Empty))
                {
                    mSelectCommand = Tools.Conversion.cStr(mSelectCommand) + "_TIMEKEEPING";
                }
                DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(mSelectCommand);
                this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "DAY_START", DbType.DateTime, dayStart);
                this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "DAY_END", DbType.DateTime, dayEnd);
                // PR_ORG_ID is sent only when set, so without an organisation the procedure is
                // called with no organisation filter parameter.
                if (!Tools.CTypeService.GetInstance().IsNull(this.PrOrgId, string.Empty))
                {
                    this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "PR_ORG_ID", DbType.String, this.PrOrgId);
                }
                if (!Tools.CTypeService.GetInstance().IsNull(this.TimeKeepingType, string.Empty))
                {
                    this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "TIMEKEEPING_TYPE", DbType.String, this.TimeKeepingType);
                }
                if (this.DataTable != null)
                {
                    // The existing rows are removed through DeleteAll before copying, so the
                    // result replaces the current rows rather than being added to them.
                    this.DeleteAll();
                }
                DataTable oTable = this.GARRERIAMain.DbMain.LoadDataTable(sqlStringCommand, "PR_SA_QTY_YEAR_DETAIL");
                if (oTable.Rows.Count > 0)
                {
                    foreach (DataRow row in oTable.Rows)
                    {
                        // AddNew is used only to get a fresh row with its own key. The source
                        // values overwrite everything else it filled, including COPY_FLAG,
                        // EMPLOYEE_ID and TIMEKEEPING_TYPE.
                        DataRow oRow = this.AddNew();
                        // The cast relies on base.AddNew having put a Guid into the key column;
                        // the key is saved before the ItemArray overwrite replaces it.
                        Guid guid = (Guid)oRow["SA_QTY_YEAR_DETAIL_WID"];
                        // Assigning ItemArray puts values by column position, so the copy
                        // procedure's result must list columns in this table's order and have no
                        // more columns than it.
                        oRow.ItemArray = (object[])row.ItemArray.Clone();
                        // The saved key is put back, so copied rows are inserted as new records
                        // and do not clash with the source rows.
                        oRow["SA_QTY_YEAR_DETAIL_WID"] = guid;
                        // The period comes from the properties, not from the dayStart/dayEnd
                        // arguments: copying from 2023-01-01..2023-12-31 into a 2024 period gives
                        // each row the 2024 dates.
                        oRow["DAY_START"] = this.Day_Start;
                        oRow["DAY_END"] = this.Day_End;
                        oRow.EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }
    }
}
