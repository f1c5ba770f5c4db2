/*
 * Wraps the seniority-year table as an ObjectBase. The constructors decide whether to fill the
 * table from the database, and every constructor then calls LoadFields to describe its columns.
 * LoadData runs the fetch-all statement through DbMain into the shared DataSet under TableName and
 * points DataTable at the result. SetRole assigns the access function only when the newer security
 * check is enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OleDb;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Seniority_Year : ObjectBase
    {
        public Dm_Seniority_Year(GARRERIAMain ftsmain)
            : base(ftsmain, MIRORIATableCollection.HRM_DM_SENIORITY_YEAR)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, only the field list is built and no query runs, so the object
        /// starts with no rows.
        /// </summary>
        public Dm_Seniority_Year(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, MIRORIATableCollection.HRM_DM_SENIORITY_YEAR)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on the caller's DataSet as given; no query is issued here.
        /// </summary>
        public Dm_Seniority_Year(GARRERIAMain ftsmain, DataSet ds)
        : base(ftsmain, ds, MIRORIATableCollection.HRM_DM_SENIORITY_YEAR)
        {
            LoadFields();

        }

        public override void LoadFields()
        {

            // The list is rebuilt from scratch, so repeated calls replace the field list rather
            // than adding to it.
            this.FieldCollection = new List<FieldInfo>();

            // Only this uid field passes true as the last argument; every other field passes
            // false.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MIRORIAFieldCollection.SENY_UID, DbType.String, true));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MIRORIAFieldCollection.START_YEAR, DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MIRORIAFieldCollection.END_YEAR, DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MIRORIAFieldCollection.QUALIFY_YEAR, DbType.Int32, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MIRORIAFieldCollection.IS_SPECIAL, DbType.Int32, false));

            //date create
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MIRORIAFieldCollection.DATE_CREATE, DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, MIRORIAFieldCollection.CREATOR, DbType.DateTime, false));


        }

        public override void SetRole()
        {
            //Thiết lập role
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                // When the flag is off, mMIRORIAFunction keeps whatever value the base class gave
                // it.
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_SENIORITY_YEAR;
            }

        }

        public override void LoadData()
        {

            string sqlstring = MIRORIASqlStatementCollection.GET_DM_SENIORITY_YEAR_ALL;

            DbCommand dbcm = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            // Clearing first means a reload replaces the earlier rows instead of adding to them.
            if (this.DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(dbcm, this.DataSet, this.TableName);
            // The table is read again after loading because, on the first call, the load may be
            // what creates it.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }


    }
}
