/*
 * Manages an asset contract as one unit made of three table objects that share the manager's
 * DataSet: the contract header, its detail rows and the related Ld_Asset rows. Loading reads the
 * header by ID, then reads every other non-asset table using the same key as a foreign key.
 * Deleting first marks every loaded asset row out of stock, then deletes the header and detail
 * rows and saves everything in one UpdateData call. If that fails, it restores the in-memory data.
 * The ObjectList order set in the constructor matters, because both LoadRecordWithPrkey and
 * DeleteData reach tables by index.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Transactions;

namespace GARRERIA.IIBusiness.LAND.Asset
{
	public class Asset_ContractManager : ManagerBase
	{
		public Ld_Asset_Contract mLd_Asset_Contract;
        public Ld_Asset_Contract_Detail mLd_Asset_Contract_Detail;
        public Ld_Asset mLd_Asset;
        private string statusString = string.Empty;
        /// <summary>
        /// The type argument is kept in statusString, and organization filtering is switched off
        /// before the table objects are created.
        /// </summary>
        public Asset_ContractManager(GARRERIAMain ftsmain, string tranid,string type) : base(ftsmain, tranid)
        {
            statusString = type;
            IsOrganizationFilter = false;
			mLd_Asset_Contract=new Ld_Asset_Contract ( ftsmain,DataSet,tranid );
			mLd_Asset_Contract_Detail = new Ld_Asset_Contract_Detail(ftsmain, DataSet);
			mLd_Asset = new Ld_Asset(ftsmain, DataSet);
			// The order fixes the indexes: 0 is the header that LoadRecordWithPrkey loads by ID,
			// and 2 is the asset table whose rows DeleteData updates.
			ObjectList.Add (mLd_Asset_Contract);
            ObjectList.Add (mLd_Asset_Contract_Detail);
            ObjectList.Add (mLd_Asset);
		}
		
		public override void LoadRecordWithPrkey(object key)
		{
			ObjectList[0].LoadDataByID (key);
			for(int i=1;i<ObjectList.Count ;i++)				
			{
				if(ObjectList[i].TableName != "Ld_Asset")
				{
					ObjectList[i].LoadDataByFrkey (key);
				}
			}	
		}
		
        protected override void InsertDefaultConfigs()
        {
            //System Part
            this.InsertConfigValue("BLOCK_INSERT_WITHOUT_LOAD", "SYSTEM", false);
            this.InsertConfigValue("ALLOW_REVISION", "SYSTEM", true);
            //DM Part
            this.InsertConfigValue("GENERATE_ID", "DM", true);
        }
        protected override void UpdateOtherData(DbTransaction tran)
        {
        }
        public override void DeleteData()
        {
            try
            {
                foreach (DataRow row in ObjectList[2].DataTable.Rows)
                {
                    row["STATUS"] = GARRERIA.IIBusiness.LAND.Dm.Land_Status.outStock;
                    // SetModified only works on unchanged rows, so AcceptChanges comes first;
                    // together they leave each row Modified, so the new status is written on save.
                    row.AcceptChanges();
                    row.SetModified();
                }
                this.EndEdit();
                // The asset rows are excluded, so they are updated rather than deleted.
                foreach (ObjectBase objbase in this.ObjectList)
                {
                    if (objbase.TableName != "Ld_Asset")
                    {
                        objbase.DeleteAll();
                    }
                }  
                UpdateData();
            }
            catch (GARRERIAException)
            {
                RestoreData();
                throw;
            }
            catch (Exception err)
            {
                // Any other error is wrapped in GARRERIAException after the data is restored.
                RestoreData();
                throw new GARRERIAException(err);
            }
        }
		public override void CheckBusinessRules()
		{
			foreach(ObjectBase objbase in this.ObjectList)
			{
                objbase.CheckBusinessRules();	
			}
		}
	}
}
