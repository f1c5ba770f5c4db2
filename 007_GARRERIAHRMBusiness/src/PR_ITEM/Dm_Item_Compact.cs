using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Dm_Item_Compact : ObjectBase
    {
        private string _item_ID = string.Empty;

        #region Contructors

        /// <summary>
        /// Phương thức khởi tạo
        /// </summary>
        /// <param name="ftsmain">Biến tham chiếu đến control chính</param>
        public Dm_Item_Compact(GARRERIAMain ftsmain) : base(ftsmain, @"Dm_Item_Compact")
        {
            // Data is loaded before the field list is built.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Phương thức khởi tạo
        /// </summary>
        /// <param name="ftsmain">Biến tham chiếu đến control chính</param>
        /// <param name="isempty"></param>
        public Dm_Item_Compact(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, @"Dm_Item_Compact")
        {
            // Passing true skips loading data but still builds the field list, giving an empty
            // entity ready for input.
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Phương thức khởi tạo
        /// </summary>
        /// <param name="ftsmain">Biến tham chiếu đến control chính</param>
        /// <param name="ds">Biến tham chiếu tới DataSet đang dùng</param>
        public Dm_Item_Compact(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, @"Dm_Item_Compact")
        {
            // The DataSet argument is not passed to the base constructor here, so only the field
            // list is built.
            LoadFields();
        }

        /// <summary>
        /// Phương thức khởi tạo
        /// </summary>
        /// <param name="ftsmain">Biến tham chiếu đến control chính</param>
        /// <param name="ds">Biến tham chiếu tới DataSet đang dùng</param>
        /// <param name="tablename">Tên của bảng muốn load dữ liệu</param>
        public Dm_Item_Compact(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, @"Dm_Item_Compact")
        {
            LoadFields();
        }

        #endregion Contructors

        #region Define properties

        public string Item_ID { get { return _item_ID; } set { _item_ID = value; } }

        #endregion

        #region Defile methods

        /// <summary>
        /// Phương thức load thông tin các field dữ liệu của bảng và tạo sẵn các trường hợp lệ
        /// </summary>
        public override void LoadFields()
        {
            // The field list is rebuilt from scratch on each call, so repeated calls do not add
            // duplicates.
            FieldCollection = new List<FieldInfo>();
            // Identifier and code fields use AnsiString while names and remarks use String, which
            // can hold Unicode text.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Item_ID", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Item_Name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Item_Remark", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Item_Type", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Item_Group", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Account_Group_ID", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Unit_ID", DbType.AnsiString));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Start_Date", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"End_Date", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Order_Number", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, @"Active", DbType.Decimal));
        }

        /// <summary>
        /// Load data of other tables
        /// </summary>
        public override void LoadOtherDm()
        {
            // The unit lookup table is created only when the DataSet does not have it yet, so
            // repeated calls do not add it twice.
            if (DataSet.Tables.IndexOf("Sa_Unit") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sa_Unit", "Unit_ID", "Unit_Name");
            }
        }

        /// <summary>
        /// Phương thưc cập nhật lại dữ liệu của bảng danh mục nhóm doanh nghiệp sau khi dữ liệu của bảng này thay đổi vào DB
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this always creates the unit table, with no check for an
            // existing one.
            DataTable parenttable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sa_Unit", "Unit_ID", "Unit_Name");
        }

        /// <summary>
        /// Phương thức kiểm tra bảng đã nhập thông tin vào các control trên form nhập hợp lệ chưa?
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first, and their exceptions stop the item checks.
            base.CheckBusinessRules();

            // rownum counts only rows that are not deleted, so the row number in an error is the
            // position among live rows rather than the index in DataTable.Rows.
            int rownum = 0;
            foreach (DataRow r in DataTable.Rows)
            {
                // Reading fields of a deleted row throws, so deleted rows are skipped.
                if (r.RowState != DataRowState.Deleted)
                {
                    //Kiểm tra mã mặt hàng
                    if (string.IsNullOrEmpty(r["Item_ID"].ToString().Trim()))
                    {
                        throw new GARRERIAException(null, @"CheckValid_NotEmpty", TableName, "Item_ID", rownum);
                    }

                    //Kiểm tra tên mặt hàng
                    if (string.IsNullOrEmpty(r["Item_Name"].ToString().Trim()))
                    {
                        throw new GARRERIAException(null, @"CheckValid_NotEmpty", TableName, "Item_Name", rownum);
                    }

                    // Item_Remark is required too, not only the ID and name.
                    if (string.IsNullOrEmpty(r["Item_Remark"].ToString().Trim()))
                    {
                        throw new GARRERIAException(null, @"CheckValid_NotEmpty", TableName, "Item_Remark", rownum);
                    }

                    //Phục vụ kiểm tra giá trị không bé hơn 0
                    decimal itemValue;
                    if (decimal.TryParse(r["Item_Type"].ToString().Trim(), out itemValue) && itemValue < 0)
                    {
                        throw new GARRERIAException(null, @"CheckValid_ValueNotSmaller0", TableName, "Item_Type", rownum);
                    }

                    if (decimal.TryParse(r["Item_Group"].ToString().Trim(), out itemValue) && itemValue < 0)
                    {
                        throw new GARRERIAException(null, @"CheckValid_ValueNotSmaller0", TableName, "Item_Group", rownum);
                    }

                    // The counter is advanced only after all checks pass, since the first failure
                    // throws and ends the loop.
                    rownum += 1;
                }
            }
        }
        #endregion
    }
}
