/*
 * Describes the dm_Supplier table for the shared business layer. The constructors decide where the
 * rows come from: either LoadData is called, or a caller-supplied DataSet is used. Every
 * constructor ends by calling LoadFields to rebuild the column list. LoadOtherDm adds status,
 * currency, transaction type and bank payment type lookup tables to the same DataSet, and each is
 * added only when no table of that name is present. SetRole picks a security function according to
 * the IsCheckSecurityNew switch.
 */
namespace GARRERIA.ShareBusiness.HR
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class Dm_Supplier : ObjectBase
    {
        /// <summary>
        /// Default path: the rows are loaded first, then the field list is built.
        /// </summary>
        public Dm_Supplier(GARRERIAMain ftsmain) : base(ftsmain, "dm_Supplier")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true the LoadData call is skipped and only the field list is built; with
        /// false it behaves like the one-argument constructor.
        /// </summary>
        public Dm_Supplier(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "dm_Supplier")
        {
            if (isempty == false)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Works on a DataSet the caller supplies, so LoadData is not called here; dm_Supplier is
        /// the name handed to the base.
        /// </summary>
        public Dm_Supplier(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "dm_Supplier")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Like the DataSet overload, but it also passes tablename to the base next to dm_Supplier;
        /// the base constructor decides how each name is used.
        /// </summary>
        public Dm_Supplier(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "dm_Supplier")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Assigns a fresh list on every call, so calling it again replaces the columns rather than
        /// adding to them. All 24 columns are registered through FieldManager.GetFieldInfo, keyed
        /// by base.TableName, each with its DbType and the same true flag.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            // The Cxa_ columns come first: creation and modification times, the users, a status
            // and the IP values.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Cxa_DateCreated", DbType.DateTime, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Cxa_DateModified", DbType.DateTime, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Cxa_ModifiedBy", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Cxa_CreatedBy", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Cxa_Status", DbType.AnsiString, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Cxa_IP_Modified", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Cxa_IP_Created", DbType.String, true));
            // Supplier columns follow. Names, description, address, bank and contact columns use
            // DbType.String, while TaxCode, TransactionType, PhoneNumber, Email, Website and
            // Currency use AnsiString.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SupplierID", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SupplierName", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SupplierDesc", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TaxCode", DbType.AnsiString, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "AddressType", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Address", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BankAccountName", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BankAccount", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BankID", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BankBranch", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TransactionType", DbType.AnsiString, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PhoneNumber", DbType.AnsiString, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Email", DbType.AnsiString, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Website", DbType.AnsiString, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ContactName", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BankPaymentType", DbType.String, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Currency", DbType.AnsiString, true));
        }

        /// <summary>
        /// Each block first checks Tables.IndexOf for its table name, and a result below zero means
        /// the table is absent. For the two tables added directly below, this guard keeps a
        /// repeated call from adding a name the DataSet already holds, which
        /// DataTableCollection.Add would reject with a DuplicateNameException.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (base.DataSet.Tables.IndexOf("Dm_Status_New") < 0)
            {
                DataTable table = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dm_Status_New", "Dm_Status_New", "DM_ST");
            }
            if (base.DataSet.Tables.IndexOf("Dm_Currency") < 0)
            {
                DataTable table2 = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Dm_Currency", "DM_CURRENCY", "DM_ST");
            }
            if (base.DataSet.Tables.IndexOf("cbo_TransactionType") < 0)
            {
                // Builds the transaction type table from the item list. Column ID holds each
                // item's Id, and NAME holds its Name with MSG_VAL_ in front, so an item named X
                // becomes MSG_VAL_X; no localization call happens here. An empty list gives a
                // table with both columns and no rows.
                List<ItemCombobox> comBoListTransactionType = TransactionType.GetComBoListTransactionType(base.GARRERIAMain);
                DataTable table4 = new DataTable
                {
                    TableName = "cbo_TransactionType"
                };
                table4.Clear();
                DataColumn column = table4.Columns.Add("ID");
                DataColumn column2 = table4.Columns.Add("NAME");
                foreach (ItemCombobox box2 in comBoListTransactionType)
                {
                    DataRow row = table4.NewRow();
                    row["ID"] = box2.Id;
                    row["NAME"] = "MSG_VAL_" + box2.Name;
                    table4.Rows.Add(row);
                }
                // The table joins the DataSet only after all of its rows have been added.
                base.DataSet.Tables.Add(table4);
            }
            if (base.DataSet.Tables.IndexOf("cbo_BankPaymentType") < 0)
            {
                // Same shape and MSG_VAL_ naming as cbo_TransactionType, built from the
                // BankPaymentType item list.
                List<ItemCombobox> comBoListBankPaymentType = BankPaymentType.GetComBoListBankPaymentType(base.GARRERIAMain);
                DataTable table5 = new DataTable
                {
                    TableName = "cbo_BankPaymentType"
                };
                table5.Clear();
                DataColumn column3 = table5.Columns.Add("ID");
                DataColumn column4 = table5.Columns.Add("NAME");
                foreach (ItemCombobox box3 in comBoListBankPaymentType)
                {
                    DataRow row2 = table5.NewRow();
                    row2["ID"] = box3.Id;
                    row2["NAME"] = "MSG_VAL_" + box3.Name;
                    table5.Rows.Add(row2);
                }
                base.DataSet.Tables.Add(table5);
            }
        }

        /// <summary>
        /// Sets only one of the two security properties. When IsCheckSecurityNew is true,
        /// mMIRORIAFunction gets CRUD_DM_SUPPLIER; otherwise the GARRERIAFunction property is
        /// assigned, and the other property is left as it was.
        /// </summary>
        public override void SetRole()
        {
            if (base.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_SUPPLIER;
            }
            else
            {
                base.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_ADDRESS_TYPE;
            }
        }
    }
}
