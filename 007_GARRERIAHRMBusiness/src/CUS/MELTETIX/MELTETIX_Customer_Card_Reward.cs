/*
 * Loads rows of the MELTETIX_CUSTOMER_CARD_REWARD table for the ObjectBase framework and declares
 * the table's columns. It can also add DM_TO, DM_SECTION and DM_STATUS lookup tables to the shared
 * DataSet. Callers set Status_Id, and Day_Start and Day_End for date filtering, before LoadData.
 * LoadData builds its SQL from query templates, binds the status, then writes an ACTION_ICON name
 * on each row from its RECORD_REWARD_1 and STATUS_ID values. LoadDataByFrkey and LoadEmptyData
 * fill the same DataSet table and replace DataTable, but only LoadEmptyData also adds the lookup
 * tables.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_Customer_Card_Reward: ObjectBase
    {
        public bool Is_Manager= false;
        /// <summary>
        /// Inclusive lower bound of the A.FROM_DATE range that LoadData appends, used only when
        /// Condittion is non-empty and Status_Id is not WAITTING.
        /// </summary>
        public DateTime Day_Start;
        /// <summary>
        /// Upper bound of the same range; both dates are passed through Functions.ParseDate and
        /// placed inside a 'YYYY-MM-DD' TO_DATE mask, so ParseDate must yield that text form.
        /// </summary>
        public DateTime Day_End;
        public String Fr_key = String.Empty;
        /// <summary>
        /// Drives both the SQL fragments and the icon rules in LoadData and is always bound as the
        /// STATUS_ID parameter, so it must be set before LoadData is called.
        /// </summary>
        public String Status_Id = String.Empty;
        /// <summary>
        /// Field initializers run before this body, so a load here sees Status_Id empty and both
        /// dates at their default DateTime value. LoadData runs before LoadFields, so it cannot
        /// rely on FieldCollection; with isEmpty true no rows are fetched and only the column list
        /// is built.
        /// </summary>
        public MELTETIX_Customer_Card_Reward(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "MELTETIX_CUSTOMER_CARD_REWARD", nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any previous one, so calling LoadFields again does not duplicate
            // entries. Only FR_KEY passes true as the last GetFieldInfo argument.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", System.Data.DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_ID", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SC_KEY", System.Data.DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TO_DATE", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECORD_QUANTITY_1", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECORD_QUANTITY_2", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECORD_REWARD_1", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECORD_REWARD_2", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EL_KEY", System.Data.DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_BONUS", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_DEDUCT", System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARK", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A_CREATED_BY", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A_CREATED_DATE", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A_UPDATED_BY", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A_UPDATED_DATE", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A_CANCELED_BY", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A_CANCELED_DATE", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A_APPROVED_BY", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A_APPROVED_DATE", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DRAVOZA_REMARK", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TITLE", System.Data.DbType.String, false));
            // TO_DATE is both declared in FieldCollection and named in this comma-separated
            // exclusion list; the five VALUE names are not declared above.
            this.ExcludedFieldList = "TO_DATE,VALUE1,VALUE2,VALUE3,VALUE4,VALUE5";
        }

        public override void LoadOtherDm()
        {
            // All lookup tables are skipped when the object was built with nodanhmuc true.
            if (!NoDanhmuc)
            {

                // Each lookup is loaded only when no table of that name is in the DataSet yet, so
                // repeated calls reuse it; DataTableCollection.Add throws on a duplicate table
                // name.
                if (DataSet.Tables.IndexOf("DM_TO") < 0)
                {
                    DataTable dtTo = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_TO", "TO_KEY", "--None--");
                }
                if (DataSet.Tables.IndexOf("DM_SECTION") < 0)
                {
                    DataTable dtSection = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SECTION", "SC_KEY", "--None--");
                }
                if (DataSet.Tables.IndexOf("DM_STATUS") < 0)
                {
                    // DM_STATUS is built in memory from MELTETIX_Status.GetAllStatus instead of a
                    // database table. Columns.Add with only a name creates string columns, so each
                    // item's Id is stored as text.
                    List<ItemCombobox> lstStatus = MELTETIX_Status.GetAllStatus(GARRERIAMain);
                    DataTable dt = new DataTable("DM_STATUS");
                    DataColumn dtcId = dt.Columns.Add("ID");
                    DataColumn dtcName = dt.Columns.Add("NAME");
                    foreach (ItemCombobox item in lstStatus)
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["ID"] = item.Id;
                        newRow["NAME"] = item.Name;
                        dt.Rows.Add(newRow);
                    }
                    DataSet.Tables.Add(dt);
                }
            }
        }

        public override void LoadEmptyData()
        {
            // Builds its command from CAPTAIN_AUDIT_GET_EMPTY_SELECT and the
            // OFFICE_PROGRESS_EMPTY_ORDER_BY key, not from this table's own select and order key.
            string SqlCommand = DataLib.BuildFormatSqlCommand(LibQueryNewHR.CAPTAIN_AUDIT_GET_EMPTY_SELECT, this.TableName, "OFFICE_PROGRESS_EMPTY_ORDER_BY");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(SqlCommand);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Runs after DataTable is set; neither LoadData nor LoadDataByFrkey loads the lookups.
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            string query = DataLib.BuildFormatSqlCommand(LibQueryNewHR.MELTETIX_CUSTOMER_CARD_REWARD_SELECT, this.TableName, "MELTETIX_CUSTOMER_CARD_REWARD_ORDER_BY");
            // Fragments are appended only when the base Condittion is non-empty. WAITTING adds the
            // status fragment and no date range; any other non-empty status adds the fragment plus
            // the range; an empty status adds only the range.
            if(!Condittion.Equals(string.Empty))
            {
                if (!Status_Id.Equals(string.Empty) && Status_Id.Equals(MELTETIX_Status.WAITTING))
                {
                    query += LibQueryNewHR.MELTETIX_CUSTOMER_CARD_REWARD_ORDER_BY_LEAVE_DAY;
                }
                else
                {
                    if (!Status_Id.Equals(string.Empty))
                    {
                        query+= LibQueryNewHR.MELTETIX_CUSTOMER_CARD_REWARD_ORDER_BY_LEAVE_DAY;
                    }
                    // The dates are inlined as text rather than bound. BETWEEN includes both ends,
                    // so rows dated exactly Day_End are returned.
                    string condittion = string.Format(" AND A.FROM_DATE BETWEEN TO_DATE('{0}','YYYY-MM-DD' ) AND TO_DATE('{1}','YYYY-MM-DD')",
                    Functions.ParseDate(Day_Start), Functions.ParseDate(Day_End));
                    query += condittion;
                }
            }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Bound on every call, whichever fragments were appended, including when Status_Id is
            // empty.
            GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS_ID", DbType.String, Status_Id);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // For WAITTING or CHECK the icon comes from RECORD_REWARD_1. Later checks overwrite
            // earlier ones, so any reward of 3 or below ends as IMG_ADD when the row's STATUS_ID
            // is CHECK and IMG_REMOVE otherwise. For example, reward 0 first gets IMG_UPDATE and
            // is then replaced. Rewards above 3 keep the ACTION_ICON the query returned.
            if (Status_Id.Equals(MELTETIX_Status.WAITTING) || Status_Id.Equals(MELTETIX_Status.CHECK))
            {
                foreach (DataRow row in this.DataSet.Tables[TableName].Rows)
                {
                    // RECORD_REWARD_1 is read through ToString and parsed, so it must hold numeric
                    // text. The result must have an ACTION_ICON column, since DataRow's name
                    // indexer throws on an unknown column.
                    if (Convert.ToDecimal(row["RECORD_REWARD_1"].ToString()) == decimal.Zero)
                    {
                        row["ACTION_ICON"] = "IMG_UPDATE";
                    }

                    if (decimal.Zero != Convert.ToDecimal(row["RECORD_REWARD_1"].ToString()))
                    {
                        if (Convert.ToDecimal(row["RECORD_REWARD_1"].ToString()) < new decimal(3))
                        {
                            row["ACTION_ICON"] = "IMG_COMFIRM";
                        }
                    }

                    // Runs last in the loop, so it decides the final icon for every reward of 3 or
                    // below, negatives included.
                    if (Convert.ToDecimal(row["RECORD_REWARD_1"].ToString()) <= new decimal(3))
                    {
                        if (row["STATUS_ID"].ToString().Equals(MELTETIX_Status.CHECK))
                        {
                            row["ACTION_ICON"] = "IMG_ADD";
                        }
                        else
                        {
                            row["ACTION_ICON"] = "IMG_REMOVE";
                        }
                    }
                }
            }
            // For APPROVED, CANCEL or USER_CHECK the icon depends only on each row's STATUS_ID.
            // Rows whose status matches none of the three keep the icon the query returned.
            if (Status_Id.Equals(MELTETIX_Status.APPROVED) || Status_Id.Equals(MELTETIX_Status.CANCEL) || Status_Id.Equals(MELTETIX_Status.USER_CHECK))
            {
                foreach (DataRow row in this.DataSet.Tables[TableName].Rows)
                {
                    if (row["STATUS_ID"].ToString().Equals(MELTETIX_Status.APPROVED))
                    {
                        row["ACTION_ICON"] = "IMG_CHECK_ORANGE_GREEN";
                    }
                    else if (row["STATUS_ID"].ToString().Equals(MELTETIX_Status.CANCEL))
                    {
                        row["ACTION_ICON"] = "IMG_CHECK_ORANGE_RED";

                    }
                    else if (row["STATUS_ID"].ToString().Equals(MELTETIX_Status.USER_CHECK))
                    {
                        row["ACTION_ICON"] = "IMG_USER_CHECK";

                    }
                }
            }

            // An empty Status_Id applies the reward rules and then the status rules, so the status
            // icon wins. For example, reward 2 with STATUS_ID APPROVED goes IMG_COMFIRM, then
            // IMG_REMOVE, then IMG_CHECK_ORANGE_GREEN. A non-empty Status_Id outside all the
            // listed values sets no icons at all.
            if (Status_Id.Equals(string.Empty))
            {
                foreach (DataRow row in this.DataSet.Tables[TableName].Rows)
                {
                    if (Convert.ToDecimal(row["RECORD_REWARD_1"].ToString()) == decimal.Zero)
                    {
                        row["ACTION_ICON"] = "IMG_UPDATE";
                    }

                    if (decimal.Zero != Convert.ToDecimal(row["RECORD_REWARD_1"].ToString()))
                    {
                        if (Convert.ToDecimal(row["RECORD_REWARD_1"].ToString()) < new decimal(3))
                        {
                            row["ACTION_ICON"] = "IMG_COMFIRM";
                        }
                    }

                    if (Convert.ToDecimal(row["RECORD_REWARD_1"].ToString()) <= new decimal(3))
                    {
                        if (row["STATUS_ID"].ToString().Equals(MELTETIX_Status.CHECK))
                        {
                            row["ACTION_ICON"] = "IMG_ADD";
                        }
                        else
                        {
                            row["ACTION_ICON"] = "IMG_REMOVE";
                        }
                    }

                    if (row[FieldName.STATUS_ID].ToString().Equals(MELTETIX_Status.APPROVED))
                    {
                        row["ACTION_ICON"] = "IMG_CHECK_ORANGE_GREEN";
                    }
                    else if (row[FieldName.STATUS_ID].ToString().Equals(MELTETIX_Status.CANCEL))
                    {
                        row["ACTION_ICON"] = "IMG_CHECK_ORANGE_RED";

                    }
                    else if (row[FieldName.STATUS_ID].ToString().Equals(MELTETIX_Status.USER_CHECK))
                    {
                        row["ACTION_ICON"] = "IMG_USER_CHECK";

                    }
                }
            }
            // DataTable is pointed at the filled table only after every icon has been written.
            this.DataTable = this.DataSet.Tables[TableName];
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // Fetches the rows for one FR_KEY into the same DataSet table; it sets no icons and
            // loads no lookups.
            string mySqlCommant = DataLib.BuildFormatSqlCommand(LibQueryNewHR.MELTETIX_CUSTOMER_CARD_REWARD_SELECT_BY_FRKEY, this.TableName,
                "MELTETIX_CUSTOMER_CARD_REWARD_ORDER_BY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mySqlCommant);
            // fr_key is bound as a string-typed parameter as given, whatever its runtime type.
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.String, fr_key);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}
