/*
 * Loads and describes rows of the Ofm_Meal_Customer_Detail table through the ObjectBase framework.
 * The constructor loads data unless isEmpty is set, and it always registers the field metadata
 * afterwards. LoadData fetches the row whose CUSTOMERLUNCHDETAILKEY equals the guid parsed from
 * PrKeys. LoadEmptyData fetches only the column shape and then pulls lookup tables through
 * LoadOtherDm. Both queries are built from the text that GetQueryLoadAllField returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Common;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Meal_Customer_Detail : ObjectBase
    {
        #region Khai báo thuộc tính

        /// <summary>
        /// LoadData parses this text as a Guid. When it is empty, LoadData binds Guid.Empty
        /// instead.
        /// </summary>
        public string PrKeys = string.Empty;

        #endregion

        #region Constructor & Public Methods Region

        public Ofm_Meal_Customer_Detail(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Ofm_Meal_Customer_Detail", NoDanhmuc)
        {
            // With isEmpty true, no query runs here and only the fields are registered.
            if(!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
           
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomerLunchDetailKey", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CustomerLunchKey", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeKey", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MealType", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedBy", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedDate", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ReturnLunchKey", DbType.Guid, true));
            this.ExcludedFieldList = "ReturnLunchKey";
        }

        public override void LoadOtherDm()
        {
            // Lookups load only when NoDanhmuc is false, and each one only if the data set has no
            // table of that name, so repeated calls do not load it twice.
            if(!NoDanhmuc)
            {
                if(DataSet.Tables.IndexOf("Ofm_Meal_Group") < 0)
                {
                    var meal_group = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Ofm_Meal_Group", "MealTypeKey", "Name");
                }
                if(DataSet.Tables.IndexOf("Hre_Employee") < 0)
                {
                    var employeeData = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hre_Employee", "1 = 1", "CBCNVKey");
                }
            }
        }
        /// <summary>
        /// Đọc tất cả trường trong bảng dưới câm cơ sở dữ liệu.
        /// </summary>
        private string GetQueryLoadAllField()
        {
            // For this table the text becomes COPY_LOT_BIP(TABLE_COLUMNS,
            // 'Ofm_Meal_Customer_Detail', 'COLUMN_NAME') AS SQL_CONTENT FROM  DUAL. The second
            // format argument has no placeholder and does not appear in the result.
            string sqlCols = string.Format("COPY_LOT_BIP(TABLE_COLUMNS, '{0}', 'COLUMN_NAME') AS SQL_CONTENT FROM  DUAL", this.TableName, "COPY_LOT_BIP");
            return sqlCols;
        }

        public override void LoadEmptyData()
        {
            string sqlCols = this.GetQueryLoadAllField();

            // The always-false condition 2 <> 2 returns no rows, so LoadDataSet brings back only
            // the table's columns.
            sqlCols = "SELECT * FROM " + sqlCols + " WHERE 2 <> 2";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCols);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            Guid prky = Guid.Empty;
            // Guid.Parse throws a FormatException when PrKeys holds text that is not a valid guid.
            if(!String.IsNullOrEmpty(PrKeys))
            {
                prky = Guid.Parse(this.PrKeys);
            }

            string sqlCols = this.GetQueryLoadAllField();

            sqlCols = "SELECT * FROM " + sqlCols + " WHERE 1 = 1 AND CUSTOMERLUNCHDETAILKEY = :PRK";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCols);
            // Existing rows are cleared first, so the reload starts from an empty table.
            if(this.DataTable.Rows.Count > 0)
            {
                this.DataTable.Clear();
            }

            // Binds prky, which is Guid.Empty when PrKeys was empty.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "CUSTOMERLUNCHDETAILKEY", DbType.Guid, prky);

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // The table reference is taken again from the data set after the load.
            this.DataTable = this.DataSet.Tables[this.TableName];
		}
        #endregion
    }
}
