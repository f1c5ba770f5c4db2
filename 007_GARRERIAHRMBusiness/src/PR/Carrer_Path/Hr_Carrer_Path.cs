/*
 * Describes the Hr_Carrer_Path table for the ObjectBase machinery. Each constructor passes the
 * table name to the base, optionally runs the inherited LoadData, and then builds the column list
 * with LoadFields. LoadOtherDm adds department, sex and title lookup tables to the shared DataSet,
 * each at most once, unless the lookup flag tells it to skip them. The column list declares FR_KEY
 * as a Guid, the same column the Ask and Cer classes filter their rows by.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR.Carrer_Path
{
    public class Hr_Carrer_Path : ObjectBase
    {
        #region M_SUB_INITIAL
        /// <summary>
        /// Always loads data first and then builds the field list.
        /// </summary>
        public Hr_Carrer_Path(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Carrer_Path")
        {
            LoadData();
            LoadFields();
        }
        public Hr_Carrer_Path(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Carrer_Path")
        {

            // With isempty true the object gets only its field list and no loaded rows; LoadFields
            // runs in every case.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();

        }

        /// <summary>
        /// Same as the two-argument form, but NoDanhMuc also goes to the base; LoadOtherDm skips
        /// all lookup loading when the NoDanhmuc flag is set.
        /// </summary>
        public Hr_Carrer_Path(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "Hr_Carrer_Path", NoDanhMuc)
        {


            if (!isempty)
            {
                LoadData();
            }
            LoadFields();

        }

        #endregion

        #region M_SUB_FIELDS

        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the earlier
            // descriptions rather than appending to them.
            this.FieldCollection = new List<FieldInfo>();
            // Only ID passes GARRERIAMain.PREFIX_COUNT as its last argument. MA_NHANVIEN is the
            // only other column that passes true, and the rest pass false.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32, GARRERIAMain.PREFIX_COUNT));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MA_NHANVIEN", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SOQD", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGAY_QD", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGAY_HIEULUC", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGUOI_TAO", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRANGTHAI", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NHOMPL_KETQUA", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NHOMPL_PHANTICH", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NHOMPL_KHAO_THI", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NHOMPL_PHONGVAN", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGAYTAO", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGUOITAO", DbType.String, false));
        }
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {

                #region Lay danh muc

                // Each lookup is loaded only when the DataSet has no table of that name yet, so
                // repeated calls or a shared DataSet never load it twice. Adding a second table
                // with the same name through Tables.Add would throw DuplicateNameException.
                if (this.DataSet.Tables.IndexOf("Dm_Phongban") < 0)
                {
                    DataTable DM_PHONGBAN = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Phongban", "MA_PHONGBAN", "MA_PHONGBANCHA");
                }
                if (this.DataSet.Tables.IndexOf("DM_GIOITINH") < 0)
                {
                    // Unlike the other two lookups, the sex table is built by
                    // Hr_Employee_Sex.Dm_Sex and then added directly to the DataSet.
                    DataSet.Tables.Add(GARRERIA.ShareBusiness.HR.Hr_Employee_Sex.Dm_Sex(this.GARRERIAMain));
                }
                if (this.DataSet.Tables.IndexOf("DM_CHUCDANH") < 0)
                {
                    DataTable DM_TITLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CHUCDANH", "MA_CHUCDANH", "TEN_CHUCDANH");
                }

                #endregion
            }
        }

        #endregion
    }
}
