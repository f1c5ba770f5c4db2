using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Mappings;
using GARRERIA.Tools;
using System.Data;
using GARRERIA.Base.DataInterface;

namespace GARRERIA.HRMBusiness.TR
{
    public class Job_WriteOff : ObjectBase
    {
        public Job_WriteOff(GARRERIAMain ftsmain) : base(ftsmain, "EMP_JOB_WriteOffs")
        {
            LoadData();
            LoadFields();
        }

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
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "PersonalID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "WriteOffPersonalID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "AccountID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "AccountsOtherID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "DebtID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "ReceiveID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "AccountBankID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "ConsignmentID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "WriteOffDescription", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "ExpenditureReason", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "Date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "Code", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "Amount", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "ExchangeRate", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "CurrencyType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "IsCancel", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "DocumentType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "CancelReasonTypeID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "ReasonName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "BankName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "AccountsOtherType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "AccountsOtherName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "AccountsOtherCurrencyType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "AccountName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "ConsignmentName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "DebtCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "ReceiveCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.AddNewField(TableName, "CancelReasonTypeID", DbType.Guid, false));

            ExcludedFieldList = "ID,CreateUserID,InsertUserID,OrganizationID,CompanyID,SubscriptionID";

        }

        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("EMP_ACC_Accounts") < 0)
            {
                DataTable dtemp = GARRERIAMain.TableManager.LoadTable(DataSet, "EMP_ACC_Accounts");
            }
            if (DataSet.Tables.IndexOf("EMP_ACC_AccountBanks") < 0)
            {
                DataTable dtemp = GARRERIAMain.TableManager.LoadTable(DataSet, "EMP_ACC_AccountBanks");
            }
            if (DataSet.Tables.IndexOf("EMP_ACC_AccountsOthers") < 0)
            {
                DataTable dtemp = GARRERIAMain.TableManager.LoadTable(DataSet, "EMP_ACC_AccountsOthers");
            }

        }

        public override void LoadData()
        {
            string strsql = "SELECT * FROM " + TableName;
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    strsql = strsql + " WHERE " + Condittion + " AND " + GetOrganizationFilter();
                }
                else
                {
                    strsql = strsql + " WHERE " + Condittion + " AND " + GARRERIAMain.IdManager.GetOrganizationIdValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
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
                    strsql = strsql + " WHERE " + GARRERIAMain.IdManager.GetOrganizationIdValue(TableNameOrig, GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            if (IdField.Length > 0)
            {
                strsql = strsql + " AND ID=" + IdField;
            }
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strsql), DataSet, TableName);
            LoadOtherDm();
        }
        #endregion

    }
}
