/*
 * Loads, checks and stamps the rows of tbl_Hr_Recruitment_New through the ObjectBase framework.
 * The constructor registers the column list. LoadEmptyData fetches the table's schema with no
 * rows, together with the position tree lookup. LoadData fetches rows, limited to a day_order
 * period when the caller has set Day_Start, Day_End and isLoadPeriod first. CheckBusinessRules
 * rejects rows that have no position and gives an id to rows that lack one, while AddNew and
 * EndEdit write the user, server time and local network into the audit columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Recruitment_New : ObjectBase
    {

        #region Constructors

        /// <summary>
        /// Day_Start, Day_End and isLoadPeriod are read only by LoadData, so they must be set
        /// before it is called for the period filter to apply.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        public Boolean isLoadPeriod;
        /// <summary>
        /// The base receives true as its fourth argument when tranId is non-empty. LoadFields runs
        /// here so the field list is ready as soon as the object exists.
        /// </summary>
        public Hr_Recruitment_New(GARRERIAMain ftsmain, DataSet ds, string tranId)
            : base(ftsmain, ds, "Hr_Recruitment_New", tranId.Length != 0)
        {
            LoadFields();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Each call replaces the field collection with a new list, one FieldInfo per column, and
        /// all of them pass false as the last argument.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_key", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "day_order", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "idLineType", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "idPosition", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "idEmployeeKind", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "idEmployee", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "quantity", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "basic_salary", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "required_min_level", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "remark", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "plan_quantity_RecruitStart", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "plan_quantity_RecruitEnd", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "plan_Quantity_LeavingStart", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "plan_Quantity_LeavingEnd", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "plan_Quantity_Leaving_Total", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "plan_Quantity_Employee_Total", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Quantity_Not_Achieved", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Rate_Not_Achieved", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Num_Transport_Costs_OS", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Num_Resolution_OS", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Num_New_Increase_OS", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Num_New_Labor_Policies_OS", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Num_Period_Payslip_OS", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Num_CityId_Payslip_OS", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "createdBy", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "lastupdatedBy", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "createdDate", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "lastupdatedDate", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HostName", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Last_HostName", DbType.String, false));
        }

        public override void LoadEmptyData()
        {
            // The condition 1=0 matches no rows, so LoadDataSet brings back only the column layout
            // for new entries.
            string strCommand = "SELECT * FROM tbl_Hr_Recruitment_New WHERE 1=0";
            DbCommand objCMD = this.GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            // Earlier rows are cleared first so that the reload does not keep them alongside the
            // freshly loaded rows.
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(objCMD, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The position tree is loaded before the primary key is set, so the lookup table is in
            // the DataSet as soon as the empty table exists.
            this.LoadOtherDm();
            // Setting pr_key as the primary key lets rows in the DataTable be found and matched by
            // key.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["pr_key"] };
        }

        public override void LoadData()
        {
            string sQuery = @"SELECT *
                              FROM tbl_Hr_Recruitment_New";
            // The filter is added only when isLoadPeriod is true and both dates are later than 1
            // January 1990. A default DateTime fails that test, so no WHERE clause is added. Both
            // bounds are inclusive.
            if (this.isLoadPeriod && (Day_Start != null) && (Day_Start > new DateTime(1990, 01, 01)) && (Day_End != null) && (Day_End > new DateTime(1990, 01, 01)))
            {
                sQuery += @"
                            where day_order >= @Day_Start and day_order <= @Day_End";
            }
            // Rows come back sorted by last_hostname in descending order, with or without the
            // period filter.
            sQuery += @"
                        order by last_hostname desc";

            DbCommand objCMD = this.GARRERIAMain.DbMain.GetSqlStringCommand(sQuery);
            // The two date parameters are attached whenever isLoadPeriod is true.
            if (this.isLoadPeriod)
            {
                this.GARRERIAMain.DbMain.AddInParameter(objCMD, "@Day_Start", DbType.DateTime, Day_Start);
                this.GARRERIAMain.DbMain.AddInParameter(objCMD, "@Day_End", DbType.DateTime, Day_End);
            }
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(objCMD, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadOtherDm()
        {
            // The position tree is loaded once for each DataSet. Later calls find it through
            // IndexOf and reuse it.
            if (this.DataSet.Tables.IndexOf("Hr_PositionTree") < 0)
            {
                string strCommand = "SELECT * FROM tbl_Hr_PositionTree";
                DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Hr_PositionTree", "FK_Hr_Recruitment_New__idPosition", "pk_recursion", strCommand);
            }
        }

        /// <summary>
        /// The base rules run first. Then every row is walked, and i is its 1-based position. i
        /// also counts deleted rows, because it is incremented outside the deleted check. The first
        /// row without a position throws, which stops the walk, and ids already given to earlier
        /// rows stay set.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int i = 1;

            DataRowCollection rows = this.DataTable.Rows;
            foreach (DataRow row in rows)
            {
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    // ToString on DBNull gives an empty string, so a null position and a blank one
                    // are both rejected.
                    if (row["idPosition"].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, "MSG_HR_RECRUITMENT_NEW_POSITION_EMPTY", this.TableName, "idPosition", i);
                    }
                    if (row["id"].ToString().Trim() == string.Empty)
                    {
                        // The new id is "TD", the server date as ddMMyyyy, a dash and the key from
                        // Functions.GetPr_key with no decimals. For example, key 1234 gives TD,
                        // the eight date digits, "-1234".
                        DateTime dt = Functions.GetDateTimeServer(GARRERIAMain);
                        string strPrefix = "TD";
                        string strDay = dt.ToString("ddMMyyyy");
                        string strSeparator = "-";
                        decimal prKey = Functions.GetPr_key("pr_key", GARRERIAMain);
                        string strId = strPrefix + strDay + strSeparator + prKey.ToString("0");
                        // The loop repeats while the candidate id already exists in the stored
                        // table. Each pass draws a new key, and the date part stays the same
                        // because dt is not re-read.
                        while (Check_Hr_Recruitment_New(strId))
                        {
                            strDay = dt.ToString("ddMMyyyy");
                            prKey = Functions.GetPr_key("pr_key", GARRERIAMain);
                            strId = strPrefix + strDay + strSeparator + prKey.ToString("0");
                        }
                        row["id"] = strId;
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// Builds an id of the form SERVERDATE text + day_order as yyyyMMdd + "_" + serial and
        /// writes it to row["id"]. If the system variable cannot be read, the server date part is
        /// empty. If day_order cannot be read, today's date is used.
        /// </summary>
        public void GetPr_key(DataRow row)
        {
            int intResult = 1;
            string strDate = string.Empty;
            DateTime dt = DateTime.Today;
            try
            {
                strDate = GARRERIAMain.SystemVars["SERVERDATE"].ToString();
            }
            catch (Exception) { }
            try
            {
                dt = Convert.ToDateTime(row["day_order"]);
            }
            catch (Exception) { }
            string strSerial = strDate + dt.ToString("yyyyMMdd") + "_";
            // The query takes the largest numeric suffix among ids that start with the prefix.
            // Suffixes that are not numeric are skipped by ISNUMERIC, so they never reach the
            // cast.
            string strSql = @"SELECT max(CASE WHEN ISNUMERIC(SUBSTRING([id], @start, LEN([id]))) = 1 THEN CAST(SUBSTRING([id], @start, LEN([id])) AS int) END)
                            FROM tbl_Hr_Recruitment_New
                            WHERE [id] LIKE @id";
            DbCommand objCMD = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(objCMD, "@id", DbType.String, strSerial + "%");
            // @start is one past the prefix length, so SUBSTRING returns only the part after the
            // underscore. For example, a 12-character prefix makes the suffix start at position
            // 13.
            GARRERIAMain.DbMain.AddInParameter(objCMD, "@start", DbType.Int32, strSerial.Length + 1);
            // When no id matches, MAX returns a database null rather than null. Convert.ToInt32
            // then throws, and the catch sets the serial to 1. When the existing suffixes are 7
            // and 12, the result is 13.
            object maxSerial = GARRERIAMain.DbMain.ExecuteScalar(objCMD);
            if (maxSerial != null)
            {
                try
                {
                    intResult = Convert.ToInt32(maxSerial) + 1;
                }
                catch (Exception)
                {
                    intResult = 1;
                }
            }
            else
            {
                intResult = 1;
            }
            row["id"] = (strSerial + intResult.ToString());
        }

        /// <summary>
        /// Returns true only when a row with exactly this id exists and its pr_key reads as
        /// non-empty text.
        /// </summary>
        private bool Check_Hr_Recruitment_New(string strid)
        {
            string strSql = @"SELECT pr_key 
                                FROM tbl_Hr_Recruitment_New
                                WHERE id = @id";
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(objCommand, "@id", DbType.String, strid);
            object objResult = GARRERIAMain.DbMain.ExecuteScalar(objCommand);
            if (objResult != null)
            {
                if (objResult.ToString().Trim() != string.Empty)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// The base creates the row, and then the created and last-updated fields both receive the
        /// same user, server time and local network value, so a new row starts with matching pairs.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            string user_id = GARRERIAMain.UserInfo.UserID;
            DateTime dt_now = Functions.GetDateTimeServer(GARRERIAMain);
            string gt_localnetwork = GARRERIAMain.UserInfo.Local_network;
            row["createdBy"] = user_id;
            row["lastupdatedBy"] = user_id;
            row["createdDate"] = dt_now;
            row["lastupdatedDate"] = dt_now;
            row["HostName"] = gt_localnetwork;
            row["Last_HostName"] = gt_localnetwork;
            return row;
        }

        /// <summary>
        /// One server time is read for the whole pass, so every row stamped here gets the same
        /// lastupdatedDate.
        /// </summary>
        public override void EndEdit()
        {
            DateTime dt_now = Functions.GetDateTimeServer(GARRERIAMain);
            string gt_localnetwork = GARRERIAMain.UserInfo.Local_network;
            foreach (DataRow row in this.DataTable.Rows)
            {
                // Rows that fail IsValidRow are left alone and do not have row.EndEdit called on
                // them.
                if (this.IsValidRow(row))
                {
                    // Only Modified rows are re-stamped. Added rows keep the values that AddNew
                    // wrote.
                    if (row.RowState == DataRowState.Modified)
                    {
                        row["lastupdatedBy"] = GARRERIAMain.UserInfo.UserID;
                        row["lastupdatedDate"] = dt_now;
                        row["Last_HostName"] = gt_localnetwork;
                    }
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Sets mMIRORIAFunction to the CRUD_HR_RECRUITMENT_NEW entry for this object.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_RECRUITMENT_NEW;
        }

        #endregion
    }
}
