/*
 * Loads rows of the EMP_JOB_WriteOffs table into the DataSet inherited from ObjectBase, plus the
 * EMP_ACC_Accounts, EMP_ACC_AccountBanks and EMP_ACC_AccountsOthers tables, and describes the
 * table's columns. LoadData builds one SELECT from the optional condition, an organization filter
 * and an optional ID. It fills DataSet under TableName and then calls LoadOtherDm. LoadFields
 * rebuilds FieldCollection and ExcludedFieldList. Both constructors call LoadFields, but the
 * isempty one runs the query only when isempty is false.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using System.Data;

namespace GARRERIA.HRMBusiness.TR
{
    public class Job_WriteOff : ObjectBase
    {
        /// <summary>
        /// Runs the query first and builds the field list second, so the loaded rows are in DataSet
        /// before FieldCollection exists.
        /// </summary>
        public Job_WriteOff(GARRERIAMain ftsmain) : base(ftsmain, "EMP_JOB_WriteOffs")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no SELECT runs and no lookup tables are loaded, but FieldCollection
        /// and ExcludedFieldList are still set.
        /// </summary>
        public Job_WriteOff(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "EMP_JOB_WriteOffs")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        #region Diğer işlemler

        public override void LoadFields()
        {
            // A new list is made on each call, so calling LoadFields again replaces the field list
            // rather than appending to it.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PersonalID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WriteOffPersonalID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AccountID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AccountsOtherID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DebtID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ReceiveID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AccountBankID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ConsignmentID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WriteOffDescription", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExpenditureReason", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Amount", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ExchangeRate", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CurrencyType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsCancel", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DocumentType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CancelReasonTypeID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ReasonName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AccountsOtherType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AccountsOtherName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AccountsOtherCurrencyType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AccountName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ConsignmentName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DebtCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ReceiveCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CancelReasonTypeID", DbType.Guid, false));

            // The value is one comma-separated string with no spaces between names.
            ExcludedFieldList = "ID,CreateUserID,InsertUserID,OrganizationID,CompanyID,SubscriptionID";

        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 for a table not yet in DataSet, so each lookup table is fetched
            // once and later LoadData calls reuse the copy already loaded.
            if (DataSet.Tables.IndexOf("EMP_ACC_Accounts") < 0)
            {
                DataTable dtemp = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "EMP_ACC_Accounts");
            }
            if (DataSet.Tables.IndexOf("EMP_ACC_AccountBanks") < 0)
            {
                DataTable dtemp = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "EMP_ACC_AccountBanks");
            }
            if (DataSet.Tables.IndexOf("EMP_ACC_AccountsOthers") < 0)
            {
                DataTable dtemp = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "EMP_ACC_AccountsOthers");
            }

        }

        public override void LoadData()
        {
            string strsql = "SELECT * FROM " + TableName;
            // Every branch below ends with a WHERE clause, which is why the ID test further down
            // can always start with AND. An empty Condittion adds only the organization part.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    // For example, Condittion "IsCancel=0" with IsOrganizationFilter true gives
                    // "SELECT * FROM " + TableName + " WHERE IsCancel=0 AND " followed by the text
                    // from GetOrganizationFilter.
                    strsql = strsql + " WHERE " + Condittion + " AND " + GetOrganizationFilter();
                }
                else
                {
                    // When IsOrganizationFilter is false, the second part comes from
                    // IdManager.GetStringValue, keyed by TableNameOrig and the current user's
                    // OrganizationID.
                    strsql = strsql + " WHERE " + Condittion + " AND " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }

            }
            else
            {
                if (IsOrganizationFilter)
                {
                    strsql = strsql + " WHERE " + GetOrganizationFilter();
                }
                else
                {
                    strsql = strsql + " WHERE " + GARRERIAMain.IdManager.GetStringValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            if (IdField.Length > 0)
            {
                // IdField is pasted in as is, so it must already be text the database accepts
                // after "ID=".
                strsql = strsql + " AND ID=" + IdField;
            }
            // Clearing the old rows makes a reload replace the table's contents instead of adding
            // to them. DataTable is null before the first load, so this step is skipped then.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strsql), DataSet, TableName);
            // The lookup tables are added only after the main rows have been loaded into DataSet.
            LoadOtherDm();
        }
        #endregion

    }
}
