/*
 * Loads rows of the POS_SALE_VIEW_GAS view into the shared DataSet and adds the lookup tables that
 * go with them. Each constructor sets the optional transaction id and partner id first, then calls
 * LoadData (unless an empty or supplied DataSet is wanted) and LoadFields. LoadData,
 * LoadData_History and LoadDataByID each build a query, clear the current table, fill the DataSet
 * table named after the view, re-point DataTable at it and call LoadOtherDm. LoadData and
 * LoadData_History also append a per-organization partner filter from IdManager to their query.
 * LoadData only filters by partner when Pr_Detail_Id is set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.POSBusiness.Sale
{
    /// <summary>
    /// Class phiếu xuất hàng - POS_SALE
    /// </summary>
    public class Pos_Sale_View_Gas : ObjectBase
    {
        #region
        /// <summary>
        /// Backs Tran_Id; AddNew copies it into each new row's TRAN_ID and SetRole builds the
        /// function id from it, but no query here filters by it. It stays null when a constructor
        /// without a tran_id argument is used.
        /// </summary>
        private string mTran_Id;
        /// <summary>
        /// Sub Class
        /// </summary>
        public string Tran_Id
        {
            get { return mTran_Id; }
            set { mTran_Id = value; }
        }
        /// <summary>
        /// When non-empty, LoadData narrows the rows to this partner through a bound parameter; the
        /// default empty string means no partner narrowing beyond the organization filter.
        /// </summary>
        public string Pr_Detail_Id = string.Empty;
        #endregion

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain">Control quản lí GARRERIA</param>
        public Pos_Sale_View_Gas(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "POS_SALE_VIEW_GAS")
        {
            // Nạp bảng phiếu xuất hàng
            this.LoadData();

            // Lấp đầu dữ liệu
            this.LoadFields();
        }
        /// <summary>
        /// The transaction id is stored before loading so that later AddNew calls stamp it; the
        /// rows loaded are the same as with the plain constructor.
        /// </summary>
        public Pos_Sale_View_Gas(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, "POS_SALE_VIEW_GAS")
        {
            mTran_Id = tran_id;
            // Nạp bảng phiếu xuất hàng
            this.LoadData();

            // Lấp đầu dữ liệu
            this.LoadFields();
        }
        /// <summary>
        /// Pr_Detail_Id must be assigned before LoadData, because LoadData reads it to decide
        /// whether to add the partner condition and its parameter.
        /// </summary>
        public Pos_Sale_View_Gas(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tran_id, string pr_detail_id)
            : base(ftsmain, "POS_SALE_VIEW_GAS")
        {
            mTran_Id = tran_id;
            Pr_Detail_Id = pr_detail_id;
            // Nạp bảng phiếu xuất hàng
            this.LoadData();

            // Lấp đầu dữ liệu
            this.LoadFields();
        }
        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain">Control quản lí GARRERIA</param>
        /// <param name="isempty">Có nạp bảng không</param>
        public Pos_Sale_View_Gas(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "POS_SALE_VIEW_GAS", true)
        {
            // With isempty true no rows are queried here, but LoadFields still runs so the field
            // list is ready for use.
            if (!isempty)
            {
                // Nạp bảng phiếu xuất hàng
                this.LoadData();
            }

            // Lấp đầu dữ liệu
            this.LoadFields();
        }

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain">Control quản lí GARRERIA</param>
        /// <param name="ds">Dataset</param>
        public Pos_Sale_View_Gas(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "POS_SALE_VIEW_GAS")
        {
            // Lấp đầu dữ liệu
            this.LoadFields();
        }

        /// <summary>
        /// Load vào cấu trúc trường
        /// </summary>
        public override void LoadFields()
        {
            // A new list is built on every call, so calling it again replaces the field list
            // rather than adding to it. Each entry gives a column name and its DbType; PR_KEY_CTU
            // and PR_KEY are the only entries passed the extra true argument.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_CTU", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Boolean));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TRAN_NO", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TRAN_DATE", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TRAN_SERIE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT_DATE", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_ID_RECEIVE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MARKET_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_OP_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SOURCE_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENCY_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTACT_PERSON", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_FILE_NUMBER", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_METHOD_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_TERM_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_DATE", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ORDER", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LOT_NO", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANU_DATE", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECEIVE_DATE", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPIRED_TERM", DbType.Int32));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPIRED_DATE", DbType.Date));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID_WH", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_ID_EXTRA", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WARRANTY_PERIOD", DbType.Int32));
            // Quantities, prices, amounts and rates in this list are all declared as
            // DbType.Currency, not as integer or double types.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_EXTRA", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY_WH", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_ORIG", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_WH", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_ORIG", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_INCOME_AMOUNT_ORIG", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_INCOME_AMOUNT", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_RATE", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPORT_TAX_RATE", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPORT_TAX_AMOUNT_ORIG", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPORT_TAX_AMOUNT", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_RATE", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_COST_ORIG", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_COST", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_COMMISSION_RATE", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_COMMISSION_ORIG", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_COMMISSION", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FIXED_UNIT_PRICE", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FIXED_AMOUNT", DbType.Currency));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CYCLE_USER", DbType.Int16));
        }

        /// <summary>
        /// Thêm 1 dòng mới vào bảng
        /// </summary>
        /// <returns>Trả về 1 hàng mới</returns>
        public override DataRow AddNew()
        {
            // base.AddNew creates the row; the stored transaction id is then written into TRAN_ID
            // before the row is returned.
            DataRow newrow = base.AddNew();
            newrow["TRAN_ID"] = this.mTran_Id;

            //// Trả về hàng mới
            return newrow;
        }

        /// <summary>
        /// Nạp bảng phiếu
        /// </summary>
        public override void LoadData()
        {
            // Gets a SQL condition string for partners from IdManager, keyed by the DM_PR_DETAIL
            // table and the user's organization id. It is pasted after AND in the query, so it
            // must be a complete boolean condition.
            string filterprdetail = this.GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", this.GARRERIAMain.UserInfo.OrganizationID);
            // The replacement is plain text and hits every occurrence, so a condition such as
            // "PR_DETAIL_ID IN (...)" becomes "POS_SALE_VIEW_GAS.PR_DETAIL_ID IN (...)" and names
            // the view's column directly.
            filterprdetail = filterprdetail.Replace("PR_DETAIL_ID", "POS_SALE_VIEW_GAS.PR_DETAIL_ID");
            // Only lines whose ITEM_ID starts with '12' and whose ITEM_OP_ID starts with '11' are
            // selected, and the partner condition is ANDed on.
            string sql = @"SELECT POS_SALE_VIEW_GAS.* FROM POS_SALE_VIEW_GAS  where ITEM_ID LIKE '12%' and ITEM_OP_ID LIKE '11%' AND " + filterprdetail + "";
            if (Pr_Detail_Id != string.Empty)
            {
                // The placeholder comes from BuildParameterName, so its prefix matches the
                // database provider; the parameter added below must use the same "PR_DETAIL_ID"
                // name and the same condition, or the command will be short of a value.
                sql = sql + " AND POS_SALE_VIEW_GAS.PR_DETAIL_ID = " + this.GARRERIAMain.BuildParameterName("PR_DETAIL_ID");
            }
            // Newest transactions come first.
            sql += " order by TRAN_DATE desc";
            // Xóa các dòng trước đó
            if (this.DataTable != null)
            {
                // Rows from an earlier load are removed first, because filling into an existing
                // table by name would otherwise add to it.
                this.DataTable.Clear();
            }
            // Nạp vào Dataset
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Same test as when the SQL was built, so the parameter is bound exactly when its
            // placeholder is in the text.
            if (Pr_Detail_Id != string.Empty)
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, Pr_Detail_Id);
            }
            // Fills the table named after the view inside the shared DataSet; on the first load
            // this table may not exist yet, hence the re-point on the next line.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookup tables are added after the main table so LoadOtherDm sees the current
            // DataSet.
            this.LoadOtherDm();
        }
        /// <summary>
        /// Loads the sale lines of one partner. A non-empty top limits them to the lines of that
        /// partner's latest top POS_SALE headers, and an empty top returns all of them.
        /// </summary>
        public void LoadData_History(String top, String pr_detail_id)
        {
            string filterprdetail = this.GARRERIAMain.IdManager.GetStringValue("DM_PR_DETAIL", this.GARRERIAMain.UserInfo.OrganizationID);
            filterprdetail = filterprdetail.Replace("PR_DETAIL_ID", "POS_SALE_VIEW_GAS.PR_DETAIL_ID");
            // One placeholder name is used in the subquery and the outer WHERE, and it is bound
            // once below with pr_detail_id.
            string prdetailparam = this.GARRERIAMain.BuildParameterName("PR_DETAIL_ID");
            string sql = @"SELECT POS_SALE_VIEW_GAS.* FROM POS_SALE_VIEW_GAS ";
            if (top != string.Empty)
            {
                // The subquery takes the PR_KEY of the partner's most recent top POS_SALE headers
                // by TRAN_DATE. Each view line is joined on FR_KEY, and the IS NOT NULL test drops
                // lines with no match, so the LEFT JOIN keeps only those headers' lines. For
                // example, top "5" gives just the lines of the five newest sales. Both branches
                // keep only ITEM_CLASS_ID '01'.
                sql = sql + " LEFT JOIN (SELECT TOP (" + this.GARRERIAMain.BuildParameterName("TOP_ROWS") + ") PR_KEY FROM POS_SALE WHERE PR_DETAIL_ID = " + prdetailparam + " ORDER BY TRAN_DATE DESC ) TBL " +
                    "ON POS_SALE_VIEW_GAS.FR_KEY = TBL.PR_KEY " +
                    "where TBL.PR_KEY IS NOT NULL AND PR_DETAIL_ID = " + prdetailparam +
                    " AND ITEM_CLASS_ID = '01'";
            }
            else
            {
                // Without a limit, every line of the partner with ITEM_CLASS_ID '01' is selected.
                sql = sql + " where PR_DETAIL_ID = " + prdetailparam +
                    " AND ITEM_CLASS_ID = '01'";
            }

            // TRAN_ID is limited to the list held in the system variable
            // TRAN_ID_POS_SALE_VIEW_GAS. Functions.PopulateString turns it into the text after IN,
            // so its result must be a parenthesized list. The organization partner condition is
            // then ANDed on.
            sql = sql + " AND TRAN_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(this.GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_POS_SALE_VIEW_GAS").ToString()) +
                " AND " + filterprdetail + "";
            sql += " order by TRAN_DATE desc";
            // Xóa các dòng trước đó
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // Nạp vào Dataset
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // pr_detail_id is bound in both branches, because both branches use the placeholder.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
            if (top != string.Empty)
            {
                // top is bound as an Int32 parameter, so it must be whole-number text such as
                // "10".
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "TOP_ROWS", DbType.Int32, top);
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// Nạp bảng không dữ liệu
        /// </summary>
        public override void LoadEmptyData()
        {
            // The 1=0 condition returns no rows but still brings the view's columns, giving an
            // empty table with the right schema.
            string select = "select * from POS_SALE_VIEW_GAS where 1=0";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(select), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Rows.Find, as used in Get_Img_Item, needs a primary key on the table; this method
            // sets it on PR_KEY.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["PR_KEY"] };
            this.LoadOtherDm();
        }

        /// <summary>
        /// Nạp dữ liệu vào bảng tạm dựa vào giá trị của trường ID
        /// </summary>
        /// <param name="idvalue">Giá trị của trường ID</param>
        public override void LoadDataByID(object idvalue)
        {
            // IdField and IdFieldType come from the base class; the id value is passed as a bound
            // parameter named after the field.
            string sql = "SELECT POS_SALE_VIEW_GAS.* FROM  POS_SALE_VIEW_GAS " +
                " WHERE " + this.IdField + " = " + this.GARRERIAMain.BuildParameterName(this.IdField);

            // Xóa các dòng trước đó
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            // Nạp vào Dataset
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }


        /// <summary>
        /// Lập function cho đối tượng nghiệp vụ
        /// </summary>
        public override void SetRole()
        {
            // The function id is "TRAN_" followed by Tran_Id under the "POS" module, so a null
            // Tran_Id gives just "TRAN_". The five flags are passed as they are.
            this.GARRERIAFunction = new GARRERIAFunction("TRAN_" + this.Tran_Id, "POS", true, true, true, true, false);
        }

        /// <summary>
        /// Nạp các danh mục khác
        /// </summary>
        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookup tables are added to the DataSet.
            if (this.NoDanhmuc)
            {
                return;
            }

            // Each lookup is loaded only if the DataSet does not yet hold a table of that name, so
            // repeated loads and a shared DataSet do not query it again.
            if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The "0=1" filter loads DM_PR_DETAIL with its two columns but no rows.
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            }

            if (this.DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
            {
                // Warehouses and items are limited to ACTIVE=1; organizations use "1=1", so every
                // organization is loaded along with its parent and type.
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");
            }

            if (this.DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,UNIT_ID", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
        }

        /// <summary>
        /// Nạp danh mục khac
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, these three lookups are reloaded without checking whether they
            // exist. DM_PR_DETAIL is not refreshed here.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,UNIT_ID", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
        }

        /// <summary>
        /// Finds a loaded row by its primary key and returns its ITEM_IMAGE bytes, or null when no
        /// row has that key.
        /// </summary>
        public byte[] Get_Img_Item(string pr_key)
        {
            DataRow _row = this.DataTable.Rows.Find(pr_key);
            if (_row != null)
            {
                // The cast needs ITEM_IMAGE to hold a byte array; a DBNull value is not mapped to
                // null here.
                return (byte[])_row["ITEM_IMAGE"];
            }
            return null;
        }
    }
}
