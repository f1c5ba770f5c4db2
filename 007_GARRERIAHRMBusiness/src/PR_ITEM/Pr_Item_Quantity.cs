/*
 * Loads, checks and stamps rows of the pr_spip table, which holds money, quantity and count
 * figures per spii_ID for each date within the StartDate–EndDate period. Callers set StartDate and
 * EndDate before LoadData, AddNew or the copy procedure runs, because the query filters on them
 * and new rows take StartDate as their date. CheckBusinessRules validates added and modified rows
 * and writes the audit columns before a save. The pr_spic lookup table is added to the same
 * DataSet on demand. CreateNewItemQuantityFromPreMonth_SP runs a stored procedure for the period
 * and reloads only when it reports no error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    //Quản lý số lượng thu chi trong tháng theo từng hạng mục
    public class Pr_Item_Quantity : ObjectBase
    {
        public DateTime StartDate;
        /// <summary>
        /// Inclusive upper bound of the period. The query binds it as Date, but the stored
        /// procedure receives it as DateTime.
        /// </summary>
        public DateTime EndDate;

        #region Constructor
        /// <summary>
        /// Loads at once, before a caller can set StartDate or EndDate. Both are still
        /// DateTime.MinValue here, so this first query covers only that date.
        /// </summary>
        public Pr_Item_Quantity(GARRERIAMain ftsmain)
            : base(ftsmain, "pr_spip")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true, no rows are queried and the caller fills the table later, for example
        /// through LoadEmptyData. LoadFields runs in both cases.
        /// </summary>
        public Pr_Item_Quantity(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "pr_spip")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Works on a DataSet the caller already holds, so no query runs here.
        /// </summary>
        public Pr_Item_Quantity(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "pr_spip")
        {
            LoadFields();
        }
        public Pr_Item_Quantity(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "pr_spip")
        {
            LoadFields();
        }
        #endregion

        public override void LoadFields()
        {
            // Registers each column with its DbType and a flag. The flag is true for the first six
            // entries only: date, spii_ID, spic_ID and the three Q figures.
            FieldCollection = new List<FieldInfo>
            {
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spip_Date", DbType.Date, true),// Ngày thu chi
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spii_ID", DbType.AnsiString, true),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spic_ID", DbType.AnsiString, true),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spip_QMoney", DbType.Decimal, true),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spip_QQty", DbType.Decimal, true),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spip_QTimes", DbType.Decimal, true),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spip_QMemo", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spip_Description", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spip_Order", DbType.Decimal, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spip_PRIGroup", DbType.AnsiString, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spip_Sys", DbType.Boolean, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spip_Status", DbType.Decimal, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "spip_Lock", DbType.Boolean, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "prip_Org", DbType.AnsiString, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "angp_ID", DbType.AnsiString, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Adt_InputUser", DbType.AnsiString, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Adt_InputDate", DbType.DateTime, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Adt_Local_network", DbType.String, false),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Adt_Isnull", DbType.String, false),
            };
            // spic_ID is named here even though LoadData still selects it and it is registered
            // above.
            ExcludedFieldList = "spic_ID";
        }

        public override void LoadEmptyData()
        {
            // The always-false filter returns no rows but gives the table every pr_spip column.
            // New rows can then be added without loading existing data.
            string sql = @"select * from pr_spip
                                    where 0 = 1";
            DbCommand dbcmd = (this.GARRERIAMain as GARRERIAMainBase).DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(dbcmd);
        }

        public override void LoadData()
        {
            // Between is inclusive at both ends. For example, a 1 March start and a 31 March end
            // loads both of those days. Rows whose Adt_Isnull is not 0 are left out.
            string sql = @"select   spip_Date,
                                    spii_ID,
                                    spic_ID,
                                    spip_QMoney,
                                    spip_QQty,
                                    spip_QTimes,
                                    spip_QMemo,
                                    spip_Description,
                                    spip_Order,
                                    spip_PRIGroup,
                                    spip_Sys,
                                    spip_Status,
                                    spip_Lock,
                                    prip_Org,
                                    angp_ID,
                                    Adt_InputUser,
                                    Adt_InputDate,
                                    Adt_Local_network,
                                    Adt_Isnull 
                                    from pr_spip
                                    where spip_Date between @spip_Date1 and @spip_Date2
                                    and Adt_Isnull=0";
            DbCommand dbcmd = (this.GARRERIAMain as GARRERIAMainBase).DbMain.GetSqlStringCommand(sql);
            (this.GARRERIAMain as GARRERIAMainBase).DbMain.AddInParameter(dbcmd, "@spip_Date1", DbType.Date, this.StartDate);
            (this.GARRERIAMain as GARRERIAMainBase).DbMain.AddInParameter(dbcmd, "@spip_Date2", DbType.Date, this.EndDate);
            LoadDataByCommand(dbcmd);
        }

        public override void LoadOtherDm()
        {
            // Loads pr_spic only when the DataSet lacks it, so repeated calls never add a second
            // copy.
            if (DataSet.Tables.IndexOf("pr_spic") < 0) //pr_spic: mã, tên hiện thị s.l thu chi trong tháng của hạng mục
            {
                DataTable dtDm = (this.GARRERIAMain as GARRERIAMainBase).TableManager.LoadLocalizedTable(this.DataSet, "pr_spic", "Name", "Code");
            }
        }

        public override void LoadOtherDm(string tablename)
        {
            // Any other table name is ignored.
            if (tablename.Equals("pr_spic"))
            {
                if (DataSet.Tables.IndexOf("pr_spic") < 0)
                {
                    DataTable dtDm = (this.GARRERIAMain as GARRERIAMainBase).TableManager.LoadLocalizedTable(this.DataSet, "pr_spic", "Name", "Code");
                }
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this calls the loader with no check that pr_spic is already
            // present.
            DataTable dtDm = (this.GARRERIAMain as GARRERIAMainBase).TableManager.LoadLocalizedTable(this.DataSet, "pr_spic", "Name", "Code");
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int line = 2;
            string userid = (this.GARRERIAMain as GARRERIAMainBase).UserInfo.UserID;
            string local_network = (this.GARRERIAMain as GARRERIAMainBase).UserInfo.Local_network;
            // Server time is read once, so every row added in this pass gets the same
            // Adt_InputDate.
            DateTime nowDate = Functions.GetDateTimeServer(this.GARRERIAMain);
            foreach (DataRow row in DataTable.Rows)
            {
                //Kiểm tra khi Add hoặc Edit
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    // DBNull.ToString() gives an empty string, so a null spii_ID is rejected just
                    // like a blank one. The first failing row throws, and audit columns already
                    // set on earlier rows are kept.
                    if (string.IsNullOrEmpty(row["spii_ID"].ToString().Trim())) 
                    {
                        throw new GARRERIAException(GARRERIAErrorMessage.GetErrorMessage(ErrorCode.ERR_20002), "spii_ID", line, "pr_spip");
                    }
                    
                    // Zero passes, while a value such as -5 throws ERR_1 against spip_QMoney.
                    if (Convert.ToDouble(row["spip_QMoney"].ToString().Trim()) < 0)
                    {
                        throw new GARRERIAException(GARRERIAErrorMessage.GetErrorMessage(ErrorCode.ERR_1), "spip_QMoney", line, "pr_spip");
                    }
                }

                // Added rows get the user, time and network stamps. Modified rows get only the
                // user, so their Adt_InputDate keeps its earlier value.
                if (row.RowState == DataRowState.Added)
                {
                    row["Adt_InputUser"] = userid;
                    row["Adt_InputDate"] = nowDate;
                    row["Adt_Local_network"] = local_network;
                }
                if (row.RowState == DataRowState.Modified)
                {
                    row["Adt_InputUser"] = userid;
                }
                line = line + 1;
            }
        }

        /// <summary>
        /// LoadData's select has no spip_EndDate column, so after it only spip_Date is set. The
        /// EndDate branch can only apply when the table came from a query that includes such a
        /// column.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row["spip_Date"] = StartDate;
            if (row.Table.Columns.Contains("spip_EndDate"))
                row["spip_EndDate"] = EndDate;
            return row;
        }

        #region Create New pr_item_quantity
        /// <summary>
        /// Purpose: Tạo chi tiết SL thu chi hạng mục trong tháng từ tháng trước
        /// </summary>
        /// <param name="errorSQL">Lỗi trả về từ thủ tục</param>
        public void CreateNewItemQuantityFromPreMonth_SP(out string errorSQL)
        {
            try
            {
                // The text is a procedure name, so the command type is switched to StoredProcedure
                // below.
                string sql = @"pr_Item_Quantity_Copy_To_This_Month_SP";
                DbCommand dbcmd = (this.GARRERIAMain as GARRERIAMainBase).DbMain.GetSqlStringCommand(sql);
                dbcmd.CommandType = CommandType.StoredProcedure;
                (this.GARRERIAMain as GARRERIAMainBase).DbMain.AddInParameter(dbcmd, "@StartDate", DbType.DateTime, this.StartDate);
                (this.GARRERIAMain as GARRERIAMainBase).DbMain.AddInParameter(dbcmd, "@EndDate", DbType.DateTime, this.EndDate);
                (this.GARRERIAMain as GARRERIAMainBase).DbMain.AddInParameter(dbcmd, "@UserID", DbType.AnsiString, (this.GARRERIAMain as GARRERIAMainBase).UserInfo.UserID);
                (this.GARRERIAMain as GARRERIAMainBase).DbMain.AddInParameter(dbcmd, "@Local_network", DbType.String, (this.GARRERIAMain as GARRERIAMainBase).UserInfo.Local_network);
                (this.GARRERIAMain as GARRERIAMainBase).DbMain.AddOutParameter(dbcmd, "@outErrorSQL", DbType.String, 255);
                int intCountCopyPreMonthQuantity = (this.GARRERIAMain as GARRERIAMainBase).DbMain.ExecuteNonQuery(dbcmd);
                // The procedure reports failure through this output parameter of up to 255
                // characters. An empty value means success.
                errorSQL = dbcmd.Parameters["@outErrorSQL"].Value.ToString();

                // Reloads only on success, so the table then shows whatever rows the procedure
                // wrote for the period.
                if (string.IsNullOrEmpty(errorSQL)) 
                {
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                // errorSQL is empty here, just as on success, and no reload happens. The failure
                // shows only through ExceptionManager, not through this output value.
                errorSQL = string.Empty;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion
    }
}
