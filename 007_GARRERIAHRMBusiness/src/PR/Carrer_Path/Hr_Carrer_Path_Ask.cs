/*
 * Loads and describes Hr_Carrer_Path_Ask rows, which are selected by their FR_KEY Guid. LoadData
 * takes its key from the public FR_KEY string, LoadDataByFrkey takes the key as an argument, and
 * LoadEmptyData fetches only the table's columns. All three build their query from getSql, clear
 * any rows already held, fill the same-named table in the shared DataSet and point DataTable at
 * it. The constructors run LoadData while FR_KEY is still empty, so a key must be set and LoadData
 * called again to get real rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR.Carrer_Path
{
    public class Hr_Carrer_Path_Ask : ObjectBase
    {
        /// <summary>
        /// Empty until a caller sets it. It must otherwise hold a Guid string, because LoadData
        /// parses it with Guid.Parse and malformed text throws FormatException.
        /// </summary>
        public string FR_KEY = string.Empty;

        #region M_SUB_INITIAL
        public Hr_Carrer_Path_Ask(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Carrer_Path_Ask")
        {
            LoadData();
            LoadFields();
        }

        public Hr_Carrer_Path_Ask(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Carrer_Path_Ask")
        {

            if (!isempty)
            {
                LoadData();
            }
            LoadFields();

        }
        public Hr_Carrer_Path_Ask(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "Hr_Carrer_Path_Ask", NoDanhMuc)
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
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ID", DbType.Int32, GARRERIAMain.PREFIX_COUNT));
            // FR_KEY is the only column here that passes true. NGAYTAO and NGUOITAO are named
            // again in ExcludedFieldList below.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SOQD", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGAY_QD", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGAY_HIEULUC", DbType.DateTime, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGAYTAO", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGUOITAO", DbType.String, false));

            this.ExcludedFieldList = "NGAYTAO,NGUOITAO";
        }
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {

                #region Lay danh muc

                if (this.DataSet.Tables.IndexOf("DM_CHUCDANH") < 0)
                {
                    DataTable DM_TITLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CHUCDANH", "MA_CHUCDANH", "TEN_CHUCDANH");
                }

                #endregion
            }
        }

        private string getSql()
        {
            // The third placeholder is filled with an empty string, giving "SELECT * FROM
            // Hr_Carrer_Path_Ask " with a trailing space before any WHERE clause the callers
            // append.
            return string.Format("SELECT {0} FROM {1} {2}", "*", this.TableName, string.Empty);
        }
        public override void LoadEmptyData()
        {
            // The condition 1 = 2 is never true, so the fill returns no rows but still gives the
            // table its columns; LoadOtherDm then adds the title lookup.
            string sql = string.Format("{0} WHERE 1 = 2", getSql());
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Filling a table that already exists appends rows to it, so the old rows are cleared
            // first to keep results from piling up.
            if (this.DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, this.DataSet, this.TableName);

            // DataTable is re-pointed at the DataSet's table after each fill, since the first fill
            // may be the one that creates it.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            // When FR_KEY is empty, a newly generated Guid is bound instead, and in practice it
            // matches no stored key. For example, right after construction the loaded table has
            // its columns but zero rows.
            string sql = string.Format("{0} WHERE FR_KEY = @FR_KEY", getSql());
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            ((Database)GARRERIAMain.DbMain).AddInParameter(sqlCommand, "FR_KEY", DbType.Guid, !this.FR_KEY.Equals(string.Empty) ? Guid.Parse(FR_KEY) : Guid.NewGuid());
            if (this.DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Unlike LoadData, this binds the key as a string parameter from fr_key.ToString(). A null
        /// fr_key throws NullReferenceException after the held rows have already been cleared.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            if (this.DataTable != null) this.DataTable.Clear();

            string sql = string.Format("{0} WHERE {1} = @{1}", getSql(), "FR_KEY");
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "FR_KEY", DbType.String, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        #endregion
    }
}
