/*
 * Loads meal-order rows from the Ofm_Work_Meal_Order_Select procedure into the shared DataSet,
 * optionally narrowed to one FR_KEY, and describes the table's columns. LoadOtherDm adds the
 * meal-group table and three localized lookup lists, each only when the DataSet does not already
 * hold a table of that name. AddNew gives every new row a fresh GUID key.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    /// <summary>
    /// Khai báo thuộc tính đối tượng  
    /// </summary>

    public class Ofm_Work_Meal_Order : ObjectBase
    {
        #region Khai báo các tham số đầu vào
        /// <summary>
        /// When empty, LoadData passes no argument to the procedure. Otherwise the value must parse
        /// as a GUID.
        /// </summary>
        public string FR_KEY = string.Empty;
        #endregion
        #region Contructors

        /// <summary>
        /// FR_KEY is still empty at this point, so the initial load is unfiltered.
        /// </summary>
        public Ofm_Work_Meal_Order(GARRERIAMain ftsmain)
            : base(ftsmain, "Ofm_Work_Meal_Order")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the query, while the fields are still registered.
        /// </summary>
        public Ofm_Work_Meal_Order(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Ofm_Work_Meal_Order")
        {
            if (!isempty) LoadData();
            LoadFields();
        }
        #endregion

        #region Override và Ảo hóa
        /// <summary>
        /// Load các trường dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            // A new list is made on each call, so repeated calls do not add duplicate field
            // entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEAL_GROUP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME_GROUP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COUNT_GROUP", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_QUANTITY", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_DINING", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_EAT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GIVE_NAME_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_EAT", DbType.DateTime, false));
        }
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table of that name exists, so each lookup is added only
            // once even if LoadOtherDm runs again. Adding a second table with the same name to a
            // DataTableCollection would throw.
            if (DataSet.Tables.IndexOf("Dm_Meal_Group") < 0)
                DataSet.Tables.Add(Dm_Meal_Group.GetDataTable(GARRERIAMain));
            if (DataSet.Tables.IndexOf("Dm_YesNo") < 0)
            {
                // LoadLocalizedTable is given the DataSet, the table name, and the pair of value
                // and name columns.
                DataTable dm_YesNo = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_YesNo", "Yes_No_Value", "Yes_No_Name");

            }
            if (DataSet.Tables.IndexOf("Dm_MainResultStatus") < 0)
            {
                DataTable dm_MainResultStatus = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_MainResultStatus", "MainResultStatus_Value", "MainResultStatus_Name");

            }
            if (DataSet.Tables.IndexOf("Dm_MonneyReason") < 0)
            {

                DataTable dm_MonneyReason = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_MonneyReason", "MONNEY_REASON_ID", "MONNEY_REASON_NAME");

            }
        }
        /// <summary>
        /// Load sql
        /// </summary>
        public override void LoadData()
        {
            // When FR_KEY is set, a single named argument is appended, giving
            // "[Ofm_Work_Meal_Order_Select]  @Fr_key = @FR_KEY".
            string sqlCommand = "[Ofm_Work_Meal_Order_Select]";
            if (!string.IsNullOrEmpty(this.FR_KEY))
            {
                sqlCommand = sqlCommand + "  @Fr_key = @FR_KEY";
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            // Clears the rows from a previous load before the table is refilled.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();

            }
            if (!string.IsNullOrEmpty(this.FR_KEY))
            {
                // Added under the same condition as the text above, so @FR_KEY always has a value
                // when it appears in the text.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, Guid.Parse(FR_KEY));
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // The row comes from base.AddNew and gets its own key from Guid.NewGuid before it is
            // returned.
            dr["FR_KEY"] = Guid.NewGuid();
            return dr;
        }
        #endregion
    }
}
