/*
 * Reads organization records from HRM_FUNC_PR_ORG, where each record is versioned by an effective
 * date, into a DataTable keyed by organization id and effective date. With Pr_Organization_Id set,
 * LoadData returns only that organization's latest version, optionally the latest one not after
 * EffectiveDate. With the id empty, every row is read. Constructors load rows before building the
 * column list, and one of them fills a DataSet supplied by the caller.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    #region Class Hrm_Func_Pr_Org

    public class Hrm_Func_Pr_Org : ObjectBase
    {
        public string Pr_Organization_Id = string.Empty;
        /// <summary>
        /// Upper bound for the effective-date search; when it equals the sentinel date compared in
        /// LoadData, no bound is applied.
        /// </summary>
        public DateTime EffectiveDate;
        public Hrm_Func_Pr_Org(GARRERIAMain ftsmain)
            : base(ftsmain, "Hrm_Func_Pr_Org")
        {
            this.LoadData();
            this.LoadFields();
        }
        public Hrm_Func_Pr_Org(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hrm_Func_Pr_Org")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        /// <summary>
        /// Works on the caller's DataSet, so the reload in LoadData clears any rows that DataSet
        /// already holds in this table.
        /// </summary>
        public Hrm_Func_Pr_Org(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hrm_Func_Pr_Org")
		{
			this.LoadData();
			this.LoadFields();
		}

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Organization_Id", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Organization_Type", DbType.Int32));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EffectiveDate", DbType.DateTime));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Id", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Supervisor_Id", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Manager_Id", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Department", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Replaced_To", DbType.String));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.String));
        }
        public override void SetRole()
        {
            // With the newer security check on, the object gets the no-permission function value;
            // otherwise mMIRORIAFunction is left unchanged.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
            }
        }

        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("Organization") < 0) this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Organization", "Organization_Id", "Organization_Id");
        }
        public override void LoadData()
        {
            string sqlText = @"select * from HRM_FUNC_PR_ORG";
            if (!this.Pr_Organization_Id.Equals(string.Empty))
            {
                // The subquery finds the greatest effective date for the organization, so only its
                // current version matches. For example, versions effective on days 1, 5 and 9,
                // with EffectiveDate on day 7, give the day-5 row.
                sqlText += " where Pr_Organization_Id = :Pr_Organization_Id and effectivedate in (select max(effectivedate) from hrm_func_pr_org where Pr_Organization_Id = :pr_Organization_Id";
                if (this.EffectiveDate != new DateTime(1979, 1, 1))
                {
                    sqlText += " and effectivedate <= :effectivedate";
                }
                sqlText += ")";
            }
            DbCommand dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
            // Emptying an already loaded table keeps a reload from mixing old rows with the new
            // result.
            if (this.DataSet.Tables[this.TableName] != null) this.DataSet.Tables[this.TableName].Clear();
            if (!this.Pr_Organization_Id.Equals(string.Empty))
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "Pr_Organization_Id", DbType.String, this.Pr_Organization_Id);
            }
            // Parameters are added under the same conditions that put their placeholders into the
            // SQL text.
            if (!this.Pr_Organization_Id.Equals(string.Empty) && EffectiveDate != new DateTime(1979, 1, 1))
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbcmd, "effectivedate", DbType.DateTime, this.EffectiveDate);
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbcmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // One row per organization and effective date; the key lets rows be found by both
            // values, and setting it fails if the loaded rows repeat a pair.
            this.DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Pr_Organization_Id"],DataTable.Columns["EffectiveDate"] };
        }
    }
    #endregion
}
