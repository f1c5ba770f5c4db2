/*
 * Manages the "Sbo" table of a sale document set: it declares the table's columns, fills defaults
 * on new rows and validates rows before they are saved. The constructor stores the manager and the
 * transaction id before it calls LoadFields, so AddNew can copy the id into each new row.
 * CheckBusinessRules checks currency, market and organization against lookup tables taken from the
 * shared SBOManager, and checks the detail id through the table manager. It throws on the first
 * invalid row it finds, naming the bad column.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;

using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Tools;

namespace GARRERIA.AccBusiness.Sale
{
    [Serializable]
    public class SBO:GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Supplies the DM_CURRENCY, DM_MARKET and DM_ORGANIZATION lookup tables that
        /// CheckBusinessRules searches by key.
        /// </summary>
        private SBOManager mSBOManager;
        /// <summary>
        /// Copied into TRAN_ID of every row that AddNew creates; it stays empty until the
        /// constructor assigns it.
        /// </summary>
        private string mTranId = string.Empty;

        public SBO(GARRERIAMain esoftmain, DataSet dataset, string tran_id, SBOManager sboManager)
            : base(esoftmain, dataset, "Sbo", true)
        {
            this.mSBOManager = sboManager;
            this.TranId = tran_id;

            // Runs after the base constructor and after the manager and id are stored, so the
            // field list is built last.
            this.LoadFields();
        }

        public string TranId
        {
            get 
            {
                return this.mTranId;
            }
            set
            {
                this.mTranId = value;
            }
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // PR_KEY is typed as Guid and is the only field here passed true as the last argument.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PR_KEY",DbType.Guid,true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false));			
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"TRAN_ID",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"TRAN_NO",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"TRAN_DATE",DbType.Date,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "APPROVE_DATE", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RELEASE_DATE", DbType.Date, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"EMPLOYEE_ID",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"MARKET_ID",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CURRENCY_ID",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"EXCHANGE_RATE",DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_NAME", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CONTACT_PERSON",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ADDRESS",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"TAX_FILE_NUMBER",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PAYMENT_METHOD_ID",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"PAYMENT_TERM_ID",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CREDIT_LIMIT",DbType.Currency,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CREDIT_LIMIT1",DbType.Currency,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"COMMENTS",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"STATUS",DbType.String,false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"USER_ID",DbType.String,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"APPROVER_ID",DbType.String,false));
		}

        public override DataRow AddNew()
        {
            // TRAN_DATE must already hold a date when the base returns the row, because the rate
            // lookups below cast it to DateTime directly and would throw on DBNull.
            DataRow aRow = base.AddNew();
            
            aRow["TRAN_ID"] = this.TranId;

            // With foreign currency on, a currency already on the row is kept and only a blank or
            // whitespace value gets the main currency; with it off, the main currency always
            // overwrites it.
            if (this.GARRERIAMain.UseForeignCurrency)
            {
                if (aRow["CURRENCY_ID"].ToString().Trim().Length == 0)
                {
                    aRow["CURRENCY_ID"] = this.GARRERIAMain.MainCurrency;
                }
            }
            else
            {                    
                aRow["CURRENCY_ID"] = this.GARRERIAMain.MainCurrency;                               
            }
            
            // Runs only after the currency is settled, because the rate depends on both
            // CURRENCY_ID and TRAN_DATE; the extra rate below depends on the date alone.
            aRow["EXCHANGE_RATE"] = Dm_Exchange_Rate.GetExchangeRate(this.GARRERIAMain, aRow["CURRENCY_ID"].ToString(), (DateTime)aRow["TRAN_DATE"]);// Default value
            aRow["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(this.GARRERIAMain, (DateTime)aRow["TRAN_DATE"]);// Default value
            // Every new row starts as pending approval.
            aRow["STATUS"] = SBOStatus.PENDING_APPROVAL;
       
            aRow["ORGANIZATION_ID"] = this.GARRERIAMain.UserInfo.OrganizationID;
            
            // Commits the pending edits to the row before it is handed back.
            aRow.EndEdit();

            return aRow;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            foreach (DataRow aRow in this.DataTable.Rows)
            {
                // Deleted rows are skipped, since reading their current field values would throw.
                if (aRow.RowState != DataRowState.Deleted)
                {
                    // Currency is required: a blank CURRENCY_ID is not found by key, so it fails
                    // here too.
                    if(this.mSBOManager.GetDm("DM_CURRENCY").Rows.Find(aRow["CURRENCY_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", this.TableName, "CURRENCY_ID", 0);
                    }	

                    // Market and detail id are optional: a blank or whitespace value skips the
                    // lookup, and only a non-blank unknown id throws.
                    if (aRow["MARKET_ID"].ToString().Trim() != string.Empty && this.mSBOManager.GetDm("DM_MARKET").Rows.Find(aRow["MARKET_ID"]) == null)
					{
                        throw new GARRERIAException(null, "MSG_INVALID_MARKET_ID", this.TableName, "MARKET_ID", 0);
					}

                    // Unlike the other checks, the detail id is validated through the table
                    // manager with an always-true filter rather than a row lookup.
                    if (aRow["PR_DETAIL_ID"].ToString().Trim() != string.Empty && this.GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1", aRow["PR_DETAIL_ID"].ToString()) == false)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", this.TableName, "PR_DETAIL_ID", 0);
                    }

                    // The organization lookup always runs, but a missing organization throws only
                    // when multi-organization mode is on.
                    if (this.mSBOManager.GetDm("DM_ORGANIZATION").Rows.Find(aRow["ORGANIZATION_ID"]) == null && this.GARRERIAMain.IsMultiOrganization)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", this.TableName, "ORGANIZATION_ID", 0);
                    }                
                }
            }
        }
    }
}
