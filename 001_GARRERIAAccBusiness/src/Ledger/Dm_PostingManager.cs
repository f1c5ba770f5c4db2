/*
 * Manages a posting definition made of one header object (Dm_Posting) and its detail rows
 * (Dm_Posting_Detail), which share this manager's DataSet. The constructor calls LoadDm first, so
 * the lookup tables are in the DataSet before either object is built on it. Each object then loads
 * its defaults for the current TranId, and both are added to ObjectList. The header's date range
 * is checked here, while the account and formula checks on the detail rows rely on the DM_ACCOUNT
 * table loaded here. ChangeTranId points the header at a new TranId and reloads its defaults and
 * config values.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Data;

namespace GARRERIA.AccBusiness.Ledger
{
    public class Dm_PostingManager : ManagerBase
    {
        #region Khai bao cac doi tuong
        public Dm_Posting dm_posting;
        public Dm_Posting_Detail dm_posting_detail;
        #endregion

        #region Constructor
        public Dm_PostingManager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            // Organization filtering is turned off for this manager.
            IsOrganizationFilter = false;
            LoadDm();
            dm_posting = new Dm_Posting(ftsmain, this.DataSet, this.TranId);
            dm_posting.LoadDefaultValue(TranId);
            dm_posting_detail = new Dm_Posting_Detail(ftsmain, this.DataSet);
            dm_posting_detail.LoadDefaultValue(TranId);

            this.ObjectList.Add(dm_posting);
            this.ObjectList.Add(dm_posting_detail);
            // These map the base class's date, number and id roles to this table's columns; the
            // date role is the start of the posting period.
            base.TranDateField = "day_start";
            base.TranNoField = "TRAN_NO";
            base.TranIdField = "tran_id";
            RegisterDefaultValues();
        }
        #endregion
        /// <summary>
        /// Does nothing until the header object exists. When it does, the header takes the new
        /// TranId, its defaults are reloaded for that id, and then the default table and config
        /// values are rebuilt.
        /// </summary>
        public override void ChangeTranId()
        {
            if (dm_posting != null)
            {
                dm_posting.SetTranId(this.TranId);
                dm_posting.LoadDefaultValue(base.TranId);
                RegisterDefaultValues();
                LoadConfigValue();
            }
        }

        #region Methods
        /// <summary>
        /// Loads each lookup table only when the shared DataSet does not yet have it, so calling
        /// this again keeps tables that are already loaded.
        /// </summary>
        public override void LoadDm()
        {
            if (this.DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                // Only active leaf accounts are loaded, so a detail row naming a parent, inactive
                // or OOB account fails its check.
                string Sql = "SELECT ACCOUNT_ID,ACCOUNT_NAME,ACCOUNT_ID_ULS,ACCOUNT_NAME_ULS FROM DM_ACCOUNT WHERE ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0";
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(Sql), base.DataSet, "DM_ACCOUNT");
                // A primary key is needed because Dm_Posting_Detail validates accounts with
                // Rows.Find, and DataRowCollection.Find throws when the table has no primary key.
                base.DataSet.Tables["DM_ACCOUNT"].PrimaryKey = new DataColumn[] { base.DataSet.Tables["DM_ACCOUNT"].Columns["ACCOUNT_ID"] };
            }

            if (this.DataSet.Tables.IndexOf("DM_ITEM_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_CLASS", "ITEM_CLASS_ID,ITEM_CLASS_NAME", "ACTIVE=1");
            }

            if (this.DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1 and IS_PARENT=0");
            }

            //For PR Detail
            if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The filter 0=1 matches no row, so only the table's columns are created and the
                // table starts empty.
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME", "ACTIVE=1");
            }

            if (this.DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1 and IS_PARENT=0");
            }

            if (this.DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1 and IS_PARENT=0");
            }

            if (this.DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "ACTIVE=1 and IS_PARENT=0");
            }
            if (this.DataSet.Tables.IndexOf("DM_ITEM_SOURCE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_WAREHOUSE_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_WAREHOUSE_CLASS", "WAREHOUSE_CLASS_ID,WAREHOUSE_CLASS_NAME", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }

        }
        #endregion

        /// <summary>
        /// Reloads the lookup tables without checking whether they are present. DM_ACCOUNT and
        /// DM_PR_DETAIL are left as loaded.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_CLASS", "ITEM_CLASS_ID,ITEM_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL_CLASS", "PR_DETAIL_CLASS_ID,PR_DETAIL_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_JOB", "JOB_ID,JOB_NAME", "ACTIVE=1 and IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1 and IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME", "ACTIVE=1 and IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_WAREHOUSE_CLASS", "WAREHOUSE_CLASS_ID,WAREHOUSE_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1 and IS_PARENT=0");
        }

        /// <summary>
        /// Only the first header row is checked, and only when it exists and is not marked deleted.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if (dm_posting.DataTable.Rows.Count > 0 && dm_posting.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                // Both values are cast to DateTime, so a null in either column throws here. If the
                // start is one day after the end, Compare returns a positive value and the error
                // is raised on DAY_END. Equal dates pass.
                if (DateTime.Compare((DateTime)dm_posting.DataTable.Rows[0]["DAY_START"], (DateTime)dm_posting.DataTable.Rows[0]["DAY_END"]) > 0)
                    throw new GARRERIAException(null, "MSG_INVALID_DATE_RANGE", this.dm_posting.TableName, "DAY_END", 0);
            }

        }

        public override void RegisterDefaultValues()
        {
            // The default table is emptied, and no defaults are registered for this manager.
            base.DefaultHashTable.Clear();
        }

        private void DoLogging()
        {
            // Logs only the first header row, as a comma-joined string of TRAN_ID, DAY_START and
            // TRAN_NO.
            if (!this.IsLogging) return;
            if (this.dm_posting.DataTable.Rows.Count > 0)
            {
                DataRow drw = dm_posting.DataTable.Rows[0];
                // A row that is not added is logged as an edit.
                if (dm_posting.IsValidRow(drw))
                {
                    if (drw.RowState == DataRowState.Added)
                    {
                        GARRERIA.Base.Security.Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.ADD, drw["TRAN_ID"].ToString() + "," + drw["DAY_START"] + "," + drw["TRAN_NO"]);
                    }
                    else
                    {
                        GARRERIA.Base.Security.Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.EDIT, drw["TRAN_ID"].ToString() + "," + drw["DAY_START"] + "," + drw["TRAN_NO"]);
                    }
                }
                else
                {
                    // When the row fails IsValidRow, it is logged as a delete and its values are
                    // read from the Original version, because a deleted row's current values
                    // cannot be read.
                    GARRERIA.Base.Security.Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.DELETE, drw["TRAN_ID", DataRowVersion.Original].ToString() + "," + drw["DAY_START", DataRowVersion.Original] + "," + drw["TRAN_NO", DataRowVersion.Original]);
                }
            }
        }

        #region DefaultConfig

        /// <summary>
        /// Sets the config defaults: duplicate transaction numbers are not allowed, numbers are
        /// assigned automatically, and numbering is kept separate for each organization.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            base.InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
            base.InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", true);
            base.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
        }
        #endregion

    }
}
