using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
/*
  ------------------------------------------------------------------------
  * Class Name: Dg_Work_Handover
  * Mô tả: Bảng lưu thông tin đăng ký tạm giữ công việc
  ------------------------------------------------------------------------
*/
namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// Table definition for work handovers, linking a user to a parent record by FR_KEY and
    /// optionally to one of its rows by FR_ROW_ID.
    /// </summary>
    public class Dg_Work_Handover : ObjectBase
    {
        // Constructor tạo mới bảng
        public Dg_Work_Handover(GARRERIAMain ftsmain)
            : base(ftsmain, DBNAME.DG_WORK_HANDOVER)
        {
            this.LoadFields();
            this.LoadData();
        }

        // Constructor khi đã có bảng sẵn
        public Dg_Work_Handover(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, DBNAME.DG_WORK_HANDOVER)
        {
            // Data loads when isEmpty is true in this overload but when isempty is false in the
            // three-argument one.
            if (isEmpty == true)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        // Constructor khi đã có bảng sẵn
        public Dg_Work_Handover(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, DBNAME.DG_WORK_HANDOVER, nodanhmuc)
        {
            if (isempty == false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }


        // Thiết lập danh sách field 
        public override void LoadFields()
        {
            //  FieldInfo: Tên bảng, Tên field, Kiểu dữ liệu, Bắt buộc nhập
            this.FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_NO", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_ROW_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MDKEY", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REGIS_TIME", DbType.DateTime));
            // REGIS_TIME is set as the excluded field after the field list is built.
            this.ExcludedFieldList = FIELD.REGIS_TIME;
        }

        /// <summary>
        /// Builds the table's column structure without reading any rows, then adds the employee
        /// lookup.
        /// </summary>
        public override void LoadEmptyData()
        {
            //Tao table voi du lieu rong
            string sql = MyLib.EM("select", this.TableName, "(case when 1=0 then user_no else user_no end) as empty_row from " + this.TableName + " where 1=0");
            DbCommand dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(dbcommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Called after DataTable is assigned so the lookup lands in the same DataSet.
            this.LoadOtherDm();
        }

        // Gọi datatable dữ liệu phụ trợ khi tạo bảng
        public override void LoadOtherDm()
        {
            // The single employee lookup covers both the person in charge and the person taking
            // over the work.
            if (NoDanhmuc == false)
            {
                // hàm này cập nhật cho cả người phụ trách và nhận cáng giữ
                // Bảng thông tin nhân viên
                if (DataSet.Tables.IndexOf(DBNAME.DM_EMP) < 0)
                {
                    DataTable dm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DBNAME.DM_EMP, MDKEY.CODE, OTHER.BRANCH);
                }
            }
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // Existing rows are cleared first so a reload does not add to rows from an earlier
            // key.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            // The selected columns are this table's declared fields.
            string strSql = MyLib.EM("select", this.TableName, "USER_NO, FR_KEY, FR_ROW_ID, REMARK, MDKEY, REGIS_TIME from " + this.TableName + " where FR_KEY=@FR_KEY");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // fr_key is converted with ToString, so a null key throws before the query runs.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, FIELD.FR_KEY, DbType.String, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}
