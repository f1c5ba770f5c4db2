/*
 * Manages a sale base price list as three objects sharing one DataSet: a header row, detail rows
 * holding one price per price level, and a cross grid with one row per item, unit, PR_DETAIL and
 * currency and one price column per level. The constructor loads lookup tables first, because the
 * cross object builds its per-level columns from DM_PRICE_LEVEL. It then creates and registers the
 * objects in a fixed order. SyncData pivots detail rows into the grid, and SyncBackData writes
 * grid prices back as detail rows. Checks stop an approved header from being changed unless a
 * setting allows it, and stop the start day from passing the end day. The header's price level can
 * be pushed down to the detail rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ServiceModel;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;


namespace GARRERIA.AccBusiness.Sale
{
    /// <summary>
    /// Loading MasterData
    /// </summary>
    public class Sale_Base_PriceManager : ManagerBase
    {
        /// <summary>
        /// Header object; its first row is the one that every check, log entry and copy in this
        /// class reads.
        /// </summary>
        public Sale_Base_Price sale_base_price;
        public Sale_Base_Price_Detail sale_base_price_detail;
        public Sale_Base_Price_Cross sale_base_price_cross;

        public Sale_Base_PriceManager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            // Co cho nhap/sua gia ap dung cho Organization or khong
            bool connect_erp = (bool)this.GARRERIAMain.SystemVars.GetSystemVar("SALE_PRICE_BY_ORGANIZATION");
            // SALE_PRICE_BY_ORGANIZATION turns organization filtering and creating records for
            // other organizations on or off together; the system variable must hold a bool, since
            // it is cast directly.
            if (connect_erp)
            {
                IsOrganizationFilter = true;
                AllowCreateOtherOrg = true;
            }
            else
            {
                IsOrganizationFilter = false;
                AllowCreateOtherOrg = false;
            }

            // Lookup tables must exist before the objects are built: the cross object's LoadFields
            // walks the DM_PRICE_LEVEL rows, and the DataSet returns null for that table until it
            // is loaded.
            LoadDm();

            // Only the header receives TranId; the detail and cross objects get it just to load
            // their default values.
            sale_base_price = new Sale_Base_Price(ftsmain, DataSet,TranId);           
            sale_base_price.LoadDefaultValue(TranId);
            

            sale_base_price_detail = new Sale_Base_Price_Detail(ftsmain, DataSet);
            sale_base_price_detail.LoadDefaultValue(TranId);

            sale_base_price_cross = new Sale_Base_Price_Cross(ftsmain, DataSet);
            sale_base_price_cross.LoadDefaultValue(TranId);

            // Detail ID 1 is used below for the price detail rows and 2 for the grid rows,
            // matching their places after the header in this list.
            this.ObjectList.Add(sale_base_price);
            this.ObjectList.Add(sale_base_price_detail);
            this.ObjectList.Add(sale_base_price_cross);

            // Names of the header columns that hold the transaction date, number and id.
            this.TranDateField = "day_start";
            this.TranNoField = "tran_no";
            this.TranIdField = "tran_id";

            // Runs after LoadDm, since the lookup it registers reads DM_PRICE_LEVEL.
            RegisterDefaultValues();

            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME";

        }

        public override void ChangeTranId()
        {
            // Only the header is switched to the new transaction id and given its defaults; the
            // guard skips the work if the header has not been created yet.
            if (sale_base_price != null)
            {
                sale_base_price.SetTranId(this.TranId);
                sale_base_price.LoadDefaultValue(this.TranId);
                RegisterDefaultValues();
                LoadConfigValue();
            }
        }
        public override void LoadDm()
        {
            // Each table is loaded once per DataSet, and RefreshDm is the path that reloads them.
            // DM_PR_DETAIL is loaded with the filter 0=1, which matches no row, so it gives the
            // columns only. PR_DETAIL names and ids are then looked up in the database when they
            // are needed.
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            }

            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,UNIT_ID", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_PRICE_LEVEL") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                // Organizations are loaded with no filter, so inactive ones are included, along
                // with their parent and type columns.
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
        }
        public override void RefreshDm()
        {
            
            // Reloads the lookups unconditionally, replacing their current content; DM_PR_DETAIL
            // is left as it is.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,UNIT_ID", "ACTIVE=1");

            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");

            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");

            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");

            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");

        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // When ALLOW_EDIT_APPROVE_PRICE is false, an edited or deleted header whose stored
            // STATUS was approval is rejected. The Original version is read because it holds the
            // status as loaded. A record loaded as approved and then set to pending in the form
            // still fails, and a deleted row has no current version to read.
            if (!((bool)this.GetConfigValue("ALLOW_EDIT_APPROVE_PRICE")) && sale_base_price.DataTable.Rows.Count > 0)
            {
                if (sale_base_price.DataTable.Rows[0].RowState == DataRowState.Deleted || sale_base_price.DataTable.Rows[0].RowState == DataRowState.Modified)
                {
                    if ((sale_base_price.DataTable.Rows[0]["STATUS", DataRowVersion.Original].ToString() == SBPStatus.APPROVAL))
                    {
                        //Changing approve record is not allowed.
                        //Please unapprove before.

                        throw new GARRERIAException(null, "MSG_CHANGE_APPROVE_DATA_NOT_ALLOW", sale_base_price.TableName, "", 0);
                    }
                }
            }
            // A deleted header skips the date check. DAY_START and DAY_END are cast straight to
            // DateTime, so both must hold values. Equal days pass, and only a start later than the
            // end throws, pointing at DAY_END.
            if (sale_base_price.DataTable.Rows.Count > 0
                    && sale_base_price.DataTable.Rows[0].RowState != DataRowState.Deleted
                    && DateTime.Compare((DateTime)sale_base_price.DataTable.Rows[0]["DAY_START"],(DateTime)sale_base_price.DataTable.Rows[0]["DAY_END"]) > 0)
            {
                throw new GARRERIAException(null, "MSG_INVALID_DATE_RANGE", sale_base_price.TableName, "DAY_END", 0);  
            }
        }

        public override void RegisterDefaultValues()
        {
            // Cleared first so that a repeat call, as from ChangeTranId, does not add the key
            // twice; the only default is a lookup of PRICE_LEVEL_ID against DM_PRICE_LEVEL by name
            // and id.
            DefaultHashTable.Clear();
            DefaultHashTable.Add("PRICE_LEVEL_ID",new GARRERIALookUp(GetDm("DM_PRICE_LEVEL"), "PRICE_LEVEL_NAME", "PRICE_LEVEL_ID")); 

        }

        private void DoLogging()
        {
            // Does nothing unless logging is on; otherwise logs one entry for the header row, with
            // its id, start day and number joined by commas.
            if (!this.IsLogging)
            {
                return;
            }

            if (sale_base_price.DataTable.Rows.Count > 0)
            {
                DataRow dr = sale_base_price.DataTable.Rows[0];
                // An invalid row is logged as a delete, and its values are read through the
                // Original version, which is the one a deleted row still holds.
                if (sale_base_price.IsValidRow(dr))//truong hop row bthuong
                {
                    //transaction where id = 'new': add
                    if (dr.RowState == DataRowState.Added)
                    {
                        Logging.Log(this.GARRERIAMain, ActionType.ADD, dr["TRAN_ID"].ToString() + "," + dr["DAY_START"].ToString() + "," + dr["TRAN_NO"].ToString());
                    }
                    else//row status is not added
                    {
                        // Any valid row that is not newly added is logged as an edit, including
                        // one that is unchanged.
                        Logging.Log(this.GARRERIAMain, ActionType.EDIT, dr["TRAN_ID"].ToString() + "," + dr["DAY_START"].ToString() + "," + dr["TRAN_NO"].ToString());
                    }
                }
                else
                {
                    // InValid row
                    Logging.Log(this.GARRERIAMain, ActionType.DELETE, dr["TRAN_ID", DataRowVersion.Original].ToString() + "," + dr["DAY_START", DataRowVersion.Original].ToString() + "," + dr["TRAN_NO", DataRowVersion.Original].ToString());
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


        private void SyncData()
        {
            // Pivots detail rows into the cross grid. Rows match on item, unit, PR_DETAIL and
            // currency, and each detail's price goes into the column for its level. For example,
            // details (A, PCS, L1, 100) and (A, PCS, L2, 90) give one cross row A/PCS with
            // UNIT_PRICE_ORIG_L1 = 100 and UNIT_PRICE_ORIG_L2 = 90. A second detail with the same
            // key and level overwrites the first.
            foreach (DataRow dr in sale_base_price_detail.DataTable.Rows)
            {
                if (sale_base_price_detail.IsValidRow(dr))
                {
                    // CurrentRows leaves out deleted cross rows, so a key whose grid row was
                    // deleted gets a new row.
                    DataView dv = new DataView(sale_base_price_cross.DataTable, "ITEM_ID='" + dr["ITEM_ID"].ToString() + "' AND UNIT_ID='" + dr["UNIT_ID"].ToString() + "' AND PR_DETAIL_ID='" + dr["PR_DETAIL_ID"].ToString() + "' AND CURRENCY_ID='" + dr["CURRENCY_ID"].ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                    if (dv.Count == 0)
                    {
                        DataRow newrow = AddNewDetail(2);
                        newrow["ITEM_ID"] = dr["ITEM_ID"];
                        newrow["UNIT_ID"] = dr["UNIT_ID"];
                        // The item name comes from the loaded DM_ITEM table, while the PR_DETAIL
                        // name is queried, because the local DM_PR_DETAIL table is loaded with no
                        // rows.
                        newrow["ITEM_NAME"] = this.GARRERIAMain.TableManager.GetRowValueByColumn(DataSet.Tables["DM_ITEM"], "DM_ITEM", "ITEM_NAME", dr["ITEM_ID"].ToString());
                        newrow["PR_DETAIL_ID"] = dr["PR_DETAIL_ID"];
                        newrow["PR_DETAIL_NAME"] = this.GARRERIAMain.TableManager.QueryValue("DM_PR_DETAIL", "PR_DETAIL_NAME", "PR_DETAIL_ID", dr["PR_DETAIL_ID"].ToString());
                        newrow["CURRENCY_ID"] = dr["CURRENCY_ID"];
                        newrow["UNIT_PRICE_ORIG_" + dr["PRICE_LEVEL_ID"].ToString()] = dr["UNIT_PRICE_ORIG"];
                        newrow.EndEdit();
                    }
                    else
                    {
                        dv[0].Row["UNIT_PRICE_ORIG_" + dr["PRICE_LEVEL_ID"].ToString()] = dr["UNIT_PRICE_ORIG"];
                        dv[0].Row.EndEdit();

                    }
                }
            }
            // Changes are accepted once the whole grid is filled, so the rows built here are taken
            // as the starting state rather than as edits.
            sale_base_price_cross.AcceptChanges();
        }
        private void SyncBackData()
        {
            // Unpivots the grid back into detail rows, one for each level of each cross row. A
            // price of zero is skipped: no detail row is created for it, and an existing one keeps
            // its old price. The cast assumes that every level column holds a decimal, which the
            // columns' default of 0 supplies.
            foreach (DataRow dr in sale_base_price_cross.DataTable.Rows)
            {
                if (sale_base_price_cross.IsValidRow(dr))
                {
                    foreach (DataRow dm in DataSet.Tables["DM_PRICE_LEVEL"].Rows)
                    {
                        if (((decimal)(dr["UNIT_PRICE_ORIG_" + dm["PRICE_LEVEL_ID"].ToString()]))!=0)
                        {
                            DataView dv = new DataView(sale_base_price_detail.DataTable, "PRICE_LEVEL_ID='" + dm["PRICE_LEVEL_ID"].ToString() + "' AND ITEM_ID='" + dr["ITEM_ID"].ToString() + "' AND UNIT_ID='" + dr["UNIT_ID"].ToString() + "' AND PR_DETAIL_ID='" + dr["PR_DETAIL_ID"].ToString() + "' AND CURRENCY_ID='" + dr["CURRENCY_ID"].ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                            if (dv.Count == 0)
                            {
                                DataRow newrow = AddNewDetail(1);
                                // The level is set after AddNewDetail, so it replaces the header
                                // level that AddNewDetail may have copied in.
                                newrow["PRICE_LEVEL_ID"] = dm["PRICE_LEVEL_ID"];
                                newrow["ITEM_ID"] = dr["ITEM_ID"];
                                newrow["UNIT_ID"] = dr["UNIT_ID"];
                                newrow["PR_DETAIL_ID"] = dr["PR_DETAIL_ID"];
                                newrow["CURRENCY_ID"] = dr["CURRENCY_ID"];
                                newrow["UNIT_PRICE_ORIG"] = dr["UNIT_PRICE_ORIG_" + dm["PRICE_LEVEL_ID"].ToString()];
                                newrow.EndEdit();
                            }
                            else
                            {
                                dv[0].Row["UNIT_PRICE_ORIG"] = dr["UNIT_PRICE_ORIG_" + dm["PRICE_LEVEL_ID"].ToString()];
                                dv[0].Row.EndEdit();

                            }
                        }
                    }
                }
                else
                {
                    // A deleted grid row removes the detail rows of every level for its key. The
                    // key is read from the Original version, since a deleted row has no current
                    // one.
                    if (dr.RowState == DataRowState.Deleted)
                    {
                        foreach (DataRow dm in DataSet.Tables["DM_PRICE_LEVEL"].Rows)
                        {

                            DataView dv = new DataView(sale_base_price_detail.DataTable, "PRICE_LEVEL_ID='" + dm["PRICE_LEVEL_ID"].ToString() + "' AND ITEM_ID='" + dr["ITEM_ID",DataRowVersion.Original].ToString() + "' AND UNIT_ID='" + dr["UNIT_ID",DataRowVersion.Original].ToString() + "' AND PR_DETAIL_ID='" + dr["PR_DETAIL_ID",DataRowVersion.Original].ToString() + "' AND CURRENCY_ID='" + dr["CURRENCY_ID",DataRowVersion.Original].ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                            foreach (DataRowView drv in dv)
                            {
                                drv.Row.Delete();
                            }
                        }
                    }
                }
            }
        }

        #region Config, default values
        protected override void InsertDefaultConfigs()
        {
            // Defaults for this transaction's settings: the header price level drives the detail
            // rows, copied records are set to approved, and approved prices may be edited unless
            // ALLOW_EDIT_APPROVE_PRICE is turned off.
            this.InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
            this.InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", true);
            this.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
            this.InsertConfigValue("PRICE_LEVEL_ID_ON_HEADER", "BOOLEAN", true);
            this.InsertConfigValue("ALLOW_EDIT_TRANSACTION", "BOOLEAN", true);
            this.InsertConfigValue("DEFAULT_STATUS_IS_APPROVAL", "BOOLEAN", true); 
            this.InsertConfigValue("ALLOW_EDIT_APPROVE_PRICE", "BOOLEAN", true);
        }
        #endregion
        #region detail action
        public override DataRow InsertDetail(int detailID, int pos)
        {
            DataRow dr = base.InsertDetail(detailID, pos);

            // For price detail rows, the new row takes the header's PRICE_LEVEL_ID when
            // PRICE_LEVEL_ID_ON_HEADER is on; other detail IDs come back as the base made them.
            if ((detailID == 1) && ((bool)this.GetConfigValue("PRICE_LEVEL_ID_ON_HEADER")))
            {
                dr["PRICE_LEVEL_ID"] = sale_base_price.GetValue("PRICE_LEVEL_ID");
            }

            return dr; 
        }

        public override System.Data.DataRow AddNewDetail(int detailID)
        {
            DataRow dr = base.AddNewDetail(detailID);
            // Same header-level default as InsertDetail, here for rows appended at the end;
            // SyncBackData then overrides the level set here.
            if ((detailID == 1) && ((bool)this.GetConfigValue("PRICE_LEVEL_ID_ON_HEADER")))
            {
                dr["PRICE_LEVEL_ID"] = sale_base_price.GetValue("PRICE_LEVEL_ID");
            }

            return dr; 
        }

        public override void EndEdit()
        {
            base.EndEdit();
            // After the base edit ends, the header's level is pushed into the detail object when
            // the header row is valid and PRICE_LEVEL_ID_ON_HEADER is on. This keeps the detail
            // levels in line with a changed header.
            if (sale_base_price.IsValidRow(0) && ((bool)this.GetConfigValue("PRICE_LEVEL_ID_ON_HEADER")))
            {
                sale_base_price_detail.SetValue("PRICE_LEVEL_ID", sale_base_price.DataTable.Rows[0]["PRICE_LEVEL_ID"]);
            }
        }
        #endregion
        public override void CopyRecord()
        {
            base.CopyRecord();
            // A copied header does not keep its source status: it becomes APPROVAL or
            // PENDING_APPROVAL as DEFAULT_STATUS_IS_APPROVAL says.
            if (sale_base_price.IsValidRow(0))
            {
                if ((bool)(this.GetConfigValue("DEFAULT_STATUS_IS_APPROVAL")) == true)
                {
                    sale_base_price.DataTable.Rows[0]["STATUS"] = SBPStatus.APPROVAL;
                }else

            {
        sale_base_price.DataTable.Rows[0]["STATUS"] = SBPStatus.PENDING_APPROVAL;   
            }
            }
        }
    }
}
