/*
 * Reads rows of the Job_Bell_Now table into the DataSet shared through the ObjectBase base class.
 * Each constructor turns off IsCheckId and may load rows, depending on its flags. It then
 * registers the table's field metadata. LoadData builds a SELECT from an optional field list, an
 * optional condition and an organization clause, then fills the DataSet under TableName.
 * LoadDataByIDList instead selects the rows whose ids are stored under one key in a companion
 * id-list table, and LoadEmptyData loads the table's shape with normally no rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public class Job_Bell_Now : ObjectBase
    {
        /// <summary>
        /// This overload always queries the database on construction, before the field list is
        /// built.
        /// </summary>
        public Job_Bell_Now(GARRERIAMain ftsmain)
            : base(ftsmain, "Job_Bell_Now")
        {
            IsCheckId = false;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the row query, but the fields are still registered, so the
        /// object is usable with an unfilled table.
        /// </summary>
        public Job_Bell_Now(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Job_Bell_Now")
        {
            IsCheckId = false;
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the two-flag overload, except that nodanhmuc is forwarded to the base
        /// constructor.
        /// </summary>
        public Job_Bell_Now(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Job_Bell_Now", nodanhmuc)
        {
            IsCheckId = false;
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public override void SetRole()
        {
            // Assigns the no-permission function constant as this object's role.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }

        public override void LoadFields()
        {
            // Rebuilds the list on every call. Every column, InsertedDate included, is registered
            // as DbType.String.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CandidateId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AccountId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AccountName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OrganizationId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OrganizationName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LinkURL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LinkURL2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LogMessage", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RecordStatus", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NewLogId", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "InsertedDate", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "InsertedBy", DbType.String, false));
            // Names InsertedDate and InsertedBy, each enclosed in commas.
            ExcludedFieldList = ",InsertedDate,InsertedBy,";
        }

        public override void LoadData()
        {
            // The default query aliases the table as O1. When FieldList is set, it switches to
            // TableNameOrig with no alias.
            string selectSql = "SELECT * FROM " + this.TableName + " O1 ";
            if (this.FieldList.Length != 0)
                selectSql = "SELECT " + this.FieldList + " FROM " + this.TableNameOrig;

            // Starting each WHERE with "1=1 AND" lets every branch append clauses the same way.
            // Every branch adds an organization clause, from GetOrganizationFilter or from
            // IdManager for the user's OrganizationID.
            if (this.Condittion.Length != 0)
            {
                if (IsOrganizationFilter)
                    selectSql = selectSql + " WHERE 1=1 AND " + this.Condittion + " AND " + this.GetOrganizationFilter();
                else
                    selectSql = selectSql + " WHERE 1=1 AND " + this.Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            }
            else if (IsOrganizationFilter)
                selectSql = selectSql + " WHERE 1=1 AND " + this.GetOrganizationFilter();
            else
                selectSql = selectSql + " WHERE 1=1 AND " + GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
            // Sorts by the literal column Id whenever IdField is non-empty, rather than by the
            // IdField name itself.
            if (this.IdField.Length != 0)
                selectSql = selectSql + " ORDER BY Id ASC";

            // Clears old rows first so the reload does not mix with rows already in the table.
            if (this.DataTable != null) this.DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(selectSql), this.DataSet, this.TableName);

            // Hook for related lists; it is empty in this class.
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // Compares Id to the text 'NULL', not to SQL NULL. This normally matches no rows and
            // yields only the column structure.
            string strSql = "SELECT * FROM " + this.TableName + " WHERE Id='NULL'";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), this.DataSet, this.TableName);
            // Unlike LoadData, this stores the table reference.
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
        }

        /// <summary>
        /// For the table Job_Bell_Now, ids are read from Job_Bell_Now_id_list where id_key equals
        /// lisIdKey, which is passed as a parameter.
        /// </summary>
        public override void LoadDataByIDList(string lisIdKey)
        {
            string idcol = this.IdField;
            string selectSql = "SELECT * FROM " + this.TableName + " O1 " +
                               "WHERE 1=1 " +
                               "AND (O1." + idcol + " in (SELECT id_value FROM " + this.TableName + "_id_list WHERE 1=1 AND id_key = @idkey )) ";
            selectSql = selectSql + " ORDER BY Id ASC";
            if (this.DataTable != null) this.DataTable.Clear();
            DbCommand selectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(selectSql);
            GARRERIAMain.DbMain.AddInParameter(selectCommand, "@idkey", DbType.String, lisIdKey);
            GARRERIAMain.DbMain.LoadDataSet(selectCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Keys the table on Id so rows can be found by Id. Setting the key throws if the
            // loaded rows contain duplicate Ids.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["Id"] };
        }
    }
}
