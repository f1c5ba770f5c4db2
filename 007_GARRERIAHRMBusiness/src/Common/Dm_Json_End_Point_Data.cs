using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.Common
{
    /// <summary>
    /// Business object over DM_JSON_END_POINT_DATA, holding the JSON produced for each end point
    /// over the range DayStart to DayEnd.
    /// </summary>
    public class Dm_Json_End_Point_Data : ObjectBase
    {
        /// <summary>
        /// Both bounds default to the time of construction, so a constructor that calls LoadData
        /// reads only today's rows; set DayStart and DayEnd and call LoadData again for another
        /// range.
        /// </summary>
        public DateTime DayStart = DateTime.Now;
        public DateTime DayEnd = DateTime.Now;

        /// <summary>
        /// Khoi tao
        /// </summary>
        /// <param name="ftsmain">Truyen vao ten lop GARRERIAMain</param>
        public Dm_Json_End_Point_Data(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_JSON_END_POINT_DATA")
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
        public Dm_Json_End_Point_Data(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "DM_JSON_END_POINT_DATA")
        {
            // With isempty true nothing is read, which lets the caller set DayStart and DayEnd
            // before the first LoadData.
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
        public Dm_Json_End_Point_Data(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_JSON_END_POINT_DATA")
        {
            //Super type common
            this.LoadFields();
        }
        /// <summary>
        /// Khoi tao voi tableName tu dataset
        /// </summary>
        /// <param name="ds">Dataset nguon</param>
        /// <param name="tablename">Ten table se lay du lieu</param>
        public Dm_Json_End_Point_Data(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_JSON_END_POINT_DATA")
        {
            //Super type common
            this.LoadFields();
        }

        /// <summary>
        /// Load cau truc cac cot trong table theo yeu cau rieng
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GENERATIVE_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "END_POINT_CODE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JSON_BODY", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JSON_BODY_0", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JSON_BODY_1", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JSON_BODY_2", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GENERATION_TIME", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MESSAGE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.Int32, true));
        }
        /// <summary>
        /// Doc du lieu theo khoang ngay
        /// </summary>
        public override void LoadData()
        {
            // The procedure name goes through GetStoredProcCommand, so it is run as a stored
            // procedure with the two date parameters.
            string strsql = "SPQ_GET_JSON_END_POINT_DATA";
            DbCommand comm = this.GARRERIAMain.DbMain.GetStoredProcCommand(strsql);
            // Only the date part is passed; a DayStart of 10:30 on a day still covers that whole
            // day as far as the parameter goes.
            this.GARRERIAMain.DbMain.AddInParameter(comm, "@DAY_START", DbType.Date, DayStart.Date);
            this.GARRERIAMain.DbMain.AddInParameter(comm, "@DAY_END", DbType.Date, DayEnd.Date);
            this.LoadDataByCommand(comm);
        }

        /// <summary>
        /// Them 1 dong moi vao bao gom gia tri mac dinh theo yeu cau
        /// </summary>
        /// <returns>Tra ve DataRow moi</returns>
        public override DataRow AddNew()
        {
            //Dong moi se cap nhat lai gia tri mac dinh theo nghiep vu
            DataRow drAdd = base.AddNew();
            // Generation time comes from the server clock, not the client, so rows from different
            // clients share one time source.
            DateTime dtnow = Functions.GetDateTimeServer(this.GARRERIAMain);
            drAdd["GENERATION_TIME"] = dtnow;
            // New rows take the current range, so DayStart and DayEnd must be set before AddNew.
            // GENERATIVE_END_DATE is not among LoadFields, so the table must already hold that
            // column or this assignment throws.
            drAdd["GENERATIVE_DATE"] = DayStart.Date;
            drAdd["GENERATIVE_END_DATE"] = DayEnd.Date;
            return drAdd;
        }
        /// <summary>
        /// Thiết lập quyền
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_JSON_END_POINT_DATA;
        }
        /// <summary>
        /// Kiem tra rang buoc nghiep vu theo yeu cau rieng
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // The server time is read once, so every row saved in one check gets the same
            // LAST_MODIFIED_TIME.
            DateTime DateTimeServer = Functions.GetDateTimeServer(this.GARRERIAMain);
            // rowCount follows the same numbering as in the config object: Constant.RowClient for
            // the first row, then plus Constant.RowServer per row, deleted ones included.
            int rowCount = Constant.RowClient;
            foreach (DataRow r in this.DataTable.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    //Ma end point phai co
                    if (r["END_POINT_CODE"].ToString().Trim() == string.Empty)
                    {
                        // A null or whitespace-only END_POINT_CODE stops the whole check at the
                        // first such row.
                        throw new GARRERIAException("Ma end point khong duoc de trong", "END_POINT_CODE", rowCount, this.TableName);
                    }
                    // The stamp is written during validation, so even unchanged rows that are not
                    // deleted get a new LAST_MODIFIED_TIME and may become modified.
                    r["LAST_MODIFIED_TIME"] = DateTimeServer;
                }
                rowCount += Constant.RowServer;
            }

        }
    }
}
