/*
 * Runs a prints issue transaction: one master row in mPrint_Issue, its detail lines in
 * mPrint_Issue_Detail, and the lookup tables that LoadDm puts into the same DataSet, each loaded
 * once per name. While a line is edited, Prints_Changed, Serie_Changed and ColumnValueChanged keep
 * its serial range, batch count, QUANTITY and formula fields consistent. UpdateData checks
 * sub-organization approval and zeroes UNIT_PRICE on lines that start inside a batch. It then
 * either passes the save to the multisite server path or calls base.UpdateData. UpdateOtherData,
 * given the save's DbTransaction, rewrites the per-batch records kept through PrintsManager, the
 * ledger lines and, when configured, a linked internal receipt document.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.Tools;


namespace GARRERIA.AccBusiness.Prints
{
	/// <summary>
	/// Serializable manager for one prints issue document. The two business objects are serialized
	/// with it. printsManager and mLedgerManager are NonSerialized, so after deserialization they
	/// are null and are rebuilt lazily by UpdateData, CreateLedger or the warehouse builders. Every
	/// save method reads only row 0 of mPrint_Issue.DataTable as the master.
	/// </summary>
	[Serializable]
	public class Prints_IssueManager : ManagerBase
	{
		/// <summary>
		/// Master business object. The code treats DataTable.Rows[0] as the single header row.
		/// Several methods index it without checking Rows.Count, so they need a loaded or newly
		/// added record.
		/// </summary>
		public Prints_Issue mPrint_Issue;
		/// <summary>
		/// Detail business object whose DataTable holds the lines. ColumnValueChanged adds a
		/// temporary CALCULATION column to this table, so any row passed to it must belong to this
		/// table.
		/// </summary>
		public Prints_Issue_Detail mPrint_Issue_Detail;
		/// <summary>
		/// Created on first need by UpdateData, Create_Prints_Warehouse or CreatePrintsWarehouse,
		/// then kept for later saves. Only the copy made in UpdateData gets HasCheckBusinessRules =
		/// false and the mCheckLock value.
		/// </summary>
		[NonSerialized]
        public PrintsManager printsManager;
		/// <summary>
		/// Ledger writer. UpdateData and CreateLedger create it on first need, using
		/// DM_ORGANIZATION, DM_ACCOUNT and DataLog. CreateInternalTransfer uses it but does not
		/// create it.
		/// </summary>
		[NonSerialized]
		private LedgerManager mLedgerManager;
		
		/// <summary>
		/// TRAN_SUB_CLASS of the current TranId, read from SYS_TRAN in the constructor and again in
		/// ChangeTranId. It stays empty when SYS_TRAN has no active row for the id.
		/// </summary>
		public string SubTranId = string.Empty;
        /// <summary>
        /// Copied into printsManager.mCheckLock, but only when UpdateData is the one that creates
        /// printsManager.
        /// </summary>
        private bool mCheckLock = true;
        /// <summary>
        /// Guards CreatePrintsWarehouse, which runs once per detail line, so that the stored prints
        /// rows of the transaction are removed only once per save. UpdateOtherData sets it back to
        /// false before the detail loop.
        /// </summary>
        private bool mPrintsRemoved = false;

		/// <summary>
		/// The order matters. The lookups are loaded first, because SYS_TRAN must be present for
		/// the SubTranId lookup below. The master object is built before the detail, which needs
		/// the master's TableName. The master is also added to ObjectList first, so ObjectList[0]
		/// is the header used by CheckDuplicateTranNo.
		/// </summary>
		public Prints_IssueManager(GARRERIAMain ftsmain,string tran_id) 
			: base(ftsmain, tran_id)
		{
			this.IsOrganizationFilter = true;

			LoadDm();
			
			this.mPrint_Issue = new Prints_Issue(ftsmain,this.DataSet, base.TranId,this);			
			this.mPrint_Issue.LoadDefaultValue(this.TranId);

			// The detail's defaults are loaded with the master TableName, which links the lines to
			// their header table.
			this.mPrint_Issue_Detail = new Prints_Issue_Detail(ftsmain,this.DataSet,this);			
			this.mPrint_Issue_Detail.LoadDefaultValue(this.TranId, this.mPrint_Issue.TableName);
			
			this.ObjectList.Add(mPrint_Issue);
			this.ObjectList.Add(mPrint_Issue_Detail);
			
			// These column names tell the base manager where the date, number and transaction id
			// of the document are stored.
			this.TranDateField = "tran_date";
			this.TranNoField = "tran_no";
			this.TranIdField = "tran_id";
			this.RegisterDefaultValues();


            // Rows.Find looks up the primary key of the SYS_TRAN lookup, which LoadDm fills with
            // active transactions only.
            DataRow tran = this.GetDm("SYS_TRAN").Rows.Find(tran_id);
            if (tran != null)
            {
                SubTranId = tran["TRAN_SUB_CLASS"].ToString();
            }

            // These are the same columns that LoadDm("DM_PR_DETAIL") selects into its empty lookup
            // table.
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,CONTACT_PERSON,TAX_FILE_NUMBER";
		}

		/// <summary>
		/// Switches the manager to a new TranId. It does nothing while mPrint_Issue is null. It
		/// reloads the master defaults, SubTranId, the formula table and the configuration values
		/// for the new id.
		/// </summary>
		public override void ChangeTranId()
		{
			if (mPrint_Issue != null)
			{
				mPrint_Issue.TranId = TranId;
				mPrint_Issue.LoadDefaultValue(TranId);

                DataRow tran = this.GetDm("SYS_TRAN").Rows.Find(this.TranId);
                if (tran != null)
                {
                    SubTranId = tran["TRAN_SUB_CLASS"].ToString();
                }
			
				mPrint_Issue.LoadDefaultValue(TranId);
				// SYS_TRAN_CALCULATION is filtered by TranId, and LoadDm skips tables that are
				// already present. It has to be reloaded here, or ColumnValueChanged would keep
				// applying the formulas of the previous transaction type.
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"SYS_TRAN_CALCULATION","FIELD_ID,FORMULA","TRAN_ID='"+TranId+"' and ACTIVE=1");
                this.LoadConfigValue();
			}
		}

		/// <summary>
		/// Loads each lookup table only when the DataSet does not yet have it, so repeated calls
		/// cost nothing once the tables exist. RefreshDm is the method that reloads them
		/// unconditionally.
		/// </summary>
		public override void LoadDm()
		{
			if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
            {
                // With USE_PRINTS_REG on, DM_PRINTS holds only forms that appear in
                // PRINTS_REG_DETAIL. This load applies no ACTIVE filter, unlike the DM_PRINTS case
                // in LoadDm(string) and RefreshDm.
                if ((bool)(GetConfigValue("USE_PRINTS_REG")))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "PRINTS_ID IN (SELECT PRINTS_ID FROM PRINTS_REG_DETAIL)");
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "1 = 1");
                }
            }

			if (DataSet.Tables.IndexOf("DM_PRINTS_BATCH") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_PRINTS_BATCH","*", "ACTIVE = 1");

			// A failure while loading DM_WAREHOUSE is caught and dropped, which leaves the table
			// absent from the DataSet. Later GetDm("DM_WAREHOUSE") lookups depend on its presence.
			if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
			{
				try
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_WAREHOUSE","WAREHOUSE_ID,WAREHOUSE_NAME,WAREHOUSE_CLASS_ID,ORGANIZATION_ID,DEPARTMENT_ID", "ACTIVE = 1");
				}
				catch (Exception)
				{}
			}

			// Only active operations of OP_TYPE 'X' are loaded. GetTransferItemOpID finds an
			// operation only inside this subset.
			if (DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_ITEM_OP","*", "OP_TYPE = 'X' and ACTIVE = 1");         

			if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_UNIT","UNIT_ID,UNIT_NAME", "1=1");

			if (DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_EXPENSE","EXPENSE_ID,EXPENSE_NAME", "ACTIVE = 1");

			if (DataSet.Tables.IndexOf("DM_JOB") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_JOB","JOB_ID,JOB_NAME", "ACTIVE = 1");

			if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
			{                
                // With SHOW_ACCOUNT_ID_NAME_ULS on, ACCOUNT_NAME is built as name, '-',
                // ACCOUNT_ID_ULS, ':', ACCOUNT_NAME_ULS. Either way only active leaf accounts
                // (IS_PARENT=0) are loaded.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' +  ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,ACCOUNT_TYPE_ID,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE,IS_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,ACCOUNT_TYPE_ID,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE,IS_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
                }
			}

			if (DataSet.Tables.IndexOf("DM_POS_SHIFT_PR_KEY") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_POS_SHIFT_PR_KEY","*","1=1");

			if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_ORGANIZATION","ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE","1=1");

			// The formula table holds only the active formulas of the current TranId. It is
			// reloaded in ChangeTranId when the id changes.
			if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"SYS_TRAN_CALCULATION","FIELD_ID,FORMULA","TRAN_ID='"+TranId+"' and ACTIVE=1");

            if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");

            // The employee table is loaded through LoadOrganizationTable here, but through
            // LoadLocalizedTable with two columns in LoadDm(string) and RefreshDm.
            if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
                this.GARRERIAMain.TableManager.LoadOrganizationTable(this.DataSet, "HR_EMPLOYEE_INFO");
		}

		/// <summary>
		/// Loads one lookup table by name when it is missing. The name is upper-cased first, so
		/// case does not matter. Names not listed fall through to default and load nothing.
		/// </summary>
		public override void LoadDm(string tablename)
		{
            string table_name = tablename.ToUpper();
            switch (table_name)
            { 
                case "DM_ITEM":
                    if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
				        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_ITEM","ITEM_ID,ITEM_NAME", "ACTIVE = 1");
                    break;
                case "DM_PRINTS":
                    // Unlike the parameterless LoadDm, both variants here add ACTIVE = 1, so
                    // inactive forms are left out.
                    if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
                    {
                        if ((bool)GetConfigValue("USE_PRINTS_REG"))
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE = 1 AND PRINTS_ID IN (SELECT PRINTS_ID FROM PRINTS_REG_DETAIL)");
                        }
                        else
                        { 
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE = 1");
                        }
                    }
                    break;
                case "DM_PRINTS_BATCH":
                    if (DataSet.Tables.IndexOf("DM_PRINTS_BATCH") < 0)
				        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_PRINTS_BATCH","*", "ACTIVE = 1");
                    break;
                case "DM_WAREHOUSE":
                    if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
				        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_WAREHOUSE","WAREHOUSE_ID,WAREHOUSE_NAME,WAREHOUSE_CLASS_ID,ORGANIZATION_ID,DEPARTMENT_ID", "ACTIVE = 1");
                    break;
                case "DM_PR_DETAIL":
                    // The filter "0 = 1" matches no row. This loads an empty DM_PR_DETAIL that has
                    // the column schema only.
                    if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,CONTACT_PERSON,TAX_FILE_NUMBER", "0 = 1");
                    break;
                case "DM_ITEM_OP":
                    if (DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
				        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_ITEM_OP","*", "OP_TYPE = 'X' and ACTIVE = 1");
                    break;
                case "DM_UNIT":
                    if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
				        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_UNIT","UNIT_ID,UNIT_NAME", "1=1");
                    break;
                case "DM_EXPENSE":
                    if (DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
				        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_EXPENSE","EXPENSE_ID,EXPENSE_NAME", "ACTIVE = 1");
                    break;
                case "DM_JOB":
                    if (DataSet.Tables.IndexOf("DM_JOB") < 0)
				        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_JOB","JOB_ID,JOB_NAME", "ACTIVE = 1");
                    break;
                case "DM_ACCOUNT":
                    if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                    {
                        if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' +  ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,ACCOUNT_TYPE_ID,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE,IS_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,ACCOUNT_TYPE_ID,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE,IS_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
                        }
                    }
                    break;
                case "DM_POS_SHIFT_PR_KEY":
                    if (DataSet.Tables.IndexOf("DM_POS_SHIFT_PR_KEY") < 0)
				        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_POS_SHIFT_PR_KEY","*","1=1");
                    break;
                case "DM_ORGANIZATION":
                    if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
				        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_ORGANIZATION","ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE","1=1");
                    break;
                case "SYS_TRAN_CALCULATION":
                    if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
				        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"SYS_TRAN_CALCULATION","FIELD_ID,FORMULA","TRAN_ID='"+TranId+"' and ACTIVE=1");
                    break;
                case "SYS_TRAN":
                    if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
                    break;
                case "HR_EMPLOYEE_INFO":
                    // In this path only EMPLOYEE_ID and EMPLOYEE_NAME are loaded.
                    if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE_INFO","EMPLOYEE_ID,EMPLOYEE_NAME","1=1");
                    break;
                case "DM_DEALER":
                    // DM_DEALER is loaded through LoadTableByFilter, not LoadLocalizedTable, with
                    // active rows only.
                    if (DataSet.Tables.IndexOf("DM_DEALER") < 0)
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_DEALER", "ACTIVE=1");
                    break;
                default:
                    break;
            }
		}

		/// <summary>
		/// Reloads the lookup tables unconditionally, with no presence check. Some filters differ
		/// from LoadDm: DM_PRINTS ignores USE_PRINTS_REG, and DM_UNIT keeps only ACTIVE = 1 rows.
		/// DM_ITEM is not reloaded here.
		/// </summary>
		public override void RefreshDm()
		{				
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_PRINTS","*", "ACTIVE = 1");
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_PRINTS_BATCH","*", "ACTIVE = 1");
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_WAREHOUSE","WAREHOUSE_ID,WAREHOUSE_NAME,WAREHOUSE_CLASS_ID,ORGANIZATION_ID,DEPARTMENT_ID", "ACTIVE = 1");
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_ITEM_OP","*", "OP_TYPE = 'X' and ACTIVE = 1");         
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_EXPENSE","EXPENSE_ID,EXPENSE_NAME", "ACTIVE = 1");         
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_JOB","JOB_ID,JOB_NAME", "ACTIVE = 1");           
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_UNIT","UNIT_ID,UNIT_NAME", "ACTIVE = 1");
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_POS_SHIFT_PR_KEY","*","1=1");
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' +  ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,ACCOUNT_TYPE_ID,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE,IS_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,ACCOUNT_TYPE_ID,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE,IS_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
            }
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"SYS_TRAN_CALCULATION","FIELD_ID,FORMULA","TRAN_ID='"+TranId+"' and ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS","ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO","EMPLOYEE_ID,EMPLOYEE_NAME","1=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_DEALER", "ACTIVE=1");
		}


		/// <summary>
		/// Reapplies the transaction formulas that depend on fieldName to a single detail row. For
		/// each formula that mentions the field, the result is written into that formula's
		/// FIELD_ID. The method then recurses on each written field, so chains such as QUANTITY to
		/// AMOUNT to a later total settle in one call. The formulas must not form a cycle. It
		/// returns at once when the master table has no rows.
		/// </summary>
		public void ColumnValueChanged(DataRow row,string fieldName)
		{
			if (mPrint_Issue.DataTable.Rows.Count==0) 
				return;
			DataTable tblCalc=GetDm("SYS_TRAN_CALCULATION");
			ArrayList fields=new ArrayList();
			// Formulas wrap field names in dots. The pattern '*.QUANTITY.*' finds every formula
			// that contains ".QUANTITY.", which means every formula that reads that field.
			DataView view=new DataView(tblCalc, "FORMULA LIKE '*."+fieldName.ToUpper().Trim()+".*'",string.Empty ,DataViewRowState.CurrentRows);
			foreach (DataRowView viewRow in view)
			{
                // A DISCOUNT_AMOUNT formula is applied only when the row's DISCOUNT_RATE is not 0.
                // With a zero rate, the current amount in the row is kept.
                if (viewRow["field_id"].ToString() != "DISCOUNT_AMOUNT" || (decimal)row["DISCOUNT_RATE"] != 0)
                { 
				    fields.Add(viewRow["FIELD_ID"].ToString().Trim());				
				    // The formula is turned into an ADO.NET expression. All dots are removed, ':'
				    // becomes the decimal point, and SYSTEM:INT32 is restored as System.Int32. For
				    // example, ".QUANTITY.*.UNIT_PRICE.*0:5" becomes "QUANTITY*UNIT_PRICE*0.5".
				    // The expression is set on a temporary decimal column named CALCULATION.
				    DataColumn col=new DataColumn("CALCULATION",Type.GetType("System.Decimal"),viewRow["formula"].ToString().Replace(".",string.Empty).Replace(":",".").Replace("SYSTEM.INT32","System.Int32"));
				    mPrint_Issue_Detail.DataTable.Columns.Add(col);
				    // The row's computed CALCULATION value is copied into the target field.
				    // EndEdit commits the row. Then the temporary column is removed, because the
				    // next formula adds a column with the same name.
				    SetFieldValue(row,viewRow["FIELD_ID"].ToString().Trim(),row["calculation"]);
				    row.EndEdit();
				    mPrint_Issue_Detail.DataTable.Columns.Remove(col);
                }
			}
			// The recursion runs after every matching formula has been applied, so each changed
			// field then spreads its own dependents.
			foreach (object fieldId in fields)
				ColumnValueChanged(row,fieldId.ToString());
		}

		/// <summary>
		/// Same as the row overload, but it applies each matching formula to every non-deleted
		/// detail row, with no DISCOUNT_AMOUNT exception. Deleted rows are skipped because reading
		/// their current values throws.
		/// </summary>
		public void ColumnValueChanged(string fieldName)
		{
			if (mPrint_Issue.DataTable.Rows.Count==0) 
				return;
			DataTable tblCalc=GetDm("SYS_TRAN_CALCULATION");
			ArrayList fields=new ArrayList();
			DataView view=new DataView(tblCalc, "FORMULA LIKE '*."+fieldName.ToUpper().Trim()+".*'",string.Empty ,DataViewRowState.CurrentRows);
			foreach (DataRowView row in view)
			{
				fields.Add(row["FIELD_ID"].ToString().Trim());				
				DataColumn col=new DataColumn("CALCULATION",Type.GetType("System.Decimal"),row["formula"].ToString().Replace(".",string.Empty).Replace(":",".").Replace("SYSTEM.INT32","System.Int32"));
				mPrint_Issue_Detail.DataTable.Columns.Add(col);
				foreach (DataRow detailRow in mPrint_Issue_Detail.DataTable.Rows)
				{
					if (detailRow.RowState!=DataRowState.Deleted)
					{
						SetFieldValue(detailRow,row["FIELD_ID"].ToString().Trim(),detailRow["calculation"]);
						detailRow.EndEdit();
					}
				}
				mPrint_Issue_Detail.DataTable.Columns.Remove(col);				
			}
			foreach (object fieldId in fields)
				ColumnValueChanged(fieldId.ToString());
		}

		/// <summary>
		/// Writes value into the named column of the row.
		/// </summary>
		private void SetFieldValue(DataRow row,string fieldname, object value)
		{
			string fn=fieldname.ToUpper();
			row[fieldname]=value;			
		}

		/// <summary>
		/// Reads CONVERSION_RATE from DM_UNIT_CONVERSION for the given main unit and EXTRA_UNIT_ID
		/// 'TO'. The value is returned as a raw object. If no conversion row exists, Rows[0]
		/// throws.
		/// </summary>
		public object GetUnitConversion(string Main_Unit_Id)
		{	
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(@"SELECT * FROM DM_UNIT_CONVERSION WHERE MAIN_UNIT_ID = " + GARRERIAMain.BuildParameterName("main_unit_id") + " AND EXTRA_UNIT_ID = 'TO'");
			GARRERIAMain.DbMain.AddInParameter(cmd, "main_unit_id", DbType.String, Main_Unit_Id);
			return GARRERIAMain.DbMain.LoadDataTable(cmd, "DM_UNIT_CONVERSION").Rows[0]["CONVERSION_RATE"];
		}

       
		

		//CREATE PRINTS WAREHOUSE
        private void Create_Prints_Warehouse(DbTransaction tran)
		{	
			// Builds the per-batch prints records for the non-invoice path. For a POSTED header,
			// each detail line with a PRINTS_ID becomes QUANTITY issue objects, one per batch
			// slice of SERI_START..SERI_END. Depending on configuration, matching receive objects
			// and exchange objects are added. Then every stored record of the transaction is
			// removed and the new list is written.
			if (printsManager == null)
			{
				printsManager = new PrintsManager(this.GARRERIAMain);
			}
            int i, j;

            // Rows[0] is read without a count check, so the master row must exist.
            DataRow row_master = mPrint_Issue.DataTable.Rows[0];
            if (row_master.RowState != DataRowState.Deleted)
            {
                if (row_master.RowState != DataRowState.Deleted)
                {
                    // A header that is not POSTED builds nothing. If the header was already saved,
                    // its stored records are removed here. The RemoveAll and Update below then run
                    // with no new objects to write.
                    if (row_master["STATUS"].ToString() != "POSTED")
                    {
                        if (row_master.RowState != DataRowState.Added)
                            printsManager.RemoveAll((string)row_master["Tran_ID"], row_master["pr_key"], tran);
                    }
                    else
                    {
                        // The list is cleared before building, so objects from an earlier save on
                        // the same manager are not written again.
                        printsManager.PrintsObjectList.Clear();

                        bool mUseWarehouse = false;
                        // IsUseWarehouse reads the warehouse class from the database. The result
                        // decides two things below: whether EXPORT_TYPE_ID is copied to the issue
                        // object, and whether the 2015 employee lookup runs.
                        if (IsUseWarehouse(row_master["WAREHOUSE_ID"].ToString()))
                        {                       
                            mUseWarehouse = true;
                        }
                        foreach (DataRow row in mPrint_Issue_Detail.DataTable.Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && row["prints_id"].ToString() != String.Empty)
                            {
                                PrintsObject printObject = null;
                                PrintsObject printObjectBE = null;
                                // j is the number of batches to produce from this line. i is the
                                // batch size, where a BATCH_QUANTITY of 0 is treated as 1.
                                j = Convert.ToInt32(row["QUANTITY"]);
                                i = Convert.ToInt32(row["BATCH_QUANTITY"]) !=0 ? Convert.ToInt32(row["BATCH_QUANTITY"]) : 1;

                                // mSeri_Start_Pr is the start of the next slice. mSeri_End is the
                                // last serial of the line, and no slice goes past it.
                                int mSeri_Start = (int)row["seri_start"];
                                int mSeri_Start_Pr = (int)row["seri_start"];
                                int mSeri_End = (int)row["seri_end"];
                                int mSeri_End_Pr = 0;
                                
                                // Example trace with SERI_START 5, SERI_END 24, batch 10 and
                                // QUANTITY 3. The slices come out as 5..10, 11..20 and 21..24,
                                // with batch numbers 0000001, 0000002 and 0000003. If QUANTITY is
                                // larger than the slices the range needs, the extra objects start
                                // after SERI_END and get a Seri_Quantity of 0 or less.
                                for (int n = 0; n < j ; n++)
                                {
                                    // Them moi printsobject					       
                                    printObject = new PrintsObject();
                                    printObject.Pr_Key_Prints = Guid.NewGuid();
                                    printObject.Pr_Key = (Guid)row_master["PR_KEY"];
                                    printObject.Pr_Key_Detail = (Guid)row["pr_key"];
                                    printObject.Tran_Id = (string)row_master["TRAN_ID"];
                                    printObject.Tran_Date = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                    printObject.Tran_No = (string)row_master["TRAN_NO"];

                                    printObject.Warehouse_Id = (string)row_master["WAREHOUSE_ID"];
                                    printObject.Department_Id = printsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), printObject.Warehouse_Id);
                                    // A record of a sub-organization is stored under its parent
                                    // organization id. Any other record keeps its own id.
                                    if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString()))
                                    {
                                        printObject.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString());
                                    }
                                    else
                                    {
                                        printObject.Organization_Id = (string)row_master["ORGANIZATION_ID"];
                                    }
                                    printObject.Dealer_Id = (string)row_master["DEALER_ID"];
                                    printObject.Comments = (string)row_master["COMMENTS"];
                            
                                    printObject.Prints_Id = (string)row["PRINTS_ID"];
                                    printObject.Batch_Quantity = i;
                            
                                    // Each slice starts where the previous one ended plus one. The
                                    // first slice starts at SERI_START.
                                    printObject.Seri_Start = mSeri_Start_Pr;
                                    if (mSeri_Start % i > 1)
                                    {
                                        mSeri_Start = mSeri_Start - mSeri_Start % i + 1;
                                    }

                                    int new_seri_end = 0;
                                    // The slice ends at the next multiple of the batch size.
                                    // Example: start 11 with batch 10 gives 11 - 1 + 10 = 20. When
                                    // the start is already a multiple, such as 10, or the batch is
                                    // 1, the slice is that single serial.
                                    if (printObject.Batch_Quantity == 1 || printObject.Seri_Start % printObject.Batch_Quantity == 0)
                                    { new_seri_end = printObject.Seri_Start; }
                                    else
                                    {
                                        new_seri_end = printObject.Seri_Start - printObject.Seri_Start % printObject.Batch_Quantity + printObject.Batch_Quantity;
                                    }

                                    // The computed end is clamped to the line's SERI_END. Example:
                                    // start 21, computed end 30 and SERI_END 24 give an end of 24.
                                    if (mSeri_End >= new_seri_end)
                                    {
                                        mSeri_End_Pr = new_seri_end;
                                    }
                                    else
                                    {
                                        mSeri_End_Pr = mSeri_End;
                                    }
                                    printObject.Seri_End = mSeri_End_Pr;
                                    // Batch_No is the 1-based batch that holds Seri_End, padded to
                                    // 7 digits. Example with batch 10: end 20 gives 20/10 = 2, so
                                    // "0000002". End 24 gives 24/10 + 1 = 3, so "0000003".
                                    printObject.Batch_No = ((printObject.Seri_End % i) == 0) ? (printObject.Seri_End / i).ToString().PadLeft(7, '0') : (((printObject.Seri_End / i) + 1)).ToString().PadLeft(7, '0');
                                    printObject.Seri_Quantity = (printObject.Seri_End - printObject.Seri_Start + 1);
                                    // This object is the issue (outgoing) side from the header
                                    // warehouse. The dealer, warehouse and exchange blocks below
                                    // add the matching receive or exchange records.
                                    printObject.Issue_Receive = IssueReceive.ISSUE;
                                    if (mUseWarehouse) printObject.Export_Type_Id = (string)row_master["EXPORT_TYPE_ID"];
                                    printObject.Prints_Serie = (string)row["PRINTS_SERIE"];
                                    printObject.Account_Id = (string)row["ACCOUNT_ID_COST"];
                                    printObject.Account_Id_Contra = (string)row["ACCOUNT_ID_CONTRA"];
                                    // Each object stands for one batch, so Quantity is 1 and
                                    // Amount equals UNIT_PRICE, whatever Seri_Quantity is.
                                    printObject.Quantity = 1;
                                    printObject.Unit_Id = (string)row["UNIT_ID"];
                                    printObject.Unit_Price = (decimal)(row["UNIT_PRICE"]);
                                    printObject.Amount = (decimal)(row["UNIT_PRICE"]);
                                    printObject.Receipt_Date = Convert.ToDateTime(row["RECEIPT_DATE"]);
                                    printObject.Seri_No_Old = Convert.ToInt32(row["SERI_NO_OLD"]);
                                    printObject.Prints_Serie_Old = (string)row["PRINTS_SERIE_OLD"];
                                    // When PRINTS_SERIE is "2015" and PRINTS_ID starts with "115",
                                    // the employee comes from the line. When the serie is "2015"
                                    // and the warehouse class is in use, it is looked up by first
                                    // serial and date. In all other cases it is empty.
                                    if ( (row["PRINTS_SERIE"].ToString().Trim() == "2015") && (row["PRINTS_ID"].ToString().Trim().Length >= 3) && (row["PRINTS_ID"].ToString().Trim().Substring(0, 3) == "115") )
                                    {
                                        printObject.Employee_Id = (string)row["EMPLOYEE_ID"];
                                    }
                                    else if ((row["PRINTS_SERIE"].ToString().Trim() == "2015") & mUseWarehouse)
                                    {
                                        printObject.Employee_Id = printsManager.GetEmployeeId(printObject.Warehouse_Id, printObject.Prints_Id, printObject.Prints_Serie, printObject.Seri_Start, printObject.Tran_Date);
                                    }
                                    else
                                    {
                                        printObject.Employee_Id = String.Empty;
                                    }
                                    printObject.Valid_Date_End = Convert.ToDateTime(row["Valid_Date_End"]);
                                    printObject.Valid_Date_Start = Convert.ToDateTime(row["Valid_Date_Start"]); 
                                    printObject.Item_Id = row["ITEM_ID"].ToString();
                                    printObject.Status_Prints = String.Empty;
                                    printObject.Status_Mail = String.Empty;
                                    printObject.Status_SMS = String.Empty;
                                    printObject.Status_Convert = String.Empty;
                                    printObject.Batch_No_Old = String.Empty;
                                    printObject.Prints_Id_Old = String.Empty;
                                    printObject.Converter_Name = String.Empty;
                                    printObject.Convert_Date = System.DateTime.Now.Date;
                                    printObject.VERIFICATION_CODE = String.Empty;
                                    printObject.Vat_Tran_Date = null;
                                    // The manager gets a copy, so the later blocks can reuse
                                    // printObject without changing what was added. printObjectBE
                                    // keeps this issue object for the status checks after the
                                    // loop.
                                    printsManager.Add(printObject.Copy());
                                    printObjectBE = printObject.Copy();
                                    

                                    // With IS_DEALER_TRANSFER on and a DEALER_ID present, a
                                    // receive record is added for the same slice and warehouse. It
                                    // uses export type NHAN, the line's employee, and the header
                                    // date as its receipt date.
                                    if ((bool)GetConfigValue("IS_DEALER_TRANSFER") && row_master["DEALER_ID"].ToString() != string.Empty)
                                    {
                                        printObject = new PrintsObject();
                                        printObject.Pr_Key_Prints = Guid.NewGuid();
                                        printObject.Pr_Key = (Guid)row_master["PR_KEY"];
                                        printObject.Pr_Key_Detail = (Guid)row["pr_key"];
                                        printObject.Tran_Id = (string)row_master["TRAN_ID"];
                                        printObject.Tran_Date = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                        printObject.Tran_No = (string)row_master["TRAN_NO"];

                                        printObject.Warehouse_Id = (string)row_master["WAREHOUSE_ID"];
                                        printObject.Department_Id = printsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), printObject.Warehouse_Id);
                                        if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString()))
                                        {
                                            printObject.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString());
                                        }
                                        else
                                        {
                                            printObject.Organization_Id = (string)row_master["ORGANIZATION_ID"];
                                        }
                                        printObject.Employee_Id = (string)row["EMPLOYEE_ID"];                                        
                                        printObject.Dealer_Id = (string)row_master["DEALER_ID"];
                                        printObject.Comments = (string)row_master["COMMENTS"];
                            
                                        printObject.Prints_Id = (string)row["PRINTS_ID"];
                                        printObject.Batch_Quantity = i;
                            
                                        printObject.Seri_Start = mSeri_Start_Pr;
                                        printObject.Seri_End = mSeri_End_Pr;
                                        printObject.Batch_No = ((printObject.Seri_End % i) == 0) ? (printObject.Seri_End / i).ToString().PadLeft(7, '0') : (((printObject.Seri_End / i) + 1)).ToString().PadLeft(7, '0');
                                        printObject.Seri_Quantity = (printObject.Seri_End - printObject.Seri_Start + 1);
                                        printObject.Issue_Receive = IssueReceive.RECEIVE;
                                        printObject.Export_Type_Id = ExportType.NHAN;
                                        printObject.Prints_Serie = (string)row["PRINTS_SERIE"];
                                        printObject.Account_Id = (string)row["ACCOUNT_ID_COST"];
                                        printObject.Account_Id_Contra = (string)row["ACCOUNT_ID_CONTRA"];
                                        printObject.Quantity = 1;
                                        printObject.Unit_Id = (string)row["UNIT_ID"];
                                        printObject.Unit_Price = (decimal)(row["UNIT_PRICE"]);
                                        printObject.Amount = (decimal)(row["UNIT_PRICE"]);
                                        printObject.Receipt_Date = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                        printObject.Valid_Date_End = Convert.ToDateTime(row["Valid_Date_End"]);
                                        printObject.Valid_Date_Start = Convert.ToDateTime(row["Valid_Date_Start"]);
                                        printObject.Item_Id = row["ITEM_ID"].ToString();
                                        printObject.Status_Prints = String.Empty;
                                        printObject.Status_Mail = String.Empty;
                                        printObject.Status_SMS = String.Empty;
                                        printObject.Status_Convert = String.Empty;
                                        printObject.Batch_No_Old = String.Empty;
                                        printObject.Prints_Id_Old = String.Empty;
                                        printObject.Converter_Name = String.Empty;
                                        printObject.Convert_Date = System.DateTime.Now.Date;
                                        printObject.VERIFICATION_CODE = String.Empty;
                                        printObject.Vat_Tran_Date = null;
                                        printsManager.Add(printObject.Copy());

                                    }

                                    // With IS_WAREHOUSE_TRANSFER on and a RECEIVE_WAREHOUSE_ID
                                    // present, the same slice is received into the receiving
                                    // warehouse with export type NHAN. The slice moves from
                                    // WAREHOUSE_ID to that warehouse.
                                    if ((bool)GetConfigValue("IS_WAREHOUSE_TRANSFER") && row_master["RECEIVE_WAREHOUSE_ID"].ToString() != string.Empty)
                                    {
                                        printObject = new PrintsObject();
                                        printObject.Pr_Key_Prints = Guid.NewGuid();
                                        printObject.Pr_Key = (Guid)row_master["PR_KEY"];
                                        printObject.Pr_Key_Detail = (Guid)row["pr_key"];
                                        printObject.Tran_Id = (string)row_master["TRAN_ID"];
                                        printObject.Tran_Date = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                        printObject.Tran_No = (string)row_master["TRAN_NO"];

                                        // The department is looked up from the receiving
                                        // warehouse, not the issuing one.
                                        printObject.Warehouse_Id = (string)row_master["RECEIVE_WAREHOUSE_ID"];
                                        printObject.Department_Id = printsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), printObject.Warehouse_Id);
                                        if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString()))
                                        {
                                            printObject.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString());
                                        }
                                        else
                                        {
                                            printObject.Organization_Id = (string)row_master["ORGANIZATION_ID"];
                                        }
                                        printObject.Employee_Id = (string)row["EMPLOYEE_ID"];                                        
                                        printObject.Dealer_Id = (string)row_master["DEALER_ID"];
                                        printObject.Comments = (string)row_master["COMMENTS"];
                            
                                        printObject.Prints_Id = (string)row["PRINTS_ID"];
                                        printObject.Batch_Quantity = i;
                            
                                        printObject.Seri_Start = mSeri_Start_Pr;
                                        printObject.Seri_End = mSeri_End_Pr;
                                        printObject.Batch_No = ((printObject.Seri_End % i) == 0) ? (printObject.Seri_End / i).ToString().PadLeft(7, '0') : (((printObject.Seri_End / i) + 1)).ToString().PadLeft(7, '0');
                                        printObject.Seri_Quantity = (printObject.Seri_End - printObject.Seri_Start + 1);
                                        printObject.Issue_Receive = IssueReceive.RECEIVE;
                                        printObject.Export_Type_Id = ExportType.NHAN;
                                        printObject.Prints_Serie = (string)row["PRINTS_SERIE"];
                                        printObject.Account_Id = (string)row["ACCOUNT_ID_COST"];
                                        printObject.Account_Id_Contra = (string)row["ACCOUNT_ID_CONTRA"];
                                        printObject.Quantity = 1;
                                        printObject.Unit_Id = (string)row["UNIT_ID"];
                                        printObject.Unit_Price = (decimal)(row["UNIT_PRICE"]);
                                        printObject.Amount = (decimal)(row["UNIT_PRICE"]);
                                        printObject.Receipt_Date = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                        printObject.Valid_Date_End = Convert.ToDateTime(row["Valid_Date_End"]);
                                        printObject.Valid_Date_Start = Convert.ToDateTime(row["Valid_Date_Start"]);
                                        printObject.Item_Id = row["ITEM_ID"].ToString();
                                        printObject.Status_Prints = String.Empty;
                                        printObject.Status_Mail = String.Empty;
                                        printObject.Status_SMS = String.Empty;
                                        printObject.Status_Convert = String.Empty;
                                        printObject.Batch_No_Old = String.Empty;
                                        printObject.Prints_Id_Old = String.Empty;
                                        printObject.Converter_Name = String.Empty;
                                        printObject.Convert_Date = System.DateTime.Now.Date;
                                        printObject.VERIFICATION_CODE = String.Empty;
                                        printObject.Vat_Tran_Date = null;
                                        printsManager.Add(printObject.Copy());

                                    }

                                    // For an ExportType.DOI header, two more records are written
                                    // for the single old serial SERI_NO_OLD under
                                    // PRINTS_SERIE_OLD. One is a RECEIVE record with NHANDOI and
                                    // one is an ISSUE record with HUYDOI. They are written for
                                    // every slice of the loop.
                                    if (row_master["EXPORT_TYPE_ID"].ToString().Trim() == ExportType.DOI)
                                    {
                                        //Tao dong thay doi gia tri hoa don
                                        // Them moi printsobject					       
                                        printObject = new PrintsObject();
                                        printObject.Pr_Key_Prints = Guid.NewGuid();
                                        printObject.Pr_Key = (Guid)row_master["PR_KEY"];
                                        printObject.Pr_Key_Detail = (Guid)row["pr_key"];
                                        printObject.Tran_Id = (string)row_master["TRAN_ID"];
                                        printObject.Tran_Date = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                        printObject.Tran_No = (string)row_master["TRAN_NO"];

                                        printObject.Warehouse_Id = (string)row_master["WAREHOUSE_ID"];
                                        printObject.Department_Id = printsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), printObject.Warehouse_Id);
                                        if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString()))
                                        {
                                            printObject.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString());
                                        }
                                        else
                                        {
                                            printObject.Organization_Id = (string)row_master["ORGANIZATION_ID"];
                                        }
                                        printObject.Dealer_Id = (string)row_master["DEALER_ID"];
                                        printObject.Comments = (string)row_master["COMMENTS"];
                            
                                        printObject.Prints_Id = (string)row["PRINTS_ID"];
                                        printObject.Batch_Quantity = i;
                            
                                        // Start and end are both SERI_NO_OLD, so Seri_Quantity is
                                        // 1. Batch_No follows the same rule: old serial 15 with
                                        // batch 10 gives "0000002".
                                        printObject.Seri_Start = Convert.ToInt32(row["SERI_NO_OLD"]);
                                        printObject.Seri_End = Convert.ToInt32(row["SERI_NO_OLD"]);
                                        printObject.Batch_No = ((printObject.Seri_End % i) == 0) ? (printObject.Seri_End / i).ToString().PadLeft(7, '0') : (((printObject.Seri_End / i) + 1)).ToString().PadLeft(7, '0');

                                        printObject.Seri_Quantity = (printObject.Seri_End - printObject.Seri_Start + 1);
                                        printObject.Issue_Receive = IssueReceive.RECEIVE;
                                        printObject.Export_Type_Id = ExportType.NHANDOI;
                                        printObject.Prints_Serie = (string)row["PRINTS_SERIE_OLD"];
                                        printObject.Account_Id = (string)row["ACCOUNT_ID_COST"];
                                        printObject.Account_Id_Contra = (string)row["ACCOUNT_ID_CONTRA"];
                                        printObject.Quantity = 1;
                                        printObject.Unit_Id = (string)row["UNIT_ID"];
                                        printObject.Unit_Price = (decimal)(row["UNIT_PRICE"]);
                                        printObject.Amount = (decimal)(row["UNIT_PRICE"]);
                                        printObject.Receipt_Date = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                        if ((row["PRINTS_SERIE_OLD"].ToString().Trim() == "2015") && (row["PRINTS_ID"].ToString().Trim().Length >= 3) && (row["PRINTS_ID"].ToString().Trim().Substring(0, 3) == "115"))
                                        {
                                            printObject.Employee_Id = (string)row["EMPLOYEE_ID"];
                                        }
                                        else if ((row["PRINTS_SERIE_OLD"].ToString().Trim() == "2015") & mUseWarehouse)
                                        {
                                            // Prints_Serie was already set to PRINTS_SERIE_OLD, so
                                            // the employee lookup runs against the old serie and
                                            // the old serial.
                                            printObject.Employee_Id = printsManager.GetEmployeeId(printObject.Warehouse_Id, printObject.Prints_Id, printObject.Prints_Serie, printObject.Seri_Start, printObject.Tran_Date);
                                        }
                                        else
                                        {
                                            printObject.Employee_Id = String.Empty;
                                        }
                                        printObject.Valid_Date_End = Convert.ToDateTime(row["Valid_Date_End"]);
                                        printObject.Valid_Date_Start = Convert.ToDateTime(row["Valid_Date_Start"]);
                                        printObject.Item_Id = row["ITEM_ID"].ToString();
                                        printObject.Status_Prints = String.Empty;
                                        printObject.Status_Mail = String.Empty;
                                        printObject.Status_SMS = String.Empty;
                                        printObject.Status_Convert = String.Empty;
                                        printObject.Batch_No_Old = String.Empty;
                                        printObject.Prints_Id_Old = String.Empty;
                                        printObject.Converter_Name = String.Empty;
                                        printObject.Convert_Date = System.DateTime.Now.Date;
                                        printObject.VERIFICATION_CODE = String.Empty;
                                        printObject.Vat_Tran_Date = null;
                                        printsManager.Add(printObject.Copy());


                                        //Tao dong thay doi gia tri hoa don
                                        // Them moi printsobject					       
                                        printObject = new PrintsObject();
                                        printObject.Pr_Key_Prints = Guid.NewGuid();
                                        printObject.Pr_Key = (Guid)row_master["PR_KEY"];
                                        printObject.Pr_Key_Detail = (Guid)row["pr_key"];
                                        printObject.Tran_Id = (string)row_master["TRAN_ID"];
                                        printObject.Tran_Date = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                        printObject.Tran_No = (string)row_master["TRAN_NO"];

                                        printObject.Warehouse_Id = (string)row_master["WAREHOUSE_ID"];
                                        printObject.Department_Id = printsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), printObject.Warehouse_Id);
                                        if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString()))
                                        {
                                            printObject.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString());
                                        }
                                        else
                                        {
                                            printObject.Organization_Id = (string)row_master["ORGANIZATION_ID"];
                                        }
                                        printObject.Dealer_Id = (string)row_master["DEALER_ID"];
                                        printObject.Comments = (string)row_master["COMMENTS"];
                            
                                        printObject.Prints_Id = (string)row["PRINTS_ID"];
                                        printObject.Batch_Quantity = i;
                            
                                        printObject.Seri_Start = Convert.ToInt32(row["SERI_NO_OLD"]);
                                        printObject.Seri_End = Convert.ToInt32(row["SERI_NO_OLD"]);
                                        printObject.Batch_No = ((printObject.Seri_End % i) == 0) ? (printObject.Seri_End / i).ToString().PadLeft(7, '0') : (((printObject.Seri_End / i) + 1)).ToString().PadLeft(7, '0');

                                        printObject.Seri_Quantity = (printObject.Seri_End - printObject.Seri_Start + 1);
                                        printObject.Issue_Receive = IssueReceive.ISSUE;
                                        printObject.Export_Type_Id = ExportType.HUYDOI;
                                        printObject.Prints_Serie = (string)row["PRINTS_SERIE_OLD"];
                                        printObject.Account_Id = (string)row["ACCOUNT_ID_COST"];
                                        printObject.Account_Id_Contra = (string)row["ACCOUNT_ID_CONTRA"];
                                        printObject.Quantity = 1;
                                        printObject.Unit_Id = (string)row["UNIT_ID"];
                                        printObject.Unit_Price = (decimal)(row["UNIT_PRICE"]);
                                        printObject.Amount = (decimal)(row["UNIT_PRICE"]);
                                        printObject.Receipt_Date = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                        if ((row["PRINTS_SERIE_OLD"].ToString().Trim() == "2015") && (row["PRINTS_ID"].ToString().Trim().Length >= 3) && (row["PRINTS_ID"].ToString().Trim().Substring(0, 3) == "115"))
                                        {
                                            printObject.Employee_Id = (string)row["EMPLOYEE_ID"];
                                        }
                                        else if ((row["PRINTS_SERIE_OLD"].ToString().Trim() == "2015") & mUseWarehouse)
                                        {
                                            printObject.Employee_Id = printsManager.GetEmployeeId(printObject.Warehouse_Id, printObject.Prints_Id, printObject.Prints_Serie, printObject.Seri_Start, printObject.Tran_Date);
                                        }
                                        else
                                        {
                                            printObject.Employee_Id = String.Empty;
                                        }
                                        printObject.Valid_Date_End = Convert.ToDateTime(row["Valid_Date_End"]);
                                        printObject.Valid_Date_Start = Convert.ToDateTime(row["Valid_Date_Start"]);
                                        printObject.Item_Id = row["ITEM_ID"].ToString();
                                        printObject.Status_Prints = String.Empty;
                                        printObject.Status_Mail = String.Empty;
                                        printObject.Status_SMS = String.Empty;
                                        printObject.Status_Convert = String.Empty;
                                        printObject.Batch_No_Old = String.Empty;
                                        printObject.Prints_Id_Old = String.Empty;
                                        printObject.Converter_Name = String.Empty;
                                        printObject.Convert_Date = System.DateTime.Now.Date;
                                        printObject.VERIFICATION_CODE = String.Empty;
                                        printObject.Vat_Tran_Date = null;
                                        printsManager.Add(printObject.Copy());

                                    }

                                    // The next object starts right after the serial this one ended
                                    // at. mSeri_End_Pr is the end shared by the issue, dealer and
                                    // warehouse rows; the exchange rows use the old serial instead.
                                    mSeri_Start_Pr = mSeri_End_Pr + 1;
                                    mSeri_Start = mSeri_End_Pr + 1;
                                    
                                }
                                // Status checks on the first and last serial run only when this
                                // TRAN_ID is not in the TRAN_ID_NOT_CHECK_PRINTS list. They run
                                // against the first object of the last batch built.
                                if (!GARRERIA.Base.Utilities.Functions.InListAbsolute(TranId, ((string)GetConfigValue("TRAN_ID_NOT_CHECK_PRINTS")))
                                    && printObject != null)
                                {
                                    printsManager.CheckResultStatus(printObjectBE, (int)(row["SERI_START"]), null);
                                    printsManager.CheckResultStatus(printObjectBE, (int)(row["SERI_END"]), null);
                                }
                            }
                            
                        }
                    }
                }

                // The replace step. Every stored record for this TRAN_ID and PR_KEY is removed,
                // then the objects built above are written in the same transaction. Saving a
                // document twice therefore leaves no duplicates.
                printsManager.RemoveAll((string)row_master["Tran_ID"], (Guid)row_master["pr_key"], tran);
                printsManager.Update(tran);
            }
            else
            {
                // A deleted header cannot return current values, so its Original TRAN_ID and
                // PR_KEY identify the records to remove.
                printsManager.RemoveAll((string)row_master["Tran_ID", DataRowVersion.Original], (Guid)row_master["pr_key", DataRowVersion.Original], tran);
            }
		}
        
        //CREATE INTERNAL WAREHOUSE TRANSFER
        private void CreateInternalTransfer(DbTransaction tran,string organizationid)
        {
            // Keeps a receipt document of type INTERNAL_TRAN_ID_TO_CREATE in step with this issue.
            // The receipt is linked through its ISSUE_PR_KEY. It is rewritten only while it is
            // DRAFT, and deleted when it ends up with no valid lines or the issue is deleted.
            // AllowCreateOtherOrg lets the receipt belong to the receiving warehouse's
            // organization.
            Prints_ReceiptManager mReceiptManager = new Prints_ReceiptManager(GARRERIAMain, (string)GetConfigValue("INTERNAL_TRAN_ID_TO_CREATE"));
            mReceiptManager.AllowCreateOtherOrg = true;
            DataRow drMaster = mPrint_Issue.DataTable.Rows[0];

            if (drMaster.RowState != DataRowState.Deleted)
            {
                // While the issue is DRAFT, the ledger lines of the issue are removed and the
                // receipt is left unchanged. mLedgerManager must already exist here, which
                // UpdateData and CreateLedger ensure.
                if (drMaster["STATUS"].ToString() == "DRAFT")
                {
                    if (drMaster.RowState != DataRowState.Added)
                    {
                        mLedgerManager.RemoveAll((string)drMaster["Tran_ID"], drMaster["pr_key"], tran);
                    }
                }
                else
                {
                    // The receipt's operation is the TRANSFER_ITEM_OP_ID of the issue's
                    // ITEM_OP_ID. It is empty when the operation is not in DM_ITEM_OP, and then no
                    // detail line is copied.
                    string opid = GetTransferItemOpID(mPrint_Issue.GetValue("ITEM_OP_ID").ToString());
                    #region Create master
                    mReceiptManager.LoadRecordWithIssuePrKey(drMaster["pr_key"]);
                    // With no linked receipt yet, a new one is created in DRAFT status, so the
                    // check below lets it be filled.
                    if (!mReceiptManager.mPrint_Receipt.IsValidRow(0))
                    {
                        mReceiptManager.AddNewData();
                        mReceiptManager.mPrint_Receipt_Detail.Restore();
                        mReceiptManager.mPrint_Receipt.SetValue("STATUS", "DRAFT");
                    }

                    // A receipt that has moved past DRAFT is not touched. Its lines are rebuilt
                    // from scratch only while it is DRAFT.
                    if (mReceiptManager.mPrint_Receipt.IsValidRow(0) && mReceiptManager.mPrint_Receipt.DataTable.Rows[0]["STATUS"].ToString() == "DRAFT")
                    {
                        mReceiptManager.mPrint_Receipt_Detail.DeleteAll();
                        mReceiptManager.mPrint_Receipt.SetValue("ISSUE_PR_KEY", drMaster["pr_key"]);
                        mReceiptManager.mPrint_Receipt.SetValue("TRAN_ID", (string)GetConfigValue("INTERNAL_TRAN_ID_TO_CREATE"));
                        mReceiptManager.mPrint_Receipt.SetValue("TRAN_DATE", mPrint_Issue.GetValue("TRAN_DATE"));
                        // The receipt goes into the issue's receiving warehouse, and
                        // organizationid is that warehouse's organization.
                        mReceiptManager.mPrint_Receipt.SetValue("WAREHOUSE_ID", mPrint_Issue.GetValue("RECEIVE_WAREHOUSE_ID"));                            
                        mReceiptManager.mPrint_Receipt.SetValue("ITEM_OP_ID", opid);
                        mReceiptManager.mPrint_Receipt.SetValue("COMMENTS", mPrint_Issue.GetValue("COMMENTS"));
                        mReceiptManager.mPrint_Receipt.SetValue("ORGANIZATION_ID", organizationid);
                        // xet pr detail moi
                        this.GetOtherPrDetailId(((string)mPrint_Issue.GetValue("WAREHOUSE_ID")));
                        // PR_DETAIL_ID is mapped from the issuing header's organization. The query
                        // runs on the save transaction.
                        mReceiptManager.mPrint_Receipt.SetValue("PR_DETAIL_ID", this.GetPrDetailFromOrganizationMapping((string)drMaster["ORGANIZATION_ID"], tran));
                        mReceiptManager.mPrint_Receipt.SetValue("DEALER_ID", mPrint_Issue.GetValue("DEALER_ID"));
                    #endregion
                    #region Create detail
                        foreach (DataRow drDetail in mPrint_Issue_Detail.DataTable.Rows)
                        {
                            // Only non-deleted, valid issue lines are copied, and only when a
                            // transfer operation was found. Serial range, batch, accounts and
                            // dates are copied field by field.
                            if (drDetail.RowState != DataRowState.Deleted && mPrint_Issue_Detail.IsValidRow(drDetail) && opid != string.Empty)
                            {
                                DataRow drNew = mReceiptManager.AddNewDetail(1);

                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "PRINTS_ID", mPrint_Issue_Detail.GetValue(drDetail, "PRINTS_ID"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "UNIT_ID", mPrint_Issue_Detail.GetValue(drDetail, "UNIT_ID"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "QUANTITY", Convert.ToDecimal(mPrint_Issue_Detail.GetValue(drDetail, "QUANTITY")));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "UNIT_PRICE", mPrint_Issue_Detail.GetValue(drDetail, "UNIT_PRICE"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "AMOUNT", mPrint_Issue_Detail.GetValue(drDetail, "AMOUNT"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "SERI_QUANTITY", mPrint_Issue_Detail.GetValue(drDetail, "SERI_QUANTITY"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "SERI_START", mPrint_Issue_Detail.GetValue(drDetail, "SERI_START"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "SERI_END", mPrint_Issue_Detail.GetValue(drDetail, "SERI_END"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "PRINTS_SERIE", mPrint_Issue_Detail.GetValue(drDetail, "PRINTS_SERIE"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "BATCH_NO", mPrint_Issue_Detail.GetValue(drDetail, "BATCH_NO"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "BATCH_QUANTITY", mPrint_Issue_Detail.GetValue(drDetail, "BATCH_QUANTITY"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "LIST_ORDER", mPrint_Issue_Detail.GetValue(drDetail, "LIST_ORDER"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "ACCOUNT_ID_COST", mPrint_Issue_Detail.GetValue(drDetail, "ACCOUNT_ID_COST"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "ACCOUNT_ID_CONTRA", mPrint_Issue_Detail.GetValue(drDetail, "ACCOUNT_ID_CONTRA"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "JOB_ID", mPrint_Issue_Detail.GetValue(drDetail, "JOB_ID"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "EXPENSE_ID", mPrint_Issue_Detail.GetValue(drDetail, "EXPENSE_ID"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "EMPLOYEE_ID", mPrint_Issue_Detail.GetValue(drDetail, "EMPLOYEE_ID"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "VALID_DATE_END", mPrint_Issue_Detail.GetValue(drDetail, "VALID_DATE_END"));
                                mReceiptManager.mPrint_Receipt_Detail.SetValue(drNew, "ITEM_ID", mPrint_Issue_Detail.GetValue(drDetail, "ITEM_ID"));
                                // The receipt manager's own formulas are run from QUANTITY, so
                                // derived receipt fields match the copied values.
                                mReceiptManager.ColumnValueChanged(drNew, "QUANTITY");
                            }
                        }

                        // VALID is true when at least one receipt line is valid. It decides
                        // whether the receipt is saved or deleted.
                        bool VALID = false;
                        foreach (DataRow drVaild in mReceiptManager.mPrint_Receipt_Detail.DataTable.Rows)
                        {
                            if (mReceiptManager.mPrint_Receipt_Detail.IsValidRow(drVaild))
                            {
                                VALID = true;
                            }
                        }
                    #endregion
                        if (VALID)
                        {
                            mReceiptManager.UpdateData(tran);
                        }
                        else
                        {
                            mReceiptManager.DeleteData(tran);
                        }
                    }
                }

            }
            else
            {
                // For a deleted issue, its Original PR_KEY finds the receipt, which is deleted
                // only if it is still DRAFT.
                mReceiptManager.LoadRecordWithIssuePrKey(drMaster["pr_key", DataRowVersion.Original]);
                if (mReceiptManager.mPrint_Receipt.IsValidRow(0) && mReceiptManager.mPrint_Receipt.DataTable.Rows[0]["STATUS"].ToString() == "DRAFT")
                {
                    mReceiptManager.DeleteData(tran);
                }
            }
        }

        /// <summary>
        /// Maps a warehouse to a PR_DETAIL_ID: warehouse to ORGANIZATION_ID through DM_WAREHOUSE,
        /// then to PR_DETAIL_ID through DM_ORGANIZATION_MAPPING. It returns an empty string when
        /// either step finds nothing.
        /// </summary>
        private string GetOtherPrDetailId(string warehouseid)
        {
            DataRow drWarehose = GetDm("DM_WAREHOUSE").Rows.Find(warehouseid);
            if (drWarehose != null)
            {
                // The mapping table is loaded on first use and then kept in the DataSet.
                if (DataSet.Tables.IndexOf("DM_ORGANIZATION_MAPPING") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION_MAPPING", "ORGANIZATION_ID,PR_DETAIL_ID", "1=1");
                }
                
                string organizationid = drWarehose["ORGANIZATION_ID"].ToString();
                drWarehose = GetDm("DM_ORGANIZATION_MAPPING").Rows.Find(organizationid);
                if (drWarehose != null)
                {
                    return drWarehose["PR_DETAIL_ID"].ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the TRANSFER_ITEM_OP_ID of the given operation. It returns an empty string when
        /// the id is not among the loaded OP_TYPE 'X' operations.
        /// </summary>
        private string GetTransferItemOpID(string itemopid)
        {
            DataRow drOp = GetDm("DM_ITEM_OP").Rows.Find(itemopid);
            if (drOp == null)
            {
                return string.Empty;
            }
            return drOp["TRANSFER_ITEM_OP_ID"].ToString();
        }

		//CREATE LEDGER
		private void CreateLedger(DbTransaction tran)
		{
			// Writes double-entry ledger lines for a non-DRAFT header. Each non-deleted line that
			// has both ACCOUNT_ID_COST and ACCOUNT_ID_CONTRA gives a credit and a mirrored debit
			// of the same AMOUNT. The earlier ledger of the transaction is then removed and the
			// new list is written.
			DataRow row_master=mPrint_Issue.DataTable.Rows[0];
            if (row_master.RowState != DataRowState.Deleted)
            {
                // On a multi-site setup, DataLog starts as an empty DATA_LOG table. The filter 1=0
                // loads the schema only, so the ledger manager has somewhere to record its
                // changes.
                if (base.DataLog == null && this.GARRERIAMain.IsMultiSite)
                {
                    this.DataLog = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                }
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.DataLog, this.GetDm("DM_ACCOUNT"));
                    mLedgerManager.IsDataLog = this.IsDataLog;
                }
                // Clear drops lines built by an earlier save, because the manager instance is
                // reused.
                mLedgerManager.Clear();
                string mWarehouseId = string.Empty;
                string mOrganitionId = string.Empty;
                string mPrDetailId = (string)row_master["PR_DETAIL_ID"];
                if (row_master.RowState != DataRowState.Deleted)
                {
                    // A DRAFT header gets no ledger lines. If it was saved before, its old lines
                    // are removed.
                    if (row_master["STATUS"].ToString() == "DRAFT")
                    {
                        if (row_master.RowState != DataRowState.Added)
                        {
                            mLedgerManager.RemoveAll((string)row_master["Tran_ID"], row_master["pr_key"], tran);
                        }
                    }
                    else
                    {
                        foreach (DataRow detail_row in mPrint_Issue_Detail.DataTable.Rows)
                        {
                            if (detail_row.RowState != DataRowState.Deleted && detail_row["ACCOUNT_ID_COST"].ToString().Trim() != String.Empty && detail_row["ACCOUNT_ID_CONTRA"].ToString().Trim() != String.Empty)
                            {
                                LedgerObject ledgerObject = new LedgerObject();
                                ledgerObject.Pr_Key = (Guid)row_master["pr_key"];
                                ledgerObject.Pr_Key_Detail = (Guid)detail_row["pr_key"];
                                ledgerObject.Organization_ID = (string)row_master["Organization_ID"];
                                ledgerObject.Pr_Detail_ID = (string)row_master["PR_DETAIL_ID"];
                                // For the internal transfer type, the party is the PR_DETAIL_ID
                                // mapped from the receiving warehouse's organization, not the
                                // header's PR_DETAIL_ID. This lookup runs outside the save
                                // transaction.
                                if ((bool)this.GetConfigValue("IS_INTERNAL_TRANSFER") && base.TranId == ((string)this.GetConfigValue("INTERNAL_TRAN_ID_TO_CREATE")))
                                {
                                    mWarehouseId = ((string)this.mPrint_Issue.GetValue("RECEIVE_WAREHOUSE_ID"));
                                    mOrganitionId = this.GetOrganizationID(mWarehouseId);
                                    ledgerObject.Pr_Detail_ID = this.GetPrDetailFromOrganizationMapping(mOrganitionId, null);
                                }
                                ledgerObject.Tran_ID = (string)row_master["Tran_ID"];
                                ledgerObject.Tran_Date = (DateTime)row_master["Tran_Date"];
                                ledgerObject.Tran_No = (string)row_master["Tran_No"];
                                ledgerObject.Comments = (string)row_master["Comments"];												
                                // Amounts are in the main currency, so Amount and Amount_Orig are
                                // the same line AMOUNT.
                                ledgerObject.Currency_ID = GARRERIAMain.MainCurrency;
                                ledgerObject.Item_ID = (string)detail_row["PRINTS_ID"];
                                ledgerObject.Amount = Convert.ToDecimal(detail_row["AMOUNT"]);
                                ledgerObject.Amount_Orig = Convert.ToDecimal(detail_row["AMOUNT"]);
                                ledgerObject.Expense_ID = (string)detail_row["EXPENSE_ID"];
                                ledgerObject.Job_ID = (string)detail_row["JOB_ID"];
                                // The first entry credits the cost account against the contra
                                // account.
                                ledgerObject.Debit_Credit = DebitCredit.CRD;
                                ledgerObject.Account_ID = (string)detail_row["ACCOUNT_ID_COST"];
                                ledgerObject.Account_ID_Contra = (string)detail_row["ACCOUNT_ID_CONTRA"];
                                ledgerObject.Expense_ID=(string)detail_row["EXPENSE_ID"];
							    ledgerObject.Job_ID=(string)detail_row["JOB_ID"];
                                mLedgerManager.Add(ledgerObject.Copy());

                                // The same object is reused with the accounts swapped and DEB set.
                                // Each line then adds one credit and one debit of equal amount.
                                // Example: AMOUNT 500 gives 500 credit on cost and 500 debit on
                                // contra.
                                ledgerObject.Debit_Credit = DebitCredit.DEB;
                                ledgerObject.Account_ID = (string)detail_row["ACCOUNT_ID_CONTRA"];
                                ledgerObject.Account_ID_Contra = (string)detail_row["ACCOUNT_ID_COST"];
                                mLedgerManager.Add(ledgerObject.Copy());

                            }
                        }
                    }
                }
                //DELETE LEDGERS UPDATED AND DELETED							
                mLedgerManager.RemoveAll((string)row_master["Tran_ID"], row_master["pr_key"], tran);
                // Old ledger lines are removed under the header's TRAN_ID. For the internal
                // transfer type they are also removed under INTERNAL_TRAN_ID_TO_CREATE. Update
                // then writes the lines built above.
                if ((bool)this.GetConfigValue("IS_INTERNAL_TRANSFER") && base.TranId == ((string)this.GetConfigValue("INTERNAL_TRAN_ID_TO_CREATE")))
                {
                    mLedgerManager.RemoveAll((string)this.GetConfigValue("INTERNAL_TRAN_ID_TO_CREATE"), row_master["pr_key"], tran);
                }
                mLedgerManager.Update(tran);
            }
            else
            {
                // For a deleted header, the same removal runs with the Original key values, and
                // nothing new is built.
                if (base.DataLog == null && this.GARRERIAMain.IsMultiSite)
                {
                    this.DataLog = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                }
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.DataLog, this.GetDm("DM_ACCOUNT"));
                    mLedgerManager.IsDataLog = this.IsDataLog;
                }
                mLedgerManager.Clear();
                //DELETE LEDGERS UPDATED AND DELETED							
                mLedgerManager.RemoveAll((string)row_master["Tran_ID", DataRowVersion.Original], row_master["pr_key", DataRowVersion.Original], tran);
                if ((bool)this.GetConfigValue("IS_INTERNAL_TRANSFER") && base.TranId == ((string)this.GetConfigValue("INTERNAL_TRAN_ID_TO_CREATE")))
                {
                    mLedgerManager.RemoveAll((string)this.GetConfigValue("INTERNAL_TRAN_ID_TO_CREATE"), row_master["pr_key", DataRowVersion.Original], tran);
                }
            }
		}

		/// <summary>
		/// Does the side writes of a save on the given transaction, in a fixed order: prints
		/// records, then ledger, then the internal receipt. With USE_INVOICE, each detail line is
		/// handled on its own, depending on the XML_TYPE of its form. Without it,
		/// Create_Prints_Warehouse handles the whole document at once.
		/// </summary>
		protected override void UpdateOtherData(DbTransaction tran)
		{
            if ((bool)GetConfigValue("USE_INVOICE"))
            {
                if (mPrint_Issue.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    // Reset so the first CreatePrintsWarehouse call of this save removes the
                    // stored records before writing.
                    mPrintsRemoved = false;
                    foreach (DataRow row_detail in mPrint_Issue_Detail.DataTable.Rows)
                    {
                        string xml_type = string.Empty;
                        // A deleted line has no current values, so its Original PRINTS_ID is used
                        // to look up the form.
                        DataRow drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", row_detail["PRINTS_ID", row_detail.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current].ToString());
                        if (drPrints != null)
                        {
                            xml_type = drPrints["XML_TYPE"].ToString();
                        }

                        // Forms whose XML_TYPE is not "XMLTT78", including lines whose form is not
                        // found, go through CreatePrintsWarehouse. "XMLTT78" lines that are not
                        // deleted only get their existing PRINTS rows marked by UpdatePrints.
                        if (xml_type != "XMLTT78")
                        {
                            CreatePrintsWarehouse(tran, row_detail);
                        }
                        else if (row_detail.RowState != DataRowState.Deleted)
                        { 
                            UpdatePrints(row_detail);
                        }
                    }
                }
                else
                {
                    foreach (DataRow row_detail in mPrint_Issue_Detail.DataTable.Rows)
                    {
                        string xml_type = string.Empty;
                        // With a deleted header, the lines are read with their Original PRINTS_ID.
                        // CreatePrintsWarehouse then takes its removal branch.
                        DataRow drPrints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", row_detail["PRINTS_ID",DataRowVersion.Original].ToString());
                        if (drPrints != null)
                        {
                            xml_type = drPrints["XML_TYPE"].ToString();
                        }
                        if (xml_type != "XMLTT78")
                        {
                            CreatePrintsWarehouse(tran, row_detail);
                        }
                        else if (row_detail.RowState != DataRowState.Deleted)
                        { 
                            UpdatePrints(row_detail);
                        }
                    }
                }
            }
            else
            {
                Create_Prints_Warehouse(tran);
            }
			// The ledger is written after the prints records, on the same transaction.
			CreateLedger(tran);

            // The internal receipt runs only with IS_INTERNAL_TRANSFER on and a non-blank
            // INTERNAL_TRAN_ID_TO_CREATE. Its organization is the one that owns the receiving
            // warehouse.
            if ((bool)this.GetConfigValue("IS_INTERNAL_TRANSFER") && ((string)this.GetConfigValue("INTERNAL_TRAN_ID_TO_CREATE")).Trim() != string.Empty)
            {
                string warehouseid = string.Empty;
                string orgid = string.Empty;
                DataRow row_master = mPrint_Issue.DataTable.Rows[0];

                if (row_master.RowState != DataRowState.Deleted)
                {
                    warehouseid = row_master["RECEIVE_WAREHOUSE_ID"].ToString();
                    orgid = GetOrganizationID(warehouseid);
                }
                else {
                    // A deleted header is read through its Original RECEIVE_WAREHOUSE_ID.
                    warehouseid = row_master["RECEIVE_WAREHOUSE_ID", DataRowVersion.Original].ToString();
                    orgid = GetOrganizationID(warehouseid);
                }
                CreateInternalTransfer(tran, orgid);
            }
		}

		

		/// <summary>
		/// Logs one ADD, EDIT or DELETE entry from the first master row, with the text
		/// TRAN_ID,TRAN_DATE,TRAN_NO. Nothing is logged when logging is off or the table is empty.
		/// A deleted row is read through Original values, since current values of a deleted row
		/// cannot be read.
		/// </summary>
		private void DoLogging(DataTable dt)
		{
			if (!IsLogging) return;
			if (dt.Rows.Count>0)
			{
				DataRow row=dt.Rows[0];
				if (row.RowState!=DataRowState.Deleted)
				{
					if (row.RowState==DataRowState.Added)
					{
						Logging.Log(this.GARRERIAMain, ActionType.ADD, row["TRAN_ID"].ToString()+","+row["TRAN_DATE"]
							+","+row["TRAN_NO"]);
					}
					else
					{
						Logging.Log(this.GARRERIAMain, ActionType.EDIT, row["TRAN_ID"].ToString()+","+row["TRAN_DATE"]
							+","+row["TRAN_NO"]);
					}
				}
				else
				{
					Logging.Log(this.GARRERIAMain, ActionType.DELETE, row["TRAN_ID",DataRowVersion.Original].ToString()+","+row["TRAN_DATE",DataRowVersion.Original]
						+","+row["TRAN_NO",DataRowVersion.Original]);
				}
				
			}
		}

		/// <summary>
		/// Saves the document. It checks sub-organization approval, prepares line prices, and then
		/// either hands the save to the multisite server or runs the local save through
		/// base.UpdateData and logs it.
		/// </summary>
		public override void UpdateData()
		{
			// A sub-organization user is not allowed to save a POSTED document when
			// SUB_ORG_APPROVE_ON_CREATED is off.
			if (this.GARRERIAMain.UserInfo.IsSubOrg && !((bool)this.GetConfigValue("SUB_ORG_APPROVE_ON_CREATED"))
				&& this.mPrint_Issue.IsValidRow(0)
				   && this.mPrint_Issue.GetValue("STATUS").ToString() == "POSTED")
			{
				throw(new GARRERIAException("MSG_CHANGE_TO_APPROVED_TRANSACTION_NOT_ALLOW"));
			}
			
            if (mPrint_Issue.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                // For an ExportType.DOI header, a localized text is built for each of
                // IS_CHANGE_FEE, IS_CHANGE_NAME and IS_CHANGE_VEHICLE. A flag that is off gives an
                // empty string.
                if (mPrint_Issue.DataTable.Rows[0]["EXPORT_TYPE_ID"].ToString().Trim() == GARRERIA.ShareBusiness.Prints.ExportType.DOI)
                {
                    string[] messages = new string[3]; //0: Đổi giá tiền 1: Đổi tên 2: Đổi phương tiện
                    if (Convert.ToBoolean(mPrint_Issue.DataTable.Rows[0]["IS_CHANGE_FEE"]))
                    {
                        messages[0] = GARRERIAMain.MsgManager.Localize("MSG_CHANGE_FEE");
                    }
                    else
                    {
                        messages[0] = String.Empty;
                    }
                    if (Convert.ToBoolean(mPrint_Issue.DataTable.Rows[0]["IS_CHANGE_NAME"]))
                    {
                        messages[1] = GARRERIAMain.MsgManager.Localize("MSG_CHANGE_NAME");
                    }
                    else
                    {
                        messages[1] = String.Empty;
                    }
                    if (Convert.ToBoolean(mPrint_Issue.DataTable.Rows[0]["IS_CHANGE_VEHICLE"]))
                    {
                        messages[2] = GARRERIAMain.MsgManager.Localize("MSG_CHANGE_VEHICLE");
                    }
                    else
                    {
                        messages[2] = String.Empty;
                    }
                }
                // Every non-deleted line goes through ClearUnitPriceUnpack before saving, so lines
                // that start inside a batch get a UNIT_PRICE of 0.
                foreach (DataRow detail in mPrint_Issue_Detail.DataTable.Rows)
                {
                    if (detail.RowState != DataRowState.Deleted)
                    {
                        this.ClearUnitPriceUnpack(detail, (DateTime)mPrint_Issue.DataTable.Rows[0]["TRAN_DATE"]);
                    }
                }
            }
			// multisite
			if (this.GARRERIAMain.Pfs != null && this.GARRERIAMain.Pfs.Ready && !this.GARRERIAMain.AtPfs && !this.GARRERIAMain.IsDev)
			{
				// When the multisite server is ready, this client is not the server and not in dev
				// mode, the save goes to UpdateDataServer and the method returns. The local
				// manager setup and base.UpdateData below are skipped. mHasCheckedRules is reset
				// before and after.
				this.PrepareUpdateData();
				this.mHasCheckedRules = false;
				this.UpdateDataServer();
				this.mHasCheckedRules = false;
				return;
			}
			// The managers are created here so the side writes inside the save find them ready.
			// The prints manager gets HasCheckBusinessRules = false and the mCheckLock value.
			if (mLedgerManager==null) 
			{
				mLedgerManager=new LedgerManager(GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.DataLog, GetDm("DM_ACCOUNT"));
				mLedgerManager.IsDataLog=this.IsDataLog;
			}

            if (printsManager == null)
            {
                printsManager = new PrintsManager(this.GARRERIAMain);
                printsManager.HasCheckBusinessRules = false;
                printsManager.mCheckLock = mCheckLock;
            }
            // The master table is copied before the save. DoLogging then reads the row state and
            // Original values as they stood before base.UpdateData ran.
            DataTable dtMaster=mPrint_Issue.DataTable.Copy();  			   
			base.UpdateData();
			this.DoLogging(dtMaster);
		}

		/// <summary>
		/// Adds header and line rules to the base checks. TRAN_DATE must fall within the current
		/// year. Without USE_INVOICE, the warehouse must belong to the current organization or one
		/// of its children. Lines must be within their VALID_DATE_END when required, must match the
		/// stock ITEM_ID when required, and need old serial data on DOI documents.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules ();
            if (mPrint_Issue.DataTable.Rows.Count > 0 && mPrint_Issue.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                // Example: a current year that starts on the first of January rejects any
                // TRAN_DATE before it. Dates after DayEndOfCurrentYear are rejected the same way.
                if (DateTime.Compare((DateTime)mPrint_Issue.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayStartOfCurrentYear) < 0)
                {
                    throw new GARRERIAException(null, "DATE_LESS_THAN_START_OF_YEAR", mPrint_Issue.TableName, "TRAN_DATE", 0);
                }
                if (DateTime.Compare((DateTime)mPrint_Issue.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayEndOfCurrentYear) > 0)
                {
                    throw new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", mPrint_Issue.TableName, "TRAN_DATE", 0);
                }
                int i = 0;
                foreach (DataRow row in mPrint_Issue.DataTable.Rows)
                {
                    if (mPrint_Issue.IsValidRow(row))
                    {
                        // A warehouse missing from DM_WAREHOUSE passes this check, since drFind is
                        // null.
                        if (!(bool)GetConfigValue("USE_INVOICE"))
                        {
                            DataRow drFind = GetDm("DM_WAREHOUSE").Rows.Find(row["WAREHOUSE_ID"]);
                            if (drFind != null)
                            {
                                if (!GARRERIA.Base.Utilities.Functions.InListAbsolute(drFind["ORGANIZATION_ID"].ToString().Trim(), Dm_Organization.GetChildOrganizationList(GetDm("DM_ORGANIZATION"), this.GetOrganizationID())))
                                {
                                    throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", mPrint_Issue.TableName, "WAREHOUSE_ID", 0);
                                }
                            }
                        }
                        // j counts every detail row, deleted ones included, so the position given
                        // to CheckItemId is the row's index in the DataTable.
                        int j = 0;
                        foreach (DataRow detail in mPrint_Issue_Detail.DataTable.Rows)
                        {
                            // With USE_VALID_DATE, a form whose VALID_DATE_END is before the
                            // transaction date cannot be issued. This check also runs on detail
                            // rows that are not valid, except deleted ones.
                            if (detail.RowState != DataRowState.Deleted && (bool)GetConfigValue("USE_VALID_DATE") && DateTime.Compare((DateTime)mPrint_Issue.DataTable.Rows[0]["tran_date"], (DateTime)(detail["VALID_DATE_END"])) > 0)
                            {
                                throw new GARRERIAException(null, "MSG_PRINTS_PASS_VALID_DATE", mPrint_Issue.TableName, "TRAN_DATE", 0);
                            }

                            if (detail.RowState != DataRowState.Deleted && (bool)GetConfigValue("CHECK_ITEM_ID"))
                            {
                                CheckItemId(detail, j);
                            }

                            // On ExportType.DOI documents, each valid line needs a non-zero
                            // SERI_NO_OLD and a non-blank PRINTS_SERIE_OLD. These are the old
                            // serial and serie that the exchange records are written against.
                            if (mPrint_Issue_Detail.IsValidRow(detail))
                            {
                                if (row["EXPORT_TYPE_ID"].ToString().Trim() == ExportType.DOI && Convert.ToInt32(detail["SERI_NO_OLD"]) == 0)
                                {
                                    throw new GARRERIAException(null, "MSG_INVALID_SERI_NO_OLD", mPrint_Issue_Detail.TableName, "SERI_NO_OLD", 0);
                                }
                                if (row["EXPORT_TYPE_ID"].ToString().Trim() == ExportType.DOI && detail["PRINTS_SERIE_OLD"].ToString().Trim() == string.Empty)
                                {
                                    throw new GARRERIAException(null, "MSG_INVALID_PRINTS_SERIE_OLD", mPrint_Issue_Detail.TableName, "PRINTS_SERIE_OLD", 0);
                                }
                            }
                            j++;
                        }
                    }
                    i++;
                }
            }
		}

		/// <summary>
		/// Returns the ORGANIZATION_ID of a warehouse from the DM_WAREHOUSE lookup, or an empty
		/// string when the warehouse is not there.
		/// </summary>
		private string GetOrganizationID(string warehouseid)
		{
			
			DataRow warehouseRow = this.GetDm("DM_WAREHOUSE").Rows.Find(warehouseid);
			if (warehouseRow != null)
			{
				return warehouseRow["ORGANIZATION_ID"].ToString();				
			}

			return string.Empty;
		}

		/// <summary>
		/// Registers the configuration keys of this transaction with their types and defaults. With
		/// the defaults, IS_OPENNING_BALANCE is true, so CreatePrintsWarehouse returns at once, and
		/// USE_INVOICE is false, so Create_Prints_Warehouse is the path used.
		/// </summary>
		protected override void InsertDefaultConfigs()
		{
			this.InsertConfigValue("IS_WAREHOUSE_TRANSFER","BOOLEAN",false);
			this.InsertConfigValue("IS_INTERNAL_TRANSFER","BOOLEAN",false);
			this.InsertConfigValue("INTERNAL_TRAN_ID_TO_CREATE","STRING", "");
			this.InsertConfigValue("AUTO_TRAN_NO","BOOLEAN",true);
			this.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);			
			this.InsertConfigValue("WAREHOUSE_ID_TEMP_COSTING_LIKE", "STRING",string.Empty);
			this.InsertConfigValue("TRAN_ID_NOT_CHECK_PRINTS","STRING", string.Empty);
			this.InsertConfigValue("SUB_ORG_APPROVE_ON_CREATED", "BOOLEAN", true);
			this.InsertConfigValue("IS_DEALER_TRANSFER", "BOOLEAN", false);
            this.InsertConfigValue("USE_VALID_DATE", "BOOLEAN", false);
            this.InsertConfigValue("CHECK_ITEM_ID", "BOOLEAN", false);
            this.InsertConfigValue("USE_PRINTS_REG", "BOOLEAN", false);
            this.InsertConfigValue("USE_INVOICE", "BOOLEAN", false);
            this.InsertConfigValue("INTERNAL_TRANSFER_RECEIPT", "STRING", string.Empty);
            this.InsertConfigValue("WAREHOUSE_BALANCE", "BOOLEAN", true);
            this.InsertConfigValue("IS_OPENNING_BALANCE", "BOOLEAN", true);
            this.InsertConfigValue("IS_PROCESS_CANCEL_TT32", "BOOLEAN", false);
		}

        /// <summary>
        /// Returns true only when the warehouse's WAREHOUSE_CLASS_ID, read from the database, is in
        /// the list held by system variable WAREHOUSE_CLASS_ID_IN_USE. An unknown warehouse or a
        /// null class returns false.
        /// </summary>
        public bool IsUseWarehouse(string warehouse_id)
        {
            string mWarehouseClassIdInUse = (GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_CLASS_ID_IN_USE")).ToString().Trim();
            string mSql = @"select WAREHOUSE_CLASS_ID from DM_WAREHOUSE where WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("warehouse_id");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "warehouse_id", DbType.String, warehouse_id);
            object cls_id = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (cls_id != null && cls_id != DBNull.Value)
            {
                if (GARRERIA.Base.Utilities.Functions.InListAbsolute(cls_id.ToString().Trim(), mWarehouseClassIdInUse))
                    return true; return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets UNIT_PRICE to 0 when the line starts inside a batch. Example with batch 10:
        /// SERI_START 5 gives (5-1)%10 = 4, so the price is cleared. SERI_START 11 gives 10%10 = 0,
        /// so it is kept. A batch of 0 or 1 never clears it.
        /// </summary>
        public void ClearUnitPriceUnpack(DataRow row_detail, DateTime date)
        {   
            int batch = Convert.ToInt32(row_detail["BATCH_QUANTITY"]);
            int seri_start = Convert.ToInt32(row_detail["SERI_START"]);
            int seri_end = Convert.ToInt32(row_detail["SERI_END"]);
            if (batch != 0 && batch != 1 && (seri_start - 1) % batch != 0)
                row_detail["UNIT_PRICE"] = 0;           
        }        

        /// <summary>
        /// Looks up PR_DETAIL_ID in DM_ORGANIZATION_MAPPING for the organization, trimmed, or an
        /// empty string when there is no mapping. With a transaction, the query runs on it, so it
        /// sees rows written earlier in the same save.
        /// </summary>
        private string GetPrDetailFromOrganizationMapping(string organization_id, DbTransaction tran)
        {
            string sql_string = @"Select PR_DETAIL_ID from DM_ORGANIZATION_MAPPING where ORGANIZATION_ID = "
                                + GARRERIAMain.BuildParameterName("organization_id");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql_string);
            GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, organization_id);
            if (tran == null)
            {
                object prDetailId = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (prDetailId != null && prDetailId != DBNull.Value)
                {
                    return prDetailId.ToString().Trim();
                }
                else
                    return string.Empty;
            }
            else
            {
                object prDetailId = GARRERIAMain.DbMain.ExecuteScalar(cmd, tran);
                if (prDetailId != null && prDetailId != DBNull.Value)
                {
                    return prDetailId.ToString().Trim();
                }
                else
                    return string.Empty;
            }
        
        }

        /// <summary>
        /// After the serie of a line changes, this fills VALID_DATE_END from a stock row in PRINTS
        /// with ISSUE_RECEIVE 'N' for the same form, serie and header warehouse. With no such row
        /// the field is left unchanged.
        /// </summary>
        public void Prints_Serie_Changed(DataRow row)
        {
            string prints_serie = row["PRINTS_SERIE"].ToString();
            string prints_id = row["PRINTS_ID"].ToString();
            string warehouse_id = mPrint_Issue.GetValue("WAREHOUSE_ID").ToString();
            string sql = @"select top 1 VALID_DATE_END FROM PRINTS WHERE PRINTS_ID=" + GARRERIAMain.BuildParameterName("prints_id")
                + @" AND WAREHOUSE_ID=" + GARRERIAMain.BuildParameterName("warehouse_id")
                + @" AND ISSUE_RECEIVE='N' AND PRINTS_SERIE=" + GARRERIAMain.BuildParameterName("prints_serie");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "prints_id", DbType.String, prints_id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "warehouse_id", DbType.String, warehouse_id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "prints_serie", DbType.String, prints_serie);
            object validDateEnd = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (validDateEnd != null && validDateEnd != DBNull.Value)
            {
                row["VALID_DATE_END"] = validDateEnd;
            }
        }

        /// <summary>
        /// Throws MSG_INVALID_PRINTS_USING_ITEM_ID at position pos when a stock row in PRINTS
        /// (ISSUE_RECEIVE 'N', same form, serie and header warehouse) has an ITEM_ID different from
        /// the line's. With no stock row, nothing is checked.
        /// </summary>
        public void CheckItemId(DataRow row,int pos)
        {
            string prints_serie = row["PRINTS_SERIE"].ToString();
            string prints_id = row["PRINTS_ID"].ToString();
            string warehouse_id = mPrint_Issue.GetValue("WAREHOUSE_ID").ToString();
            string sql = @"select top 1 ITEM_ID FROM PRINTS WHERE PRINTS_ID=" + GARRERIAMain.BuildParameterName("prints_id")
                + @" AND WAREHOUSE_ID=" + GARRERIAMain.BuildParameterName("warehouse_id")
                + @" AND ISSUE_RECEIVE='N' AND PRINTS_SERIE=" + GARRERIAMain.BuildParameterName("prints_serie");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "prints_id", DbType.String, prints_id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "warehouse_id", DbType.String, warehouse_id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "prints_serie", DbType.String, prints_serie);
            object stockItemId = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (stockItemId != null && stockItemId != DBNull.Value)
            {
                if (stockItemId.ToString().Trim() != row["ITEM_ID"].ToString().Trim())
                {
                    throw new GARRERIAException(null, "MSG_INVALID_PRINTS_USING_ITEM_ID", mPrint_Issue_Detail.TableName, "ITEM_ID", pos);
                }                
            }
        }        

        /// <summary>
        /// Handles a new PRINTS_ID on a line. It copies name, serie, unit and cost account from
        /// DM_PRINTS, fills VALID_DATE_END from stock, and sets BATCH_QUANTITY for the header date.
        /// It then recomputes the serial range and runs the dependent formulas. The master row must
        /// exist, since its TRAN_DATE is read.
        /// </summary>
        public void Prints_Changed(DataRow row)
        {
            DataRow prints_row = GetDm("DM_PRINTS").Rows.Find(row["PRINTS_ID"]);
            if (prints_row != null)
            {
                row["PRINTS_NAME"] = prints_row["PRINTS_NAME"];
                row["PRINTS_SERIE"] = prints_row["PRINTS_SERIE"];
                row["UNIT_ID"] = prints_row["UNIT_ID"];
                row["ACCOUNT_ID_COST"] = prints_row["ACCOUNT_ID_COST"];
            }

            string prints_serie = row["PRINTS_SERIE"].ToString();
            string prints_id = row["PRINTS_ID"].ToString();
            string warehouse_id = mPrint_Issue.GetValue("WAREHOUSE_ID").ToString();
            string sql = @"select top 1 VALID_DATE_END FROM PRINTS WHERE PRINTS_ID=" + GARRERIAMain.BuildParameterName("prints_id")
                                    + @" AND WAREHOUSE_ID=" + GARRERIAMain.BuildParameterName("warehouse_id")
                                    + @" AND ISSUE_RECEIVE='N' AND PRINTS_SERIE=" + GARRERIAMain.BuildParameterName("prints_serie");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "prints_id", DbType.String, prints_id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "warehouse_id", DbType.String, warehouse_id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "prints_serie", DbType.String, prints_serie);
            object validDateEnd = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (validDateEnd != null && validDateEnd != DBNull.Value)
            {
                row["VALID_DATE_END"] = validDateEnd;
            }

            // A batch size of 0 from GetBatchQuantity is stored as 1, so the modulo and division
            // in Serie_Changed never divide by zero.
            int batch_quantity = PrintsManager.GetBatchQuantity(row["PRINTS_ID"].ToString(), (DateTime)mPrint_Issue.DataTable.Rows[0]["TRAN_DATE"], GetDm("DM_PRINTS_BATCH"));
            if (batch_quantity == 0)
                batch_quantity = 1;
            row["BATCH_QUANTITY"] = batch_quantity;
            // The BATCH_QUANTITY case rebuilds SERI_QUANTITY and SERI_END from QUANTITY. Formulas
            // reading SERI_START and SERI_QUANTITY are then reapplied to this row.
            Serie_Changed(row, "BATCH_QUANTITY");
            ColumnValueChanged(row, "SERI_START");
            ColumnValueChanged(row, "SERI_QUANTITY");
        }

        /// <summary>
        /// Keeps SERI_START, SERI_END, SERI_QUANTITY, QUANTITY (number of batches) and
        /// BATCH_QUANTITY consistent after fieldname changes. A batch of 0 counts as 1.
        /// BATCH_QUANTITY is unboxed as int, so that column must hold Int32. An aligned start means
        /// (SERI_START - 1) is a multiple of the batch.
        /// </summary>
        public void Serie_Changed(DataRow row, string fieldname)
        {
            int batch_quantity = (int)(row["BATCH_QUANTITY"]);
            if (batch_quantity == 0)
                batch_quantity = 1;
            // Example with start 1, end 100 and batch 50: SERI_QUANTITY is 100, the start is
            // aligned, and QUANTITY is ceil(100/50) = 2.
            if (fieldname == "SERI_END")
            {
                int seri_start = Convert.ToInt32(row["SERI_START"]);
                int seri_end = Convert.ToInt32(row["SERI_END"]);
                row["SERI_QUANTITY"] = seri_end - seri_start + 1;
                if ((seri_start - 1) % batch_quantity == 0)
                {
                    row["QUANTITY"] = Math.Ceiling(Convert.ToDecimal(row["SERI_QUANTITY"]) / batch_quantity);
                }
                else
                {
                    // For an unaligned start, the partial first batch is counted on its own.
                    // Example with start 5, end 24 and batch 10: SERI_QUANTITY 20, first batch 10
                    // - 4 = 6 serials, then ceil(14/10) + 1 = 3 batches.
                    row["QUANTITY"] = Math.Ceiling((Convert.ToDecimal(row["SERI_QUANTITY"]) - (batch_quantity - (seri_start - 1) % batch_quantity)) / batch_quantity) + 1;
                }
                ColumnValueChanged(row, "QUANTITY");
            }
            // From a batch count, SERI_QUANTITY and SERI_END are derived only for an aligned
            // start. Example: start 1, batch 50 and QUANTITY 2 give 100 serials ending at 100. An
            // unaligned start sets both to 0.
            if (fieldname == "QUANTITY")
            {
                int seri_start = Convert.ToInt32(row["SERI_START"]);
                if ((seri_start - 1) % batch_quantity == 0)
                {
                    row["SERI_QUANTITY"] = batch_quantity * Convert.ToInt32(row["QUANTITY"]);
                    row["SERI_END"] = seri_start + batch_quantity * Convert.ToInt32(row["QUANTITY"]) - 1;
                }
                else
                {
                    row["SERI_QUANTITY"] = 0;
                    row["SERI_END"] = 0;
                }
            }

            // SERI_END follows from start plus quantity minus one. QUANTITY is then recounted in
            // the same way as the SERI_END case, and its formulas run.
            if (fieldname == "SERI_QUANTITY")
            {
                int seri_start = Convert.ToInt32(row["SERI_START"]);
                row["SERI_END"] = seri_start + Convert.ToInt32(row["SERI_QUANTITY"]) - 1;
                if ((seri_start - 1) % batch_quantity == 0)
                {
                    row["QUANTITY"] = Math.Ceiling(Convert.ToDecimal(row["SERI_QUANTITY"]) / batch_quantity);
                }
                else
                {
                    row["QUANTITY"] = Math.Ceiling((Convert.ToDecimal(row["SERI_QUANTITY"]) - (batch_quantity - (seri_start - 1) % batch_quantity)) / batch_quantity) + 1;
                }
                ColumnValueChanged(row, "QUANTITY");
            }

            // A new start keeps SERI_QUANTITY and moves SERI_END with it. Example: start 11 with
            // 20 serials gives end 30, and with batch 10 that is ceil(20/10) = 2 batches.
            if (fieldname == "SERI_START")
            { 
                int seri_start = Convert.ToInt32(row["SERI_START"]);
                row["SERI_END"] = seri_start + Convert.ToInt32(row["SERI_QUANTITY"]) - 1;
                if ((seri_start - 1) % batch_quantity == 0)
                {
                    row["QUANTITY"] = Math.Ceiling(Convert.ToDecimal(row["SERI_QUANTITY"]) / batch_quantity);
                }
                else
                {
                    row["QUANTITY"] = Math.Ceiling((Convert.ToDecimal(row["SERI_QUANTITY"]) - (batch_quantity - (seri_start - 1) % batch_quantity)) / batch_quantity) + 1;
                }
                ColumnValueChanged(row, "QUANTITY");
            }

            // Same derivation as the QUANTITY case. It keeps the batch count and recomputes the
            // serial count and end for the new batch size.
            if (fieldname == "BATCH_QUANTITY")
            {
                int seri_start = Convert.ToInt32(row["SERI_START"]);
                if ((seri_start - 1) % batch_quantity == 0)
                {
                    row["SERI_QUANTITY"] = batch_quantity * Convert.ToInt32(row["QUANTITY"]);
                    row["SERI_END"] = seri_start + batch_quantity * Convert.ToInt32(row["QUANTITY"]) - 1;
                }
                else
                {
                    row["SERI_QUANTITY"] = 0;
                    row["SERI_END"] = 0;
                }
            }
        }

        /// <summary>
        /// Recomputes the cost of every valid line of the given form. All lines draw in turn from
        /// the same dt, whose rows are reduced as they are used, so later lines see only the stock
        /// that is left.
        /// </summary>
        public void RefreshCOG(DataTable dt, string prints_id)
        {
            foreach (DataRow issue_row in mPrint_Issue_Detail.DataTable.Rows)
            {
                if (mPrint_Issue_Detail.IsValidRow(issue_row) && issue_row["PRINTS_ID"].ToString().Trim() == prints_id)
                {
                    RefreshCOG(dt, issue_row);
                }

            }
        }

        /// <summary>
        /// Costs one line first-in first-out. It takes QUANTITY from the dt stock rows of the same
        /// form and serie whose serial range covers the line, oldest RECEIPT_DATE first, and
        /// reduces those rows in place. The line gets the total AMOUNT, and also the receipt date
        /// and unit price when a single source is used.
        /// </summary>
        private void RefreshCOG(DataTable dt, DataRow row)
        {
            string prints_id = row["PRINTS_ID"].ToString();
            // Stock rows must be received on or before the header TRAN_DATE, have QUANTITY > 0,
            // and span the whole line range: SERI_START at or below the line start and SERI_END at
            // or above its end. They are sorted by RECEIPT_DATE.
            DataView dv = new DataView(dt, "PRINTS_ID = '" + row["PRINTS_ID"].ToString().Trim() + "' AND PRINTS_SERIE = '" + row["PRINTS_SERIE"].ToString().Trim() + "' AND RECEIPT_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDateFilter((DateTime)(mPrint_Issue.GetValue("TRAN_DATE"))) + " And QUANTITY > 0 and SERI_START <= " + row["SERI_START"] + " and SERI_END >= " + row["SERI_END"], "RECEIPT_DATE", DataViewRowState.CurrentRows);

            // The 1=0 filter loads an empty table with PRINTS_ISSUE_DETAIL cost columns. It
            // collects the cost slices of this line.
            DataTable dtb = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(@"Select FR_KEY,RECEIPT_DATE,QUANTITY,UNIT_PRICE,AMOUNT from PRINTS_ISSUE_DETAIL where 1=0"), "PRINTS_COST");

            int roundNumber = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            int qty = Convert.ToInt32(row["QUANTITY"]);
            int leftQuantity = qty;
            
            // Example: the line needs 7, and stock has 3 at 2.00 with amount 6.00, then 10 at
            // 3.00. The first row is used up (3, 6.00), leaving 4. The second gives 4 at
            // round(3.00*4) = 12.00 and is left with 6. The line AMOUNT becomes 18.00.
            foreach (DataRowView drv in dv)
            {
                DataRow drv_row = drv.Row;
                if (Convert.ToInt32(drv_row["QUANTITY"]) > 0 && leftQuantity > 0)
                {
                    // An exact match takes the row's whole AMOUNT, which keeps any rounding
                    // remainder, and empties the row.
                    if (leftQuantity == Convert.ToInt32(drv_row["QUANTITY"]))
                    {
                        CreateCOGRow(dtb, row["pr_key"], (DateTime)drv_row["RECEIPT_DATE"],
                                leftQuantity,
                                Convert.ToDecimal(drv_row["UNIT_PRICE"]),
                                Convert.ToDecimal(drv_row["AMOUNT"]));

                        drv_row["QUANTITY"] = 0;
                        drv_row["AMOUNT"] = 0;
                        drv_row.EndEdit();
                        leftQuantity = 0;
                        break;
                    }

                    // A partial take is priced at UNIT_PRICE times the quantity, rounded to
                    // DECIMAL_AMOUNT places. The same rounded amount is taken off the stock row.
                    if (leftQuantity < Convert.ToInt32(drv_row["QUANTITY"]))
                    {
                        CreateCOGRow(dtb, row["pr_key"], (DateTime)drv_row["RECEIPT_DATE"],
                                leftQuantity,
                                Convert.ToDecimal(drv_row["UNIT_PRICE"]),
                            Functions.Round(Convert.ToDecimal(drv_row["UNIT_PRICE"]) * leftQuantity, roundNumber)
                            );

                        drv_row["QUANTITY"] = Convert.ToInt32(drv_row["QUANTITY"]) - leftQuantity;
                        drv_row["AMOUNT"] = (decimal)drv_row["AMOUNT"] - Functions.Round(Convert.ToDecimal(drv_row["UNIT_PRICE"]) * leftQuantity, roundNumber);
                        drv_row.EndEdit();
                        leftQuantity = 0;
                        break;
                    }

                    // The row holds less than is still needed, so all of it is taken at its full
                    // AMOUNT, and the loop goes on to the next row.
                    CreateCOGRow(dtb, row["pr_key"], (DateTime)drv_row["RECEIPT_DATE"],
                            Convert.ToInt32(drv_row["QUANTITY"]),
                            Convert.ToDecimal(drv_row["UNIT_PRICE"]),
                            Convert.ToDecimal(drv_row["AMOUNT"]));

                    leftQuantity -= Convert.ToInt32(drv_row["QUANTITY"]);
                    drv_row["QUANTITY"] = 0;
                    drv_row["UNIT_PRICE"] = 0;
                    drv_row["AMOUNT"] = 0;
                    drv_row.EndEdit();
                }
            }

            // Any quantity not covered by stock is added as a zero-cost slice dated
            // DayStartOfFirstYear.
            if (leftQuantity > 0)
            {
                CreateCOGRow(dtb, row["pr_key"], GARRERIAMain.DayStartOfFirstYear,
                        leftQuantity, 0, 0);
                leftQuantity = 0;
            }

            dtb.AcceptChanges();

            decimal totalAmount = 0;
            int totalQuantity = 0;
            foreach (DataRow dr in dtb.Rows)
            {
                totalAmount += Convert.ToDecimal(dr["AMOUNT"]);
                totalQuantity += Convert.ToInt32(dr["QUANTITY"]);
            }

            row["AMOUNT"] = totalAmount;

            // With a single cost slice, the line also takes that slice's receipt date and unit
            // price. With several slices, both stay as they were.
            if (dtb.Rows.Count == 1)
            {
                row["RECEIPT_DATE"] = (DateTime)dtb.Rows[0]["RECEIPT_DATE"];
                row["UNIT_PRICE"] = dtb.Rows[0]["UNIT_PRICE"];
            }
            
            row.EndEdit();

            // Throws MSG_NOT_ENOUGH_INVENTORY with the form id when the slice quantities do not
            // add up to the line QUANTITY.
            if (qty != totalQuantity)
            {
                throw (new GARRERIAException("MSG_NOT_ENOUGH_INVENTORY", "; Prints : " + row["PRINTS_ID"]));
            }
        }

        /// <summary>
        /// Adds one cost slice to tblCog. fr_key links it to the detail line's pr_key.
        /// </summary>
        public void CreateCOGRow(DataTable tblCog, object fr_key, DateTime receive_date, decimal quantity, decimal unitprice, decimal amount)
        {
            DataRow row = tblCog.NewRow();
            
            row["FR_KEY"] = fr_key;
            row["RECEIPT_DATE"] = receive_date;
            row["QUANTITY"] = quantity;
            row["UNIT_PRICE"] = unitprice;
            row["AMOUNT"] = amount;
            
            row.EndEdit();

            tblCog.Rows.Add(row);
        }

        /// <summary>
        /// After copying a record, sets its STATUS: DRAFT for a sub-organization user when
        /// SUB_ORG_APPROVE_ON_CREATED is off, POSTED otherwise.
        /// </summary>
        public override void CopyRecord()
        {
            base.CopyRecord();
            if (mPrint_Issue.IsValidRow(0))
            {
                if (this.GARRERIAMain.UserInfo.IsSubOrg && !((bool)this.GetConfigValue("SUB_ORG_APPROVE_ON_CREATED")))
                {
                    mPrint_Issue.DataTable.Rows[0]["STATUS"] = "DRAFT";
                }
                else
                {
                    mPrint_Issue.DataTable.Rows[0]["STATUS"] = "POSTED";
                }
            }
        }

		/// <summary>
		/// Unless ALLOW_DUPLICATE_TRAN_NO is on, throws NOT_ALLOW_DUPLICATE_TRAN_NO when another
		/// record in this table has the same TRAN_ID and TRAN_NO, in the same organization scope,
		/// dated within the current year. The current PR_KEY is excluded, so re-saving a record
		/// does not clash with itself.
		/// </summary>
		public override void CheckDuplicateTranNo()
		{
            if (mPrint_Issue.DataTable.Rows.Count > 0 && mPrint_Issue.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                if (!((bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO")))
                {
                    DataRow row = mPrint_Issue.DataTable.Rows[0];
                    string tranNoOrgSearch = String.Empty;
                    // The scope is the user's organization when the record belongs to a
                    // sub-organization whose parent is the user's organization. Otherwise it is
                    // the record's own organization.
                    string parentOrg = GARRERIA.Base.Business.Dm_Organization.GetParentOrganizationID(GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.ObjectList[0].GetValue("ORGANIZATION_ID").ToString());
                    if (GARRERIA.Base.Business.Dm_Organization.IsSubOrganization(GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.ObjectList[0].GetValue("ORGANIZATION_ID").ToString()) && parentOrg == GARRERIAMain.UserInfo.OrganizationID)
                    {
                        tranNoOrgSearch = GARRERIAMain.UserInfo.OrganizationID;
                    }
                    else
                    {
                        tranNoOrgSearch = row["organization_id"].ToString();
                    }
                    // The year bounds are put into the SQL text through ParseDate, while the other
                    // values are passed as parameters.
                    string mSql = "select top 1 pr_key from " + mPrint_Issue.TableName + " where organization_id="
                        + GARRERIAMain.BuildParameterName("organization_id") + " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") +
                        " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> "
                        + GARRERIAMain.BuildParameterName("pr_key") + " AND TRAN_DATE >= "
                        + GARRERIA.Base.Utilities.Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= "
                        + GARRERIA.Base.Utilities.Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, tranNoOrgSearch);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, row["tran_id"]);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "tran_no", DbType.String, row["tran_no"]);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, row["pr_key"]);
                    object duplicatePrKey = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    if (duplicatePrKey != null && duplicatePrKey != DBNull.Value) throw (new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", mPrint_Issue.TableName, "TRAN_NO", 0, ":" + row["tran_no"].ToString().Trim()));
                }
            }
		}

        /// <summary>
        /// Same check as the parameterless version, but it tests the given tranno instead of the
        /// row's TRAN_NO and reports that number in the error.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (mPrint_Issue.DataTable.Rows.Count > 0 && mPrint_Issue.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                if (!((bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO")))
                {
                    DataRow row = mPrint_Issue.DataTable.Rows[0];
                    string tranNoOrgSearch = String.Empty;
                    string parentOrg = GARRERIA.Base.Business.Dm_Organization.GetParentOrganizationID(GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.ObjectList[0].GetValue("ORGANIZATION_ID").ToString());
                    if (GARRERIA.Base.Business.Dm_Organization.IsSubOrganization(GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.ObjectList[0].GetValue("ORGANIZATION_ID").ToString()) && parentOrg == GARRERIAMain.UserInfo.OrganizationID)
                    {
                        tranNoOrgSearch = GARRERIAMain.UserInfo.OrganizationID;
                    }
                    else
                    {
                        tranNoOrgSearch = row["organization_id"].ToString();
                    }
                    string mSql = "select top 1 pr_key from " + mPrint_Issue.TableName + " where organization_id="
                        + GARRERIAMain.BuildParameterName("organization_id") + " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") +
                        " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> "
                        + GARRERIAMain.BuildParameterName("pr_key") + " AND TRAN_DATE >= "
                        + GARRERIA.Base.Utilities.Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= "
                        + GARRERIA.Base.Utilities.Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, tranNoOrgSearch);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, row["tran_id"]);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "tran_no", DbType.String, tranno);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, row["pr_key"]);
                    object duplicatePrKey = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    if (duplicatePrKey != null && duplicatePrKey != DBNull.Value) throw (new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", mPrint_Issue.TableName, "TRAN_NO", 0, ":" + tranno));
                }
            }
        }

        /// <summary>
        /// Clears the defaults table and registers only EXPORT_TYPE_ID, paired with a new
        /// GARRERIATextBox.
        /// </summary>
        public override void RegisterDefaultValues()
        {
            DefaultHashTable.Clear();
            this.DefaultHashTable.Add("EXPORT_TYPE_ID", new GARRERIA.Base.Forms.GARRERIATextBox());
        }

        /// <summary>
        /// Tạo hóa đơn khi định danh, phát hành và GHÉP KẾT hóa đơn
        /// Cập nhật trạng thái hóa đơn
        /// </summary>
        private void CreatePrintsWarehouse(DbTransaction tran, DataRow row)
        {
            // Per-line prints writer for the USE_INVOICE path, called once for each detail row. It
            // does nothing while IS_OPENNING_BALANCE is on. For a non-DRAFT header, the line's
            // batches are received into a warehouse chosen by export type. For HUY or MAT,
            // matching issue records from the use warehouse are added.
            if ((bool)GetConfigValue("IS_OPENNING_BALANCE"))
                return;
            DataRow row_master = mPrint_Issue.DataTable.Rows[0];
            // Tạo đối tượng printsmanager
			if (printsManager == null)
			{
				printsManager = new PrintsManager(this.GARRERIAMain);
			}
            int i, j;

            // The four special warehouses come from Dm_Organization_Mapping. Which one receives
            // the records depends on the header Export_Type_Id.
            string warehouseIdUse = GARRERIA.ShareBusiness.Acc.Dm_Organization_Mapping.GetUseWarehouseID(this.GARRERIAMain);
            string warehouseIdCancel = GARRERIA.ShareBusiness.Acc.Dm_Organization_Mapping.GetHuyWarehouseID(this.GARRERIAMain);
            string warehouseIdUnAuthorize = GARRERIA.ShareBusiness.Acc.Dm_Organization_Mapping.GetCancelWarehouseID(this.GARRERIAMain);
            string warehouseIdDelete = GARRERIA.ShareBusiness.Acc.Dm_Organization_Mapping.GetDeleteWarehouseID(this.GARRERIAMain);

            // Called once per detail line. Each call clears the list, and only the first call of a
            // save removes every stored row for the whole transaction before writing, so the rows
            // of all lines remain.
            if (row_master.RowState != DataRowState.Deleted && row_master["STATUS"].ToString().Trim() != "DRAFT")
            {
                #region Sua trên dòng detail bình thường
                printsManager.PrintsObjectList.Clear();
                // Bat dau cho detail
                if (row.RowState != DataRowState.Deleted)
                {
                    PrintsObject printObject = null;
                    j = Convert.ToInt32(row["quantity"]);
                    int mSeri_Start = (int)row["seri_start"];
                    int mSeri_End = (int)row["seri_end"];
                    int mSeri_End_Pr = 0;
                    int mSeri_Start_Pr = (int)row["seri_start"];
                    // Batch size, where 0 counts as 1. The slices follow the same next-multiple
                    // rule as Create_Prints_Warehouse. Example: start 5, end 24 and batch 10 give
                    // 5..10, 11..20 and 21..24.
                    i = Convert.ToInt32(row["BATCH_QUANTITY"]) != 0 ? Convert.ToInt32(row["BATCH_QUANTITY"]) : 1;
                    for (int n = 0; n < j; n++)
                    {
                        if (row["prints_id"].ToString() != String.Empty)
                        {
                            // Them moi printsobject					       
                            printObject = new PrintsObject();
                            printObject.Pr_Key_Prints = Guid.NewGuid();
                            printObject.Pr_Key = (Guid)row_master["PR_KEY"];
                            printObject.Pr_Key_Detail = (Guid)row["pr_key"];
                            printObject.Tran_Id = (string)row_master["TRAN_ID"];
                            printObject.Tran_Date = Convert.ToDateTime(row_master["TRAN_DATE"]);
                            printObject.Tran_No = (string)row_master["TRAN_NO"];

                            // MAT goes to warehouseIdUnAuthorize and XOA to warehouseIdDelete. Any
                            // other export type goes to warehouseIdCancel. Whichever warehouse is
                            // chosen, the record is tagged ExportType.HUY as a RECEIVE.
                            if (((string)mPrint_Issue.GetValue("Export_Type_Id")) == GARRERIA.ShareBusiness.Prints.ExportType.MAT)
                            {
                                printObject.Warehouse_Id = warehouseIdUnAuthorize;
                            }
                            else if (((string)mPrint_Issue.GetValue("Export_Type_Id")) == GARRERIA.ShareBusiness.Prints.ExportType.XOA)
                            {
                                printObject.Warehouse_Id = warehouseIdDelete;
                            }
                            else
                            {
                                printObject.Warehouse_Id = warehouseIdCancel;
                            }                            
                            printObject.Department_Id = printsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), printObject.Warehouse_Id);
                            if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString()))
                            {
                                printObject.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString());
                            }
                            else
                            {
                                printObject.Organization_Id = (string)row_master["ORGANIZATION_ID"];
                            }
                            printObject.Employee_Id = (string)row["EMPLOYEE_ID"];
                            printObject.Dealer_Id = (string)row_master["DEALER_ID"];
                            printObject.Comments = (string)row_master["COMMENTS"];
                            printObject.Prints_Id = (string)row["PRINTS_ID"];
                            printObject.Batch_Quantity = i;
                            printObject.Seri_Start = mSeri_Start;

                            if (mSeri_Start % printObject.Batch_Quantity > 1)
                            {
                                mSeri_Start = mSeri_Start - mSeri_Start % printObject.Batch_Quantity + 1;
                            }
                            int new_seri_end = 0;
                            if (printObject.Batch_Quantity == 1 || printObject.Seri_Start % printObject.Batch_Quantity == 0)
                            { new_seri_end = printObject.Seri_Start; }
                            else
                            {
                                new_seri_end = printObject.Seri_Start - printObject.Seri_Start % printObject.Batch_Quantity + printObject.Batch_Quantity;
                            }

                            if (mSeri_End >= new_seri_end)
                            {
                                mSeri_End_Pr = new_seri_end;
                            }
                            else
                            {
                                mSeri_End_Pr = mSeri_End;
                            }
                            printObject.Seri_End = mSeri_End_Pr;
                            printObject.Batch_No = ((printObject.Seri_End % i) == 0) ? (printObject.Seri_End / i).ToString().PadLeft(7, '0') : (((printObject.Seri_End / i) + 1)).ToString().PadLeft(7, '0');
                            printObject.Seri_Quantity = (printObject.Seri_End - printObject.Seri_Start + 1);
                            printObject.Issue_Receive = IssueReceive.RECEIVE;
                            printObject.Export_Type_Id = ExportType.HUY;
                            printObject.Prints_Serie = (string)row["PRINTS_SERIE"];
                            printObject.Account_Id = (string)row["ACCOUNT_ID_COST"];
                            printObject.Account_Id_Contra = (string)row["ACCOUNT_ID_CONTRA"];
                            printObject.Quantity = 1;
                            printObject.Unit_Id = (string)row["UNIT_ID"];
                            printObject.Unit_Price = (decimal)(row["UNIT_PRICE"]);
                            printObject.Amount = (decimal)(row["UNIT_PRICE"]);

                            // Receipt and validity dates come from the first stock entry that
                            // GetReceiptDate returns for this slice's first serial in the target
                            // warehouse. When there is none, all three dates fall back to the
                            // header TRAN_DATE.
                            DataView dv = printsManager.GetReceiptDate(printObject.Prints_Id,
                                printObject.Prints_Serie, printObject.Warehouse_Id,
                                printObject.Seri_Start, printObject.Tran_Date);
                            if (dv.Count > 0)
                            {
                                printObject.Receipt_Date = Convert.ToDateTime(dv[0]["RECEIPT_DATE"]);
                                printObject.Valid_Date_Start = Convert.ToDateTime(dv[0]["VALID_DATE_START"]);
                                printObject.Valid_Date_End = Convert.ToDateTime(dv[0]["VALID_DATE_END"]);
                            }
                            else
                            {
                                printObject.Receipt_Date = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                printObject.Valid_Date_Start = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                printObject.Valid_Date_End = Convert.ToDateTime(row_master["TRAN_DATE"]);
                            }
                            printObject.Status_Prints = String.Empty;
                            printObject.Status_Mail = String.Empty;
                            printObject.Status_Convert = String.Empty;
                            printObject.Seri_No_Old = 0;
                            printObject.Prints_Id_Old = String.Empty;
                            printObject.Converter_Name = String.Empty;
                            printObject.Convert_Date = System.DateTime.Now.Date;
                            printObject.VERIFICATION_CODE = String.Empty;
                            printObject.Vat_Tran_Date = null;                            
                            mSeri_Start = printObject.Seri_End + 1;

                            printsManager.Add(printObject.Copy());
                            #region Tạo xuất nội bộ
                            // For HUY or MAT, when a use warehouse is configured, the same slice
                            // is also issued out of it with SU_DUNG. The slice leaves the use
                            // warehouse as it enters the target warehouse.
                            if (((string)mPrint_Issue.GetValue("Export_Type_Id")) == GARRERIA.ShareBusiness.Prints.ExportType.HUY || ((string)mPrint_Issue.GetValue("Export_Type_Id")) == GARRERIA.ShareBusiness.Prints.ExportType.MAT)
                            {
                                if (warehouseIdUse != String.Empty)
                                {
                                    printObject = new PrintsObject();
                                    printObject.Pr_Key_Prints = Guid.NewGuid();
                                    printObject.Pr_Key = (Guid)row_master["PR_KEY"];
                                    printObject.Pr_Key_Detail = (Guid)row["pr_key"];
                                    printObject.Tran_Id = (string)row_master["TRAN_ID"];
                                    printObject.Tran_Date = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                    printObject.Tran_No = (string)row_master["TRAN_NO"];                                    
                                    printObject.Warehouse_Id = warehouseIdUse;                               
                                    printObject.Department_Id = printsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), printObject.Warehouse_Id);
                                    if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString()))
                                    {
                                        printObject.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row_master["ORGANIZATION_ID"].ToString());
                                    }
                                    else
                                    {
                                        printObject.Organization_Id = (string)row_master["ORGANIZATION_ID"];
                                    }
                                    printObject.Employee_Id = (string)row["EMPLOYEE_ID"];
                                    printObject.Dealer_Id = (string)row_master["DEALER_ID"];
                                    printObject.Comments = (string)row_master["COMMENTS"];
                                    printObject.Prints_Id = (string)row["PRINTS_ID"];
                                    printObject.Batch_Quantity = i;
                                    printObject.Seri_Start = mSeri_Start_Pr;
                                    printObject.Seri_End = mSeri_End_Pr;
                                    printObject.Batch_No = ((printObject.Seri_End % i) == 0) ? (printObject.Seri_End / i).ToString().PadLeft(7, '0') : (((printObject.Seri_End / i) + 1)).ToString().PadLeft(7, '0');
                                    printObject.Seri_Quantity = (printObject.Seri_End - printObject.Seri_Start + 1);
                                    printObject.Issue_Receive = IssueReceive.ISSUE;
                                    printObject.Export_Type_Id = ExportType.SU_DUNG;
                                    printObject.Prints_Serie = (string)row["PRINTS_SERIE"];
                                    printObject.Account_Id = (string)row["ACCOUNT_ID_COST"];
                                    printObject.Account_Id_Contra = (string)row["ACCOUNT_ID_CONTRA"];
                                    printObject.Quantity = 1;
                                    printObject.Unit_Id = (string)row["UNIT_ID"];
                                    printObject.Unit_Price = (decimal)(row["UNIT_PRICE"]);
                                    printObject.Amount = (decimal)(row["UNIT_PRICE"]);

                                    dv = printsManager.GetReceiptDate(printObject.Prints_Id,
                                        printObject.Prints_Serie, printObject.Warehouse_Id,
                                        printObject.Seri_Start, printObject.Tran_Date);
                                    if (dv.Count > 0)
                                    {
                                        printObject.Receipt_Date = Convert.ToDateTime(dv[0]["RECEIPT_DATE"]);
                                        printObject.Valid_Date_Start = Convert.ToDateTime(dv[0]["VALID_DATE_START"]);
                                        printObject.Valid_Date_End = Convert.ToDateTime(dv[0]["VALID_DATE_END"]);
                                    }
                                    else
                                    {
                                        printObject.Receipt_Date = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                        printObject.Valid_Date_Start = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                        printObject.Valid_Date_End = Convert.ToDateTime(row_master["TRAN_DATE"]);
                                    }
                                    printObject.Status_Prints = String.Empty;
                                    printObject.Status_Mail = String.Empty;
                                    printObject.Status_Convert = String.Empty;
                                    printObject.Seri_No_Old = 0;
                                    printObject.Prints_Id_Old = String.Empty;
                                    printObject.Converter_Name = String.Empty;
                                    printObject.Convert_Date = System.DateTime.Now.Date;
                                    printObject.VERIFICATION_CODE = String.Empty;
                                    printObject.Vat_Tran_Date = null;
                                    printsManager.Add(printObject.Copy());
                                }
                            }
                            #endregion
                            mSeri_Start = printObject.Seri_End + 1;
                            mSeri_Start_Pr = printObject.Seri_End + 1;
                        }
                    }
                    // Unless TranId is in TRAN_ID_NOT_CHECK_PRINTS, the line's first and last
                    // serials are checked against the last object built, if any was built.
                    if (!GARRERIA.Base.Utilities.Functions.InListAbsolute(TranId, ((string)GetConfigValue("TRAN_ID_NOT_CHECK_PRINTS")))
                        && printObject != null)
                    {
                        printsManager.CheckResultStatus(printObject, (int)(row["SERI_START"]), null);
                        printsManager.CheckResultStatus(printObject, (int)(row["SERI_END"]), null);
                    }
                }
                #endregion
                // UpdateOtherData sets mPrintsRemoved back to false at the start of each save.
                // Skipping this call on later lines keeps the records the earlier lines just
                // wrote.
                if (!mPrintsRemoved)
                {
                    printsManager.RemoveAll((string)row_master["Tran_ID"], (Guid)row_master["pr_key"], tran);
                    mPrintsRemoved = true;
                }
                printsManager.Update(tran);
            }
            else
            {
                // A DRAFT or deleted header only removes the stored records of the transaction. A
                // deleted one uses its Original key values.
                if (row_master.RowState != DataRowState.Deleted)
                {
                    printsManager.RemoveAll((string)row_master["Tran_ID"], (Guid)row_master["pr_key"], tran);
                }
                else
                {
                    printsManager.RemoveAll((string)row_master["Tran_ID", DataRowVersion.Original], (Guid)row_master["pr_key", DataRowVersion.Original], tran);
                }
            }
        }

        /// <summary>
        /// Cập nhật trạng thái hóa đơn, tạo phiếu xuất huy
        /// </summary>
        private void UpdatePrints(DataRow row)
        {
            //Nếu hủy
            System.Data.DataTable dtPrints = null;
            // For a HUY header, walks the line's serials one at a time from SERI_START. For each
            // serial, it loads the PRINTS rows starting there and marks them HUY_HD, HUY and
            // linked through PR_KEY_EINVOICE to this line. At most QUANTITY serials are visited.
            int j = Convert.ToInt32(row["quantity"]);
            int mSeri_Start = (int)row["seri_start"];
            int mSeri_End = (int)row["seri_end"];
            for (int n = 0; n < j; n++)
            {
                if (row["PRINTS_ID"].ToString() != String.Empty && mSeri_Start != 0 && ((string)mPrint_Issue.GetValue("Export_Type_Id")) == GARRERIA.ShareBusiness.Prints.ExportType.HUY)
                {
                    // The serial is an int, written into the SQL text. Form id and serie are
                    // passed as parameters.
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(@"SELECT * FROM PRINTS WHERE PRINTS_ID = " + GARRERIAMain.BuildParameterName("prints_id") + @" AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("prints_serie") + @" AND SERI_START = " + mSeri_Start.ToString());
                    GARRERIAMain.DbMain.AddInParameter(cmd, "prints_id", DbType.String, row["PRINTS_ID"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(cmd, "prints_serie", DbType.String, row["PRINTS_SERIE"].ToString());
                    dtPrints = GARRERIAMain.DbMain.LoadDataTable(cmd, "PRINTS");
                    foreach (System.Data.DataRow row_print in dtPrints.Rows)
                    {
                        // Each matched row gets STATUS_PRINTS HUY_HD, EXPORT_TYPE_ID HUY, and
                        // PR_KEY_EINVOICE set to the detail line's PR_KEY.
                        row_print["STATUS_PRINTS"] = GARRERIA.ShareBusiness.Prints.SalePrintStatus.HUY_HD;
                        row_print["EXPORT_TYPE_ID"] = GARRERIA.ShareBusiness.Prints.ExportType.HUY;
                        row_print["PR_KEY_EINVOICE"] = row["PR_KEY"];                        
                    }
                    // The changed rows are written back to PRINTS, keyed by PR_KEY_PRINTS. This
                    // happens per serial, with no save transaction passed in.
                    GARRERIAMain.DbMain.UpdateTable(dtPrints, GARRERIAMain.DbMain.CreateInsertCommand("PRINTS", dtPrints), GARRERIAMain.DbMain.CreateUpdateCommand("PRINTS", dtPrints, "PR_KEY_PRINTS", ""), GARRERIAMain.DbMain.CreateDeleteCommand("PRINTS", dtPrints, "PR_KEY_PRINTS"), Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Standard);
                }
                // Example: QUANTITY 3, start 100 and end 101 visit 100 and 101. The start then
                // becomes 0, and the != 0 test skips the third pass.
                if (mSeri_Start < mSeri_End)
                {
                    mSeri_Start += 1;
                }
                else
                { 
                    mSeri_Start = 0;
                }
            }
        }
	}
}
