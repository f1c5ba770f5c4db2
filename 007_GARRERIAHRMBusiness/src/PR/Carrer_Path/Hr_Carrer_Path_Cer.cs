/*
 * Holds Hr_Carrer_Path_Cer rows, each with a free-text DIENGIAI column, and loads them by their
 * FR_KEY Guid. It mirrors the Ask class: getSql gives the base SELECT, LoadData filters by the
 * public FR_KEY string, LoadDataByFrkey by a supplied key, and LoadEmptyData by a condition that
 * is never true. Each load clears held rows before filling the same-named table in the shared
 * DataSet. LoadOtherDm brings in the AD_USER table rather than a title table.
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
    public class Hr_Carrer_Path_Cer : ObjectBase
    {
        /// <summary>
        /// LoadData parses this with Guid.Parse, so it must be empty or a valid Guid string; any
        /// other text throws FormatException.
        /// </summary>
        public string FR_KEY = string.Empty;

        #region M_SUB_INITIAL
        public Hr_Carrer_Path_Cer(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Carrer_Path_Cer")
        {
            // FR_KEY is still empty at this point, so this LoadData call matches no rows and only
            // sets up the table's columns.
            LoadData();
            LoadFields();
        }
        public Hr_Carrer_Path_Cer(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Carrer_Path_Cer")
        {

            if (!isempty)
            {
                LoadData();
            }
            LoadFields();

        }
        /// <summary>
        /// NoDanhMuc is handed to the base; when the NoDanhmuc flag is set, LoadOtherDm loads no
        /// user table.
        /// </summary>
        public Hr_Carrer_Path_Cer(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "Hr_Carrer_Path_Cer", NoDanhMuc)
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
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DIENGIAI", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGAYTAO", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGUOITAO", DbType.String, false));

            // Lists exactly the two columns NGAYTAO and NGUOITAO, separated by a comma with no
            // spaces.
            this.ExcludedFieldList = "NGAYTAO,NGUOITAO";

        }
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {

                #region Lay danh muc
                // AD_USER is loaded with LOGINNAME and FULLNAME as its column arguments, and only
                // if the DataSet has no table by that name yet.
                if (this.DataSet.Tables.IndexOf("AD_USER") < 0)
                {
                    DataTable DM_PHONGBAN = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "AD_USER", "LOGINNAME", "FULLNAME");
                }
                #endregion
            }
        }
        private string getSql()
        {
            return string.Format("SELECT {0} FROM {1} {2}", "*", this.TableName, string.Empty);
        }
        public override void LoadEmptyData()
        {
            // WHERE 1 = 2 selects nothing, so the result is an empty table with the full column
            // layout. This is the only load method here that also calls LoadOtherDm.
            string sql = string.Format("{0} WHERE 1 = 2", getSql());
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (this.DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        public override void LoadData()
        {
            // If FR_KEY is empty, a newly generated Guid is bound, which in practice matches no
            // row, so the table is refilled with zero rows. A key that is set is parsed and bound
            // as DbType.Guid.
            string sql = string.Format("{0} WHERE FR_KEY = @FR_KEY", getSql());
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            ((Database)GARRERIAMain.DbMain).AddInParameter(sqlCommand, "FR_KEY", DbType.Guid, !this.FR_KEY.Equals(string.Empty) ? Guid.Parse(FR_KEY) : Guid.NewGuid());
            // Clearing first matters because filling a table that already exists adds rows to it
            // rather than replacing them.
            if (this.DataTable != null) this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        public override void LoadDataByFrkey(object fr_key)
        {
            // Rows are cleared before fr_key is read, so a null fr_key throws
            // NullReferenceException with the table already emptied.
            if (this.DataTable != null) this.DataTable.Clear();

            string sql = string.Format("{0} WHERE {1} = @{1}", getSql(), "FR_KEY");
            DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // The key is bound as a string-typed parameter built from fr_key.ToString(), not as a
            // Guid as in LoadData.
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "FR_KEY", DbType.String, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(sqlCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        #endregion
    }
}
