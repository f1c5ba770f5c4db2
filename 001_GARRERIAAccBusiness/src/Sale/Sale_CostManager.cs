/*
 * Coordinates a sale cost transaction made of a Sale_Cost header and Sale_Cost_Detail lines that
 * share this manager's DataSet. The constructor sets organization filtering from
 * SALE_COST_BY_ORGANIZATION, loads lookup tables, builds both objects and adds them to ObjectList.
 * It also names the header's transaction date, number and id fields. ChangeTranId keeps the header
 * in step when TranId changes, and LoadSaleTranNo fills DM_TRAN_NO with SALE transactions dated up
 * to the header's date.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Sale
{
	public class Sale_CostManager : ManagerBase
	{
		#region ObjectMembers
		public Sale_Cost sale_cost;
		public Sale_Cost_Detail sale_cost_detail;
		#endregion
		
		#region OverrideMethods

		public Sale_CostManager(GARRERIAMain ftsmain, string tran_id) : base(ftsmain,tran_id)
		{
            // When costs are kept per organization, records are filtered by organization and may
            // be created for other organizations; otherwise both are off.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("SALE_COST_BY_ORGANIZATION")))
            {
                this.IsOrganizationFilter = true;
                AllowCreateOtherOrg = true;
            }
            else
            {
                this.IsOrganizationFilter = false;
                AllowCreateOtherOrg = false;
            }
            // Lookup tables go into the shared DataSet before the objects are built on it.
            LoadDm();

			// Only the header takes TranId in its constructor; both objects then load their
			// defaults for it.
			sale_cost=new Sale_Cost(ftsmain,this.DataSet,this.TranId);
            sale_cost.LoadDefaultValue(this.TranId);
			
			sale_cost_detail=new Sale_Cost_Detail(ftsmain,DataSet);
            sale_cost_detail.LoadDefaultValue(this.TranId);
			
			ObjectList.Add(sale_cost);
            ObjectList.Add(sale_cost_detail);
            this.TranDateField = "tran_date";
            this.TranNoField = "tran_no";
            this.TranIdField = "tran_id";
			// Runs after ObjectList is filled; this override only clears DefaultHashTable, so no
			// manager-level defaults apply.
			RegisterDefaultValues();
            
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME";
		}

        /// <summary>
        /// Does nothing until sale_cost exists. Once it does, this points the header at the new
        /// TranId, reloads its defaults, clears manager defaults and reloads config values.
        /// </summary>
        public override void ChangeTranId()
        {
            if (sale_cost != null)
            {
                sale_cost.SetTranId(TranId);
                sale_cost.LoadDefaultValue(TranId);
                RegisterDefaultValues();
                LoadConfigValue();
            }
        }

		public override void LoadDm()
		{
			//Load other master tables 
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            }
            if (DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_EXPENSE_CONTENT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_EXPENSE_CONTENT", "EXPENSE_CONTENT_ID,EXPENSE_CONTENT_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                // The 1=1 filter loads every organization, inactive ones included, unlike the
                // ACTIVE=1 tables.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
        }

        public override void RefreshDm()
        {
            //Load data after update
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_EXPENSE_CONTENT", "EXPENSE_CONTENT_ID,EXPENSE_CONTENT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
        }

		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
		}

		public override void RegisterDefaultValues()
		{
			//Overwrite 
            DefaultHashTable.Clear();
		}

		/// <summary>
		/// Logs only the first header row. A deleted row is reported from its Original values,
		/// since a deleted DataRow has no current version to read, and the method then returns. An
		/// added row logs ADD and any other row logs EDIT, with TRAN_ID, TRAN_DATE and TRAN_NO
		/// joined by commas.
		/// </summary>
		private void DoLogging()
		{
			if (!IsLogging)
				return;

			string param="";
			if (sale_cost.DataTable.Rows.Count>0)
			{
				//chu y lay dong dau renbevan
				DataRow dr=sale_cost.DataTable.Rows[0];
				if (!sale_cost.IsValidRow(dr)) //delele row
				{
					param=dr["TRAN_ID",DataRowVersion.Original].ToString()+","+dr["TRAN_DATE",DataRowVersion.Original]+","+dr["TRAN_NO",DataRowVersion.Original];	
					Logging.Log(GARRERIAMain,ActionType.DELETE,param);
					return;
				}
		
				param=dr["TRAN_ID"].ToString()+","+dr["TRAN_DATE"]+","+dr["TRAN_NO"];
			
				if (dr.RowState==DataRowState.Added) //add
				{
					Logging.Log(GARRERIAMain,ActionType.ADD,param);
				}
				else // edit
				{
					Logging.Log(GARRERIAMain,ActionType.EDIT,param);
				}
			}
		}

		public override void UpdateData()
		{
			base.UpdateData();
		}

		public override void LoadRecordWithPrkey(object key)
		{
			base.LoadRecordWithPrkey(key);
		}

		protected override void InsertDefaultConfigs()
		{
			InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO","BOOLEAN",false);
			InsertConfigValue("AUTO_TRAN_NO","BOOLEAN",true);
            InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
        }        

        public void LoadSaleTranNo()
        {
            // Clears any earlier DM_TRAN_NO rows first so a reload does not add to them; if the
            // header row is not valid, the table stays empty.
            if (DataSet.Tables.IndexOf("DM_TRAN_NO") >= 0)
            {
                DataSet.Tables["DM_TRAN_NO"].Clear();
            }

            
            if (sale_cost.IsValidRow(0))
            {
                string organizationfilter =GetOrganizationFilter();
                // Restricts SALE rows to the organization filter and to dates on or before the
                // header's TRAN_DATE.
                organizationfilter += " AND TRAN_DATE<=" + Functions.ParseDate((DateTime)sale_cost.GetValue("TRAN_DATE")) + " ";
                string strsql = "SELECT DISTINCT TRAN_NO, TRAN_DATE, TRAN_ID, PR_DETAIL_ID, PR_DETAIL_NAME, ORGANIZATION_ID FROM SALE where " + organizationfilter;
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strsql), DataSet, "DM_TRAN_NO");
                // The key on TRAN_NO, TRAN_DATE and TRAN_ID lets Rows.Find locate a sale by that
                // triple.
                DataSet.Tables["DM_TRAN_NO"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_TRAN_NO"].Columns["TRAN_NO"], DataSet.Tables["DM_TRAN_NO"].Columns["TRAN_DATE"], DataSet.Tables["DM_TRAN_NO"].Columns["TRAN_ID"] };
            }
            
        }
		#endregion
	}
}
