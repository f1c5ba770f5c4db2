using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Common
{
    /// <summary>
    /// Business object over table DM_JSON_END_POINT_CONFIG; each row describes one JSON export end
    /// point, and rights come from CRUD_DM_JSON_END_POINT_CONFIG.
    /// </summary>
    public class Dm_Json_End_Point_Config : ObjectBase
    {
        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ftsmain">Truyen vao ten lop GARRERIAMain</param>
        public Dm_Json_End_Point_Config(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_JSON_END_POINT_CONFIG")
        {
            //Lay cac muc danh ma du lieu trong bo nho tam
            LoadData();
            //Super type common
            this.LoadFields();
        }
        /// <summary>
        /// Khoi tao co tham so
        /// </summary>
        /// <param name="ftsmain">Lop GARRERIAMain đang dung</param>
        /// <param name="isempty">Co truyen gia tri vao data hay k</param>
        public Dm_Json_End_Point_Config(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "DM_JSON_END_POINT_CONFIG")
        {
            // With isempty true no rows are read, so the object starts with only its field list,
            // ready for new rows.
            if (!isempty)
            {
                //Lay cac muc danh ma du lieu trong bo nho tam
                LoadData();
            }
            //Super type common
            this.LoadFields();
        }
        /// <summary>
        /// Khoi tao voi dataset
        /// </summary>
        /// <param name="ds">Dataset nguon</param>
        public Dm_Json_End_Point_Config(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_JSON_END_POINT_CONFIG")
        {
            //Super type common
            this.LoadFields();
        }
        /// <summary>
        /// Khoi tao voi tableName tu dataset
        /// </summary>
        /// <param name="ds">Dataset nguon</param>
        /// <param name="tablename">Ten table se lay du lieu</param>
        public Dm_Json_End_Point_Config(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_JSON_END_POINT_CONFIG")
        {
            //Super type common
            this.LoadFields();
        }

        /// <summary>
        /// Load cau truc cac cot trong table theo yeu cau rieng
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt on every call, so a second call replaces the fields rather than
            // adding duplicates.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_POINT_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JS_TABLE_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_POINT_ADDITIONAL_PARAM", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_POINT_URL", DbType.String, true));
            // INTERVAL is held as a string while INTERVAL_OPTION is an Int32, so the two columns
            // carry values of different types.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INTERVAL", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INTERVAL_OPTION", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_DISABLE", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GENERATIVE_FIELDS", DbType.String, true));
        }
        /// <summary>
        /// Thiết lập quyền
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_JSON_END_POINT_CONFIG;
        }
        /// <summary>
        /// Kiem tra rang buoc nghiep vu theo yeu cau rieng
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Base rules run first; the checks below only add to them.
            base.CheckBusinessRules();
            // rowCount is the row number shown in the error, starting at Constant.RowClient and
            // advancing by Constant.RowServer per row, deleted rows included, so numbering follows
            // the table's row order.
            int rowCount = Constant.RowClient;
            foreach (DataRow r in this.DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current values would throw.
                if (r.RowState != DataRowState.Deleted)
                {
                    //Ma bang du lieu phai co
                    if (r["JS_TABLE_CODE"].ToString().Trim() == string.Empty)
                    {
                        // A null value gives an empty string from ToString, so null and blank or
                        // whitespace-only codes are all rejected here.
                        throw new GARRERIAException("Ma bang du lieu khong duoc de trong", "JS_TABLE_CODE", rowCount, this.TableName);
                    }
                    //Tham so bo sung phai co
                    if (r["END_POINT_ADDITIONAL_PARAM"].ToString().Trim() == string.Empty)
                    {
                        // Only JS_TABLE_CODE and END_POINT_ADDITIONAL_PARAM are checked here; the
                        // first failing row stops the check with an exception.
                        throw new GARRERIAException("Tham so bo sung khong duoc de trong", "END_POINT_ADDITIONAL_PARAM", rowCount, this.TableName);
                    }
                }
                rowCount += Constant.RowServer;
            }

        }
    }
}
