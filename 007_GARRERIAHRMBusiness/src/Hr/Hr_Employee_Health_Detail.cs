/*
 * Defines the four health-certificate status codes and turns them into localized Id/Name pairs,
 * either as a list or as a two-column DataTable. Hr_Employee_Health_Detail is a data object over
 * the hr_Employee_Health_Detail table. Its constructor loads rows unless isempty is true, then
 * declares the field schema. LoadData filters by Fr_Key only when Fr_Key is non-empty, so callers
 * set Fr_Key and call LoadData again to get one parent's rows. LoadEmptyData fetches only the
 * column layout and then the lookup tables.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{

    #region SubClasses
    public static class Hr_Employee_Health_Status
    {
        /// <summary>
        /// GetStatusCertificate builds each localization key by appending the code to
        /// "Hr_Employee_Health_Status_", so LOAI1 gives "Hr_Employee_Health_Status_loai1".
        /// </summary>
        public static string LOAI1 = "loai1";
        public static string LOAI2 = "loai2";
        public static string LOAI3 = "loai3";
        public static string LOAI4 = "loai4";

        public static List<ItemCombobox> GetStatusCertificate(GARRERIAMain garreriaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox(LOAI1, garreriaMain.ResourceManager.GetLocalizedText("Hr_Employee_Health_Status_" + LOAI1, "Chưa có giấy chứng nhận")),
                new ItemCombobox(LOAI2, garreriaMain.ResourceManager.GetLocalizedText("Hr_Employee_Health_Status_" + LOAI2, "Đã có giấy chứng nhận")),
                new ItemCombobox(LOAI3, garreriaMain.ResourceManager.GetLocalizedText("Hr_Employee_Health_Status_" + LOAI3, "Sắp hết hạn")),
                new ItemCombobox(LOAI4, garreriaMain.ResourceManager.GetLocalizedText("Hr_Employee_Health_Status_" + LOAI4, "Hết hạn"))
            };
        }

        /// <summary>
        /// Produces four rows in LOAI1 to LOAI4 order, one per status. Id and Name are added
        /// without a type, so both are string columns.
        /// </summary>
        public static DataTable Dm_Status_Certificate(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> lst = GetStatusCertificate(ftsmain);
            DataTable dt = new DataTable("Status_Certificate");
            DataColumn colMa = dt.Columns.Add("Id");
            DataColumn colTen = dt.Columns.Add("Name");
            foreach (var item in lst)
            {
                DataRow row = dt.NewRow();
                row["Id"] = item.Id;
                row["Name"] = item.Name;
                dt.Rows.Add(row);
            }
            return dt;
        }
    }

    #endregion SubClasses
    public class Hr_Employee_Health_Detail : ObjectBase
    {
        public DataTable DataTableTmp;

        public string Fr_Key = string.Empty;

        public string TableNameTmp = string.Empty;

        /// <summary>
        /// Fr_Key is still empty when the constructor calls LoadData, so this first load reads the
        /// whole table.
        /// </summary>
        public Hr_Employee_Health_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "hr_Employee_Health_Detail", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // The collection is replaced rather than appended to, so calling LoadFields again does
            // not duplicate fields.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_Key", DbType.Guid, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Key", DbType.Guid, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Benh_Key", DbType.Guid, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ngay", DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "So", DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ngay_Hieu_Luc", DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ngay_Het_Han", DbType.DateTime, true));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Certificate", DbType.String, true));
            ExcludedFieldList = "Fr_Key,Hr_Key,Description";
        }

        public override void LoadOtherDm()
        {
            // Lookup tables are loaded only when NoDanhmuc is false. The IndexOf checks make each
            // table load once per DataSet, and a table that is already present is kept as is.
            if (!base.NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("dmhr_Employee_Health_Tuberculosis") < 0)
                {
                    // Only tuberculosis entries whose NgungTheoDoi is 'False' are listed, sorted
                    // by TbName.
                    string sql = "SELECT Tuberculosis_Key, TbName, TbDes  FROM  tbDm_Tuberculosis WHERE NgungTheoDoi = 'False' Order By TbName";
                    System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "dmhr_Employee_Health_Tuberculosis");
                }

                if (DataSet.Tables.IndexOf("dmhr_Employee_Health_Status_Certificate") < 0)
                {
                    base.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dmhr_Employee_Health_Status_Certificate", "Id", "Name");
                }
            }
        }

        public override void LoadEmptyData()
        {
            // The 0=1 condition returns no rows but still gives LoadDataSet the table's columns,
            // so new rows can be added to an empty table.
            string sql = "select * from Hr_Employee_Health_Detail where 0=1";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Unlike LoadData, this path also loads the lookup tables.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string sql = "SELECT * FROM hr_Employee_Health_Detail";
            // When Fr_Key is empty, no WHERE clause is added and every row is returned.
            if (Fr_Key != string.Empty)
            {
                sql = sql + " WHERE Fr_Key=@Fr_Key";
            }
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (Fr_Key != string.Empty)
            {
                // Guid.Parse throws FormatException if Fr_Key is not valid GUID text.
                GARRERIAMain.DbMain.AddInParameter(cmd, "Fr_Key", DbType.Guid, Guid.Parse(Fr_Key));
            }
            // Existing rows are cleared first so rows from an earlier load, such as one for a
            // different Fr_Key, do not stay alongside the new result.
            if (DataSet.Tables.IndexOf(TableName) >= 0)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
