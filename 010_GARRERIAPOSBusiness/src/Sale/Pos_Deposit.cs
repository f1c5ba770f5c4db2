/*
 * Loads, creates and describes deposit rows for one sale transaction on top of ObjectBase. The
 * constructors call LoadData, which reads POS_DEPOSIT joined to DM_ITEM for the current Tran_Id,
 * and then LoadFields, which declares the column types. LoadData ends in LoadOtherDm, so the item,
 * organization and partner-detail lookup tables sit in the same DataSet. AddNew stamps new rows
 * with the held transaction id, and SetRole builds the permission key from it, so Tran_Id should
 * be set before either is used.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;

namespace GARRERIA.POSBusiness.Sale
{
    public class Pos_Deposit : ObjectBase
    {
        // Biến lưu trữ id phiếu bán hàng 
        private string mTran_Id;

        // Overloading phương thức khởi tạo
        public Pos_Deposit(GARRERIAMain ftsmain)
            : base(ftsmain, "Pos_Deposit")
        {
            // No transaction id is set here, so LoadData binds an empty string for TRAN_ID.
            LoadData();
            LoadFields();
        }
        public Pos_Deposit(GARRERIAMain ftsmain, String tran_id)
            : base(ftsmain, "Pos_Deposit")
        {
            // Assigned before LoadData because the query's TRAN_ID parameter is read from Tran_Id.
            mTran_Id = tran_id;
            LoadData();
            LoadFields();
        }
        public Pos_Deposit(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pos_Deposit")
        {
            // With isempty true no query runs; only the field list is built.
            if (!isempty) LoadData();
            LoadFields();
        }
        public Pos_Deposit(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Pos_Deposit")
        {
            // The supplied DataSet goes to the base constructor, so no query runs here.
            LoadFields();
        }
        #region Properties
        public String Tran_Id
        {
            get { return mTran_Id; }
            set { mTran_Id = value; }
        }

        #endregion

        #region Public methods
        // Overriding các phương thức cha
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPOSIT_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPOSIT_PRICE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPOSIT_RETURN", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
            // PR_KEY is the only field passed true as the last argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));

            // ITEM_NAME is not a POS_DEPOSIT column; it comes from the DM_ITEM join in LoadData
            // and from the blank alias in LoadEmptyData, and is listed here as excluded.
            ExcludedFieldList = "ITEM_NAME";
        }
        /// <summary>
        /// Thêm mới một đơn hàng
        /// </summary>
        public override DataRow AddNew()
        {
            // Takes the row from base.AddNew, then sets TRAN_ID so the new row belongs to the
            // transaction this object holds.
            DataRow row = base.AddNew();
            row["TRAN_ID"] = mTran_Id;
            return row;
        }

        public override void LoadData()
        {
            // The INNER JOIN drops any deposit row whose ITEM_ID has no match in DM_ITEM.
            string sql = @"SELECT POS_DEPOSIT.*,DM_ITEM.ITEM_NAME 
                            FROM  POS_DEPOSIT INNER JOIN 
                                            DM_ITEM ON POS_DEPOSIT.ITEM_ID = DM_ITEM.ITEM_ID";
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    sql += " where TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " AND " + Condittion + " AND " + GetOrganizationFilter();
                }
                else
                {
                    // Without the organization filter, the clause is whatever
                    // IdManager.GetStringValue returns for TableNameOrig and the user's
                    // organization, appended as text.
                    sql += " where TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " AND " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    sql += " where TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " AND " + GetOrganizationFilter();
                }
                else
                {
                    sql += " where TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }
            }

            // Sorts only when IdField is non-empty; otherwise row order is left to the database.
            if (IdField.Length > 0)
            {
                sql += " order by " + IdField;
            }

            // Clears existing rows first so rows from an earlier load do not stay alongside the
            // new ones.
            if (DataTable != null) DataTable.Clear();

            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // A null Tran_Id is bound as an empty string, so the query then matches only rows
            // whose TRAN_ID is empty.
            GARRERIAMain.DbMain.AddInParameter(cm, "TRAN_ID", DbType.String, Tran_Id ?? string.Empty);
            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
            
            LoadOtherDm();
        }
        //Load dữ liệu rỗng
        public override void LoadEmptyData()
        {
            // Load dữ liệu trong bảng Pos_Deposit ra
            String sql = "select *, '' as ITEM_NAME from POS_DEPOSIT where 1=0";

            // The 1=0 condition returns no rows but gives the table POS_DEPOSIT's columns plus a
            // blank ITEM_NAME, the same shape LoadData produces.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
            // Unlike LoadData, this assigns DataTable from the DataSet explicitly after loading.
            base.DataTable = DataSet.Tables[TableName];

            LoadOtherDm();

        }
        // Load dữ liệu theo id thứ tự bắt đầu của dòng con được chọn
        public override void LoadDataByID(object idvalue)
        {
            // Filters only by IdField; unlike LoadData it applies no TRAN_ID, Condittion or
            // organization filter.
            string sql = @"SELECT POS_DEPOSIT.*,DM_ITEM.ITEM_NAME 
                            FROM  POS_DEPOSIT INNER JOIN 
                                            DM_ITEM ON POS_DEPOSIT.ITEM_ID = DM_ITEM.ITEM_ID 
                            WHERE " + IdField + " = " + GARRERIAMain.BuildParameterName(IdField);

            if (DataTable != null) DataTable.Clear();

            DbCommand cm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter is named after IdField and typed with IdFieldType, so idvalue must fit
            // that type.
            GARRERIAMain.DbMain.AddInParameter(cm, IdField, IdFieldType, idvalue);
           
            GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
        // Thiết lập quyền cho table POS_Deposit
        public override void SetRole()
        {
            // The permission key is "TRAN_" plus Tran_Id under "POS"; with Tran_Id null the
            // concatenation gives just "TRAN_".
            GARRERIAFunction = new Base.Security.GARRERIAFunction("TRAN_" + Tran_Id, "POS",true, true, true, true, false);
        }

        // Thực hiện việc cài đặt reload lại các relation DM_ITEM, DM_PR_DETAIL
        public override void LoadOtherDm()
        {
            // Each lookup loads only when missing from the DataSet, so repeated loads reuse it;
            // DM_PR_DETAIL uses 0=1, giving an empty table with just its columns, while DM_ITEM
            // and DM_ORGANIZATION load all rows.
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS", "0=1");
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "1=1");
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", "1=1");
        }
        // Tạo lại các relation table
        public override void RefreshDm()
        {
            // Reloads organizations and items unconditionally; DM_PR_DETAIL is not reloaded here.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "1=1");
        }
        #endregion

    }

}
