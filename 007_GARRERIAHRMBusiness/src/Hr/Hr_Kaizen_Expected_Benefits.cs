/*
 * Loads rows of the Hr_Kaizen_Expected_Benefits table into the DataSet held by the base object,
 * optionally narrowed to a single FR_KEY value. The constructor chosen decides whether rows are
 * read at once or later. LoadFields builds the column descriptor list, while LoadData or
 * LoadEmptyData fill the DataSet table named TableName. Of the two, only LoadEmptyData also pulls
 * the User_Info and User_Group lookup tables through LoadOtherDm. Each load clears the existing
 * table first and then points DataTable at the refilled one.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Đại diện cho 1 bảng Hr_Kaizen_Expected_Benefits Trong CSDL
    /// </summary>
    public class Hr_Kaizen_Expected_Benefits : ObjectBase
    {
        #region <<Các biến thực thể cua bảng Hr_Kaizen_Expected_Benefits trong CSDL!>>
        public String INITIATIVE_ID;
        /// <summary>
        /// The only filter LoadData applies; null or empty means every row of the table is read.
        /// </summary>
        public String FR_KEY;
        public DateTime StartDate;
        public DateTime EndDate;
        #endregion

        #region <<Các hàm khời tạo của bảng Hr_Kaizen_Expected_Benefits>>
        /// <summary>
        /// FR_KEY is still null at this point, so the LoadData call here reads the whole table
        /// unfiltered.
        /// </summary>
        public Hr_Kaizen_Expected_Benefits(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Kaizen_Expected_Benefits")
        {
            IsCheckId = true;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isEmpty true no query runs, so the caller must call LoadData (for example after
        /// setting FR_KEY) or LoadEmptyData before using DataTable.
        /// </summary>
        public Hr_Kaizen_Expected_Benefits(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Hr_Kaizen_Expected_Benefits")
        {
            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, but NoDanhmuc goes to the base constructor, and
        /// LoadOtherDm reads a member of that name to decide whether to skip the lookup tables.
        /// </summary>
        public Hr_Kaizen_Expected_Benefits(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Hr_Kaizen_Expected_Benefits", NoDanhmuc)
        {
            IsCheckId = false;
            if (!isEmpty)
            {
                LoadData();
            }
            this.LoadFields();
        }
        #endregion


        #region <<Các hàm tải dữ liệu cho dối tượng>>
        public override void LoadFields()
        {
            // A new list is built on every call, so calling LoadFields again replaces the
            // descriptors instead of adding duplicates.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INITIATIVE_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedBy", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreatedSourceID", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdatedBy", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdatedSourceID", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UpdatedLastTime", System.Data.DbType.DateTime, false));
        }

        /// <summary>
        /// Hàm tải dữ liệu các bảng danh mục mà có quan hệ tới bảng Hr_Kaizen_Expected_Benefits
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                #region <<Load các bảng danh mục liên quan>>

                // IndexOf returns -1 when the table is absent, so a lookup table already present
                // in this DataSet is not fetched a second time.
                if (DataSet.Tables.IndexOf("User_Info") < 0)
                {
                    DataTable dtUserInfo = GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "User_Info");
                }

                if (DataSet.Tables.IndexOf("User_Group") < 0)
                {
                    DataTable dtUserGroup = GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "User_Group");
                }
                #endregion
            }
        }

        /// <summary>
        /// Trả về tên bảng dùng để tạo câu truy vấn
        /// </summary>
        private string GetTableName()
        {
            return "Hr_Kaizen_Expected_Benefits";
        }

        /// <summary>
        /// Tải dữ liệu rỗng bảng Hr_Kaizen_Expected_Benefits
        /// </summary>
        public override void LoadEmptyData()
        {
            // The condition 1<0 is never true, so only the column schema comes back, leaving an
            // empty table ready for new rows.
            string Query = ParamManager.AddWhereClause(GetTableName(), "1<0");
            DbCommand cmdToExecute = GARRERIAMain.DbMain.GetSqlStringCommand(Query);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmdToExecute, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
            // In this file, only this load path fetches the lookup tables; LoadData does not call
            // LoadOtherDm.
            LoadOtherDm();
        }

        /// <summary>
        /// Tải dữ liệu bảng Hr_Kaizen_Expected_Benefits kèm theo tham số
        /// </summary>
        public override void LoadData()
        {
            // 1=1 matches every row and only gives AddAndWhereClause a WHERE clause to extend.
            // With FR_KEY = "K01" the query adds FR_KEY=@FR_KEY; with FR_KEY empty, all rows are
            // loaded.
            string Query = ParamManager.AddWhereClause(GetTableName(), "1=1");
            if (!String.IsNullOrEmpty(FR_KEY))
                Query = ParamManager.AddAndWhereClause(Query, "FR_KEY=@FR_KEY");
            DbCommand cmdToExecute = GARRERIAMain.DbMain.GetSqlStringCommand(Query);
            // Clearing before the fill keeps rows from an earlier load from staying next to the
            // newly read ones.
            if (DataSet.Tables[this.TableName] != null)
            {
                DataSet.Tables[this.TableName].Clear();
            }
            // The parameter is added even when the FR_KEY condition was left out of the query.
            GARRERIAMain.DbMain.AddInParameter(cmdToExecute, "FR_KEY", System.Data.DbType.String, FR_KEY);
            GARRERIAMain.DbMain.LoadDataSet(cmdToExecute, DataSet, this.TableName);
            // DataTable is re-read from the DataSet so it refers to the table the fill just
            // populated.
            DataTable = DataSet.Tables[this.TableName];
        }

        public void GetDatabyCustomerID()
        {
            string query = ParamManager.AddWhereClause(GetTableName(), "CustomerId=@CustomerId");
            DbCommand cmdToExecute = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (DataSet.Tables[this.TableName] != null)
            {
                DataSet.Tables[this.TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmdToExecute, DataSet, this.TableName);
            DataTable = DataSet.Tables[this.TableName];
        }
        #endregion
    }
}
