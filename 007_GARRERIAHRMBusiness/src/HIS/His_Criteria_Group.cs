/*
 * Wraps the hs_lab_dm table as an ObjectBase for HIS criteria groups. Its constructors can load
 * rows, skip loading, or take an existing DataSet, and each ends by building the field list.
 * LoadEmptyData and LoadData both get their SQL from ftm.GetTableWithEmptyData and fill the shared
 * DataSet. Only LoadEmptyData sets a primary key, on stg_pk. SetRole binds the object to the
 * CRUD_HIS_TRANSACTION function.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HIS
{
    public class His_Criteria_Group : ObjectBase
    {
        public His_Criteria_Group(GARRERIAMain ftsmain) : base(ftsmain, "hs_lab_dm")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing isempty true skips the query, so only field metadata is built.
        /// </summary>
        public His_Criteria_Group(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "hs_lab_dm")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Uses the given DataSet and runs no query here; only the field list is built.
        /// </summary>
        public His_Criteria_Group(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "hs_lab_dm")
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // All five fields pass true, rowstate included, unlike the criteria class, where
            // rowstate omits it.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "A_si_prt_nam_1", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "stg_pk", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "stg_cds", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "stg_cdo", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "rowstate", DbType.Int64, true));
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override void SetRole()
        {
            // This function value is what base-class permission handling uses for this object.
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HIS_TRANSACTION;
        }

        public override void LoadEmptyData()
        {
            // The query text is built by ftm.GetTableWithEmptyData from the criteria group table
            // constant, this table's name and the literal "name".
            string sql = ftm.GetTableWithEmptyData(HISConstant.HIS_CRITERIA_GROUP_TABLE, this.TableName, "name");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The key on stg_pk lets Rows.Find look up a group by that value and rejects duplicate
            // stg_pk rows.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["stg_pk"] };
        }

        public override void LoadData()
        {
            // This is the same builder as LoadEmptyData with "7256302" as the third argument in
            // place of "name", and no key is set afterwards.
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
