/*
 * Wraps the HIS criteria table as an ObjectBase in a shared DataSet. A constructor loads the rows,
 * unless asked for an empty object, and then builds the field list. LoadEmptyData fetches only the
 * column layout and keys it on code. It then adds the hs_lab_dm and freepatient lookup tables to
 * the same DataSet. LoadData fetches every row but sets no key and loads no lookups.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HIS
{
    public class His_Criteria : ObjectBase
    {
        /// <summary>
        /// Rows are loaded before LoadFields runs, so DataTable is already filled when the field
        /// list is built.
        /// </summary>
        public His_Criteria( GARRERIAMain ftsmain ) : base(ftsmain, HISConstant.HIS_CRITERIA_TABLE)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs; only the field list is built, and DataTable stays
        /// whatever the base constructor left.
        /// </summary>
        public His_Criteria( GARRERIAMain ftsmain, bool isempty ) : base(ftsmain, HISConstant.HIS_CRITERIA_TABLE)
        {
            if (!isempty)
            this.LoadData();
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "code", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A_si_prt_nam_1", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A_si_prt_nam_4", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A_os_anl_cst_4", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "stg_cdo", DbType.String, true));
            // Unlike the six text fields above, rowstate is registered without the trailing true
            // argument.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rowstate", DbType.Int64));
        }        

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 for a missing table, so each lookup table is loaded at most once
            // per DataSet and later calls reuse it.
            if (this.DataSet.Tables.IndexOf("hs_lab_dm") < 0)
            {
                // The lookup rows go into this object's DataSet, keyed by ser_no for hs_lab_dm and
                // hs_p_no for freepatient.
                DataTable dt2 =this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "hs_lab_dm", "ser_no", "key");
            }
            if (this.DataSet.Tables.IndexOf("freepatient") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "freepatient", "hs_p_no", "key");
            }
        }

        public override void LoadEmptyData()
        {
            string sql = string.Empty;
            // The condition 1=2 never matches, so the fill yields the table's columns with zero
            // rows.
            sql = "select * from " + this.TableName + " where 1=2";

            DbCommand sqlstringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // On the first load DataTable is still null and nothing is cleared; on later loads old
            // rows are removed before the fill.
            if (this.DataTable != null)
                this.DataTable.Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(sqlstringCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Keying on code lets Rows.Find look rows up by code and makes the table reject a
            // second row with the same code.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["code"] };
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            string sql = string.Empty;
            sql = "select * from " + this.TableName;

            DbCommand sqlstringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
                this.DataTable.Clear();

            // Every row is fetched with no filter; the primary key and lookup tables set in
            // LoadEmptyData are not set here.
            this.GARRERIAMain.DbMain.LoadDataSet(sqlstringCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}
