/*
 * Loads and describes customer records from the dbo.Crm_Dm_Customer table on top of ObjectBase.
 * Constructors set IsCheckId, register column metadata through LoadFields and, unless told to stay
 * empty, fill the shared DataSet through LoadData. Each loading method starts from the same
 * unfiltered select, passes it to SQLUtility.AddEqual1 with one or two column expressions, and
 * runs it through DbMain.LoadDataSet into the table named TableName. It then re-reads DataTable
 * from the DataSet. LoadEmptyData alone then pulls two lookup tables through LoadOtherDm.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.SqlTypes;

namespace GARRERIA.HRMBusiness.BRATENO
{
    public class Crm_Dm_Customer : ObjectBase
    {
        #region khoi tao
        public Crm_Dm_Customer(GARRERIAMain ftsmain)
            : base(ftsmain, "Crm_Dm_Customer")
        {
            // Only this constructor turns IsCheckId on, and it registers fields before loading
            // rows.
            IsCheckId = true;

            LoadFields();
            LoadData();
        }

        public Crm_Dm_Customer(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Crm_Dm_Customer")
        {
            IsCheckId = false;

            // When isEmpty is true no rows are fetched here, and only the field list is built.
            if (!isEmpty)
            {
                // Rows are loaded before LoadFields runs in this constructor, the reverse of the
                // default constructor's order.
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Same as the two-argument constructor, but it also hands NoDanhmuc to the base
        /// constructor. LoadOtherDm reads NoDanhmuc to decide whether lookup tables are loaded.
        /// </summary>
        public Crm_Dm_Customer(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Crm_Dm_Customer", NoDanhmuc)
        {
            IsCheckId = false;

            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        #endregion

        public override void LoadFields()
        {
           
            // A new list is created on each call, so calling LoadFields again replaces the field
            // set rather than adding duplicates.
            FieldCollection = new List<FieldInfo>();
            // All 32 entries pass true as the last argument. Three of them are DateTime
            // (CreatedDate, IdentifycationDate, Birthday), and the rest are String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_No", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Scan", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_FullName", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Phone", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Mobile", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Fax", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Address", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Website", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_ContactPerson", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Email", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_TaxNo", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomerTypePartner_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Gps", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AllowNotificationPackage", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ViewCustomer", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LinkExcel", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Identifycation", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IdentifycationDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IdentifycationPlace", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Birthday", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Gender", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomerSource_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CustomerProfesstional_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankCode_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BankAccount", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sign", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "_TableDate_TypeFieldID", DbType.String, true)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "_TableTime_TypeFieldID", DbType.String, true)); 

            ExcludedFieldList = "*";
        }

        public override void LoadOtherDm()
        {
            // Lookup tables are skipped entirely when NoDanhmuc is set.
            if (!NoDanhmuc)
            {
                // The IndexOf check skips a table already present in the DataSet, so repeated
                // calls load each lookup table only once.
                if (DataSet.Tables.IndexOf("Crm_Dm_CustomerTypePartner") < 0) { GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "Crm_Dm_CustomerTypePartner"); }
                if (DataSet.Tables.IndexOf("Crm_Dm_CustomerProfesstional") < 0) { GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "Crm_Dm_CustomerProfesstional"); }
            }
        }

        string BaseSQLQuery_Get_Crm_Dm_Customer()
        {
            // Selects every column with no condition, and each caller adds its own filter through
            // AddEqual1.
            return @"select * from dbo.Crm_Dm_Customer";
        }

        public override void LoadEmptyData()
        {
            // Filters on the Finish column. isnull(...,0) makes a NULL Finish count as 0 in that
            // expression.
            string strSQL = GARRERIAMain.SQLUtility.AddEqual1(BaseSQLQuery_Get_Crm_Dm_Customer(), "isnull(Crm_Dm_Customer.Finish,0)");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            // This checks the DataTable reference, while LoadData checks
            // DataSet.Tables[TableName]. Existing rows are cleared so the reload starts from an
            // empty table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // The reference is taken again after loading, because the table under TableName may
            // only exist once LoadDataSet has run.
            DataTable = DataSet.Tables[TableName];

            // Lookup tables are loaded after the main table, and only from this method.
            LoadOtherDm();
        }
        public override void LoadData()
        {
            // Filters on Deleted, with a NULL treated as 0, and it does not call LoadOtherDm.
            string strCommand = GARRERIAMain.SQLUtility.AddEqual1(BaseSQLQuery_Get_Crm_Dm_Customer(), "isnull(Crm_Dm_Customer.Deleted,0)");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);

            if (DataSet.Tables[TableName] != null)
            {
                // The rows are cleared in place, so other code holding this DataTable sees the
                // reloaded contents.
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Takes no argument and applies no customer-specific condition. It chains two AddEqual1
        /// calls, first on Deleted and then on Finish.
        /// </summary>
        public void GetDatabyCustomerID()
        {
            // Unlike the other loaders, neither column is wrapped in isnull here, so the
            // expressions are passed as raw column names.
            string strCommand = GARRERIAMain.SQLUtility.AddEqual1(GARRERIAMain.SQLUtility.AddEqual1(BaseSQLQuery_Get_Crm_Dm_Customer(), "Crm_Dm_Customer.Deleted"), "Crm_Dm_Customer.Finish");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);

            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // As in LoadData, the table is cleared, reloaded into the same DataSet entry, and
            // DataTable is reassigned.
            DataTable = DataSet.Tables[TableName];
        }

    }
}
