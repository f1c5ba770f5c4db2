/*
 * Wraps the HIS contact table as an ObjectBase for doctor records. It follows the same pattern as
 * the criteria group class. Constructors optionally load rows or reuse a DataSet, then build a
 * five-field list. Both load methods build their SQL through ftm.GetTableWithEmptyData with the
 * criteria group table constant as the first argument. Only LoadEmptyData keys the table, on
 * stf_nm.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HIS
{
    public class His_Doctor : ObjectBase
    {
        public His_Doctor(GARRERIAMain ftsmain) : base(ftsmain, HISConstant.HIS_CONTACT_TABLE)
        {
            // Rows come in before LoadFields, so the field list is built over an already filled
            // table.
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// isempty true skips the query entirely and leaves only the field list built.
        /// </summary>
        public His_Doctor(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, HISConstant.HIS_CONTACT_TABLE)
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// No query runs here; the object works against the supplied DataSet and only builds its
        /// field list.
        /// </summary>
        public His_Doctor(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, HISConstant.HIS_CONTACT_TABLE)
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // Each call replaces the list, so the stf_nm, stf_ini, stg_cdo, stg_cds and rowstate
            // entries never appear twice.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "stf_nm", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "stf_ini", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "stg_cdo", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "stg_cds", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rowstate", DbType.Int64, true));            
        }        

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }


        public override void SetRole()
        {
            // This is the same function value as the criteria group class, so the two objects
            // share one permission entry.
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HIS_TRANSACTION;
        }

        public override void LoadEmptyData()
        {
            // The builder gets HIS_CRITERIA_GROUP_TABLE, this object's contact table name and
            // "name", the same arguments the group class passes apart from the table name.
            string sql = ftm.GetTableWithEmptyData(HISConstant.HIS_CRITERIA_GROUP_TABLE, this.TableName, "name");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The key on stf_nm makes the staff name the lookup key for Rows.Find and rejects two
            // rows with the same name.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["stf_nm"] };
        }

        public override void LoadData()
        {
            // "7256302" replaces "name" as the third argument, and unlike LoadEmptyData no primary
            // key is set after the fill.
            string sql = ftm.GetTableWithEmptyData(HISConstant.HIS_CRITERIA_GROUP_TABLE, this.TableName, "7256302");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
        }
    }
}
