/*
 * Maintains PRINTS_DELETE documents and records their effect on print stock. Loading reads rows
 * for the user's organization, joined to DM_PR_DETAIL for the detail name, and fills the lookup
 * tables the record methods read through GetDm. Saving first runs CheckBusinessRules, which
 * enforces the period lock and organization ownership. UpdateData then either rewrites the
 * matching PRINTS row directly or builds PrintsObject movements and writes them through one
 * PrintsManager that the methods share. DeleteInData passes the document's key to the same manager
 * before the base delete.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Prints
{
    /// <summary>
    /// All record-level methods here read only the first row of DataTable, so one instance works on
    /// one document at a time. Tran_Type is held as a field rather than read from the row, and it
    /// chooses which stock movements UpdateData writes.
    /// </summary>
    public class Prints_Delete : ObjectBase
    {
        /// <summary>
        /// Shared by DeleteInData and the four Create_* methods. Whichever of them runs first
        /// creates it, so its object list persists between calls on the same instance. Each
        /// Create_* method clears PrintsObjectList before adding, so one Update never sends entries
        /// built by an earlier method.
        /// </summary>
        [NonSerialized]
        private PrintsManager mPrintsManager;
        /// <summary>
        /// Written into TRAN_ID by AddNew and used as the lock key for Sys_Lock.CheckLock in every
        /// branch of CheckBusinessRules.
        /// </summary>
        string Tran_Id = "PRINTDEL";
        /// <summary>
        /// Drives the branching in UpdateData, the Create_* methods and UpdatePrints. Its value is
        /// compared against PrintsDeleteType constants. None of those methods reads the row's
        /// TRAN_TYPE column, so a caller that changes the document type must set this field to
        /// match.
        /// </summary>
        public string Tran_Type = "DELETE";

        #region Constructor

        /// <summary>
        /// Loads the user's organization rows before LoadFields runs. IsOrganizationFilter is set
        /// first, so CheckBusinessRules applies its ownership checks to this instance.
        /// </summary>
        public Prints_Delete(GARRERIAMain ftsmain)
            : base(ftsmain, "Prints_Delete")
        {
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds and skips LoadData, so no query runs here. The
        /// organization filter is still switched on.
        /// </summary>
        public Prints_Delete(GARRERIAMain ftsmain, DataSet ds1)
            : base(ftsmain, ds1, "Prints_Delete")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }

        #endregion Constructor
        #region  LoadFields
        /// <summary>
        /// Builds the field metadata list from FieldManager. Only PR_KEY is registered with the
        /// fourth argument set to true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY is a Guid. The same value is copied into both Pr_Key and Pr_Key_Detail of
            // every PrintsObject built below.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO_DEL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE_DEL", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS_DEL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FILE_PATH", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EINV_TRAN_ID", DbType.String, false));           

            // PR_DETAIL_NAME is not a PRINTS_DELETE column. It arrives through the LEFT JOIN with
            // DM_PR_DETAIL in the load queries, so it is the one name placed in ExcludedFieldList.
            ExcludedFieldList = "PR_DETAIL_NAME";


        }
        #endregion

        /// <summary>
        /// Loads each lookup table only when the DataSet does not already hold a table of that
        /// name. Calling it again therefore never reloads anything; RefreshDm does that. Nothing at
        /// all is loaded when NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // The "0=1" filter matches no rows, so DM_PR_DETAIL is loaded for its columns
                // only.
                if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME, ADDRESS, CONTACT_PERSON, EMAIL", "0=1");
                }
                // This first load includes TRAN_CLASS. The reload in RefreshDm omits it.
                if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME, TRAN_CLASS", "ACTIVE=1 AND TRAN_CLASS <> 'SYSTEM'");
                }
                if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
                }
                if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "PRINTS_ID,PRINTS_NAME, PRINTS_SERIE", "ACTIVE=1");
                }
                if (DataSet.Tables.IndexOf("DM_PRINTS_BATCH") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS_BATCH", "*", "ACTIVE=1");
                }
                if (DataSet.Tables.IndexOf("DM_DEPARTMENT") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DEPARTMENT", "*", "ACTIVE=1");
                }
                if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "*", "ACTIVE=1");
                }
            }
        }
        #region RefreshDm
        /// <summary>
        /// Reloads the lookup tables without checking whether they already exist. DM_PR_DETAIL is
        /// not refreshed here, and SYS_TRAN comes back with only TRAN_ID and TRAN_NAME.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME", "ACTIVE=1 AND TRAN_CLASS <> 'SYSTEM'");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "PRINTS_ID,PRINTS_NAME, PRINTS_SERIE", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS_BATCH", "*", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_DEPARTMENT", "*", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "*", "ACTIVE=1");
            
        }
        #endregion RefreshDm
        #region  AddNew

        /// <summary>
        /// After the base class creates the row, this stamps the fixed transaction id, the user's
        /// organization and the DELETE type onto it.
        /// </summary>
        public override DataRow AddNew()
        {

            DataRow rowdata = base.AddNew();

            rowdata["tran_id"] = Tran_Id;
            rowdata["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            // This sets only the column. The Tran_Type field keeps its own value, and UpdateData
            // reads the field.
            rowdata["tran_type"] = PrintsDeleteType.DELETE;

            // Ends the edit so the default values are committed to the row before the caller sees
            // it.
            rowdata.EndEdit();
            return rowdata;
        }

        #endregion

        #region  LoadData

        /// <summary>
        /// Reads only the user's organization, passed as a command parameter. Rows are ordered by
        /// TRAN_DATE and then TRAN_NO, which keeps documents in date order and, within one date, in
        /// number order.
        /// </summary>
        public override void LoadData()
        {
            // LEFT JOIN keeps a document even when its PR_DETAIL_ID has no DM_PR_DETAIL row. In
            // that case PR_DETAIL_NAME is null.
            string sql = "select PRINTS_DELETE.*,PR_DETAIL_NAME from  PRINTS_DELETE LEFT JOIN DM_PR_DETAIL ON PRINTS_DELETE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID " +
                " WHERE ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + " order by TRAN_DATE,TRAN_NO ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
            LoadDataByCommand(cmd);
        }
        /// <summary>
        /// "WHERE 1=0" returns the joined column layout with no rows, for a blank document.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "select PRINTS_DELETE.*,PR_DETAIL_NAME from  PRINTS_DELETE LEFT JOIN DM_PR_DETAIL ON PRINTS_DELETE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID WHERE 1=0 ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);
        }
        #endregion
        #region CheckBusinessRules

        /// <summary>
        /// Runs the base rules first. When IsOrganizationFilter is set, it then picks one of three
        /// paths from the state of the first row. New rows are checked against current values.
        /// Deleted rows are checked against original values. Any other state checks both the old
        /// and the new organization.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            if (IsOrganizationFilter)
            {
                // A new row has no original version. Both the lock date and the organization
                // therefore come from the current values read by GetValue.
                if (DataTable.Rows[0].RowState == DataRowState.Added)
                {
                    // CheckLock receives the transaction id and the document date. A locked period
                    // stops the save here, before any organization test.
                    this.GARRERIAMain.Sys_Lock.CheckLock(Tran_Id, (DateTime)GetValue("TRAN_DATE"));
                    string organizationId = Convert.ToString(GetValue("ORGANIZATION_ID"));
                    // Own-organization rows pass. For another organization, the save goes on only
                    // if IsDependentChild returns true and ALLOW_EDIT_DEPENDENT_ORG is true. For
                    // example, a user in A saving a row of B passes only when B is dependent on A
                    // and the variable is on. Otherwise it throws.
                    if (organizationId != GARRERIAMain.UserInfo.OrganizationID)
                    {
                        if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm("DM_ORGANIZATION"), organizationId, GARRERIAMain.UserInfo.OrganizationID))
                        {
                            // The system variable is cast straight to bool, so it must hold a
                            // boolean value.
                            if (!((bool)GARRERIAMain.SystemVars.GetSystemVar("ALLOW_EDIT_DEPENDENT_ORG")))
                            {
                                throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION");
                            }
                        }
                        else
                        { throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION"); }
                    }
                }
                else if (DataTable.Rows.Count > 0 && DataTable.Rows[0].RowState == DataRowState.Deleted)
                {
                    // A deleted DataRow has no current version, so the date and organization are
                    // read with DataRowVersion.Original. That is the row as it was loaded.
                    this.GARRERIAMain.Sys_Lock.CheckLock(Tran_Id, (DateTime)DataTable.Rows[0]["TRAN_DATE", DataRowVersion.Original]);
                    string organizationId = Convert.ToString(DataTable.Rows[0]["ORGANIZATION_ID", DataRowVersion.Original]);
                    if (organizationId != GARRERIAMain.UserInfo.OrganizationID)
                    {
                        if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm("DM_ORGANIZATION"), organizationId, GARRERIAMain.UserInfo.OrganizationID))
                        {
                            if (!((bool)GARRERIAMain.SystemVars.GetSystemVar("ALLOW_EDIT_DEPENDENT_ORG")))
                            {
                                throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION");
                            }
                        }
                        else
                        { throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION"); }
                    }
                }
                else
                {
                    // A modified row is checked under both its new and its original organization.
                    // Moving a document between organizations therefore needs rights on both. The
                    // lock is taken from the original TRAN_DATE.
                    string NewOrg = Convert.ToString(GetValue("ORGANIZATION_ID"));
                    string OldOrg = Convert.ToString(DataTable.Rows[0]["ORGANIZATION_ID", DataRowVersion.Original]);
                    this.GARRERIAMain.Sys_Lock.CheckLock(Tran_Id, (DateTime)DataTable.Rows[0]["TRAN_DATE", DataRowVersion.Original]);
                    if (NewOrg != GARRERIAMain.UserInfo.OrganizationID)
                    {
                        if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm("DM_ORGANIZATION"), NewOrg, GARRERIAMain.UserInfo.OrganizationID))
                        {
                            if (!((bool)GARRERIAMain.SystemVars.GetSystemVar("ALLOW_EDIT_DEPENDENT_ORG")))
                            {
                                throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION");
                            }
                        }
                        else
                        { throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION"); }
                    }
                    // The same rule applied to the organization the row had when loaded. If OldOrg
                    // equals NewOrg, the outcome is the same as the check above.
                    if (OldOrg != GARRERIAMain.UserInfo.OrganizationID)
                    {
                        if (Dm_Organization.IsDependentChild(GARRERIAMain, GetDm("DM_ORGANIZATION"), OldOrg, GARRERIAMain.UserInfo.OrganizationID))
                        {
                            if (!((bool)GARRERIAMain.SystemVars.GetSystemVar("ALLOW_EDIT_DEPENDENT_ORG")))
                            {
                                throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION");
                            }
                        }
                        else
                        { throw new GARRERIAException("MSG_NOT_ALLOW_UPDATE_OTHER_ORGANIZATION"); }
                    }
                }

            }
        }
        #endregion
        /// <summary>
        /// Loads a single document through the base class's IdField and IdFieldType, with the same
        /// join and ordering as LoadData. The user's organization is not filtered here.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sql = "select PRINTS_DELETE.*,PR_DETAIL_NAME from  PRINTS_DELETE LEFT JOIN DM_PR_DETAIL ON PRINTS_DELETE.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID " +
                " WHERE " + IdField + " = " + GARRERIAMain.BuildParameterName(IdField) + " order by TRAN_DATE,TRAN_NO";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);

            LoadDataByCommand(cmd);
        }
        /// <summary>
        /// Returns an empty table shaped like the selected SALE_ALL_VIEW columns, named
        /// DM_RELEASE_VAT. A caller can fill it with sale lines. The "WHERE 1=0" condition ensures
        /// that no sale data is read.
        /// </summary>
        public DataTable LoadEmptyReleaseVAT()
        {
            DataSet ds = new DataSet();
            // PR_KEY_CTU is aliased to PR_KEY, so the returned table exposes a PR_KEY column like
            // the documents in this class.
            string sql = "SELECT PR_KEY_CTU AS PR_KEY,TRAN_ID, ORGANIZATION_ID, PR_DETAIL_ID, PR_DETAIL_NAME, "
                        + " TRAN_NO,TRAN_DATE,VAT_TRAN_NO, VAT_TRAN_DATE, PRINTS_ID, TEMPLATE_SERIE,VAT_TRAN_SERIE,   "
                        + " ADDRESS, TAX_FILE_NUMBER,  ITEM_ID, DESCRIPTION,DESCRIPTION_ULS, UNIT_ID,  QUANTITY, "
                        + " QUANTITY_EXTRA,QUANTITY_WH,QUANTITY_BILL, QUANTITY_EXPECTED, UNIT_PRICE,UNIT_PRICE_ORIG, "
                        + " UNIT_PRICE_WH, AMOUNT, AMOUNT_ORIG, VAT_TAX_ID, VAT_TAX_RATE, VAT_TAX_AMOUNT, "
                        + " VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT, TOTAL_AMOUNT_ORIG,  CONTACT_PERSON  "
                        + " from SALE_ALL_VIEW WHERE 1=0 ";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), ds, "DM_RELEASE_VAT");
            // DataTable.Copy gives a table that belongs to no DataSet. It survives the temporary
            // DataSet being passed to ClearDataSet on the next line.
            DataTable dtReturn = ds.Tables["DM_RELEASE_VAT"].Copy();
            GARRERIA.Base.Utilities.Functions.ClearDataSet(ds);
            return dtReturn;
        }

        /// <summary>
        /// Runs after the base class has saved the document. The print definition's XML_TYPE
        /// selects the path. For the one matching value, PRINTS is updated in place. For any other
        /// value, warehouse movements are written: a receive and an issue for DELETE and LOSS, or
        /// the cancel pair for CANCEL.
        /// </summary>
        public override void UpdateData()
        {
            // The base save comes first, so the Create_* methods below read RowState and values
            // after that save.
            base.UpdateData();
            string userPath = string.Empty;
            // When PRINTS_ID has no DM_PRINTS row, userPath stays empty and the warehouse branch
            // is taken.
            DataRow rowprints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", Convert.ToString(GetValue("PRINTS_ID")));
            if (rowprints != null)
            {
                userPath = rowprints["XML_TYPE"].ToString();
            }
            // This path changes status fields on the existing PRINTS row and creates no
            // PrintsObject movements.
            if (userPath == "XMLTT78")
            {
                UpdatePrints();
            }
            else
            {
                // Any Tran_Type other than CANCEL goes to the delete or loss pair. Within those
                // methods, only DELETE and LOSS choose a warehouse, export type and status.
                if (Tran_Type != PrintsDeleteType.CANCEL)
                {
                    Create_Prints_Warehouse();
                    Create_Issue_Prints_Warehouse();
                }
                else
                {
                    Create_Cancel_Prints_Warehouse();
                    Create_Issue_Cancel_Prints_Warehouse();
                }
            }
        }

        /// <summary>
        /// Gives PrintsManager this document's Tran_ID and pr_key before the base delete runs. The
        /// key values are read from the row while it is still present in DataTable.
        /// </summary>
        public override void DeleteInData(object id)
        {
            DataRow row = DataTable.Rows[0];
            // The manager is created on first use, because any of these methods can be the first
            // to need it.
            if (mPrintsManager == null)
            {
                mPrintsManager = new PrintsManager(this.GARRERIAMain);
            }
            mPrintsManager.RemoveAll((string)row["Tran_ID"], (Guid)row["pr_key"]);
            base.DeleteInData(id);
        }

        /// <summary>
        /// Builds one RECEIVE movement for the document's single invoice number. The target is the
        /// organization's delete or loss warehouse. The method then sends it through PrintsManager
        /// and marks the source PRINTS row with the delete or loss status. When VAT_TRAN_NO is
        /// empty, no movement is added, but Update and the status statement still run.
        /// </summary>
        public void Create_Prints_Warehouse()
        {
            if (mPrintsManager == null)
            {
                mPrintsManager = new PrintsManager(this.GARRERIAMain);
            }
            int Batch_Quantity;
            string DeleteWarehouse = string.Empty;
            string LossWarehouse = string.Empty;
            // The mapping row is found by the logged-in user's organization, not the document's.
            // Its columns give the warehouses used below.
            DataRow rowOrgMapping = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);


            // With no mapping row, both warehouse ids stay empty strings and are passed on as they
            // are.
            if (rowOrgMapping != null)
            {
                DeleteWarehouse = rowOrgMapping["DELETE_WAREHOUSE_ID"].ToString();
                LossWarehouse = rowOrgMapping["LOSS_WAREHOUSE_ID"].ToString();
            }

            DataRow row = DataTable.Rows[0];
            // A deleted document gets no new movement. The RemoveAll and Update after this block
            // still run.
            if (row.RowState != DataRowState.Deleted)
            {
                #region CHECK SERI

                // Rows that were already stored first have their existing entries passed to
                // RemoveAll under the same transaction id and key, before the new one is built.
                // New rows have none.
                if (row.RowState != DataRowState.Added)
                {
                    mPrintsManager.RemoveAll((string)row["Tran_ID"], row["pr_key"]);
                }

                // Starts from an empty list so that the single Update call sends only what this
                // method adds.
                mPrintsManager.PrintsObjectList.Clear();

                // Only a document that names an invoice number produces a movement.
                if (row["VAT_TRAN_NO"].ToString() != string.Empty)
                {
                    // The view keeps the batches for this PRINTS_ID, newest VALID_DATE first. Row
                    // 0 is therefore the latest batch, and its BATCH_QUANTITY is cast directly to
                    // int.
                    DataView dvPrintsBatch = new DataView(GetDm("DM_PRINTS_BATCH"), "PRINTS_ID = '" + row["PRINTS_ID"].ToString() + "'",
                         "VALID_DATE desc", DataViewRowState.CurrentRows);
                    if (dvPrintsBatch.Count > 0)
                    {
                        Batch_Quantity = (int)dvPrintsBatch[0]["BATCH_QUANTITY"];
                    }
                    else
                    {
                        // With no batch defined for the print, a batch quantity of 1 is used.
                        Batch_Quantity = 1;
                    }
                    PrintsObject vPrintsObject = null;

                    vPrintsObject = new PrintsObject();

                    // Each movement gets a fresh key. It is tied back to the document through
                    // PR_KEY and TRAN_ID.
                    vPrintsObject.Pr_Key_Prints = Guid.NewGuid();
                    vPrintsObject.Pr_Key = (Guid)row["PR_KEY"];
                    vPrintsObject.Pr_Key_Detail = (Guid)row["pr_key"];
                    vPrintsObject.Tran_Id = (string)row["TRAN_ID"];
                    vPrintsObject.Tran_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                    vPrintsObject.Tran_No = (string)row["TRAN_NO"];

                    // DELETE goes to the delete warehouse and LOSS to the loss warehouse. The
                    // department is then looked up from whichever warehouse was chosen.
                    if (Tran_Type == PrintsDeleteType.DELETE)
                    {
                        vPrintsObject.Warehouse_Id = DeleteWarehouse;
                    }
                    else if (Tran_Type == PrintsDeleteType.LOSS)
                    {
                        vPrintsObject.Warehouse_Id = LossWarehouse;
                    }

                    vPrintsObject.Department_Id = mPrintsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), vPrintsObject.Warehouse_Id);

                    // A sub-organization's movement is recorded under its parent organization. Any
                    // other organization keeps the document's own id.
                    if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString()))
                    {
                        vPrintsObject.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString());
                    }
                    else
                    {
                        vPrintsObject.Organization_Id = (string)row["ORGANIZATION_ID"];
                    }
                    vPrintsObject.Dealer_Id = string.Empty;

                    vPrintsObject.Comments = (string)row["COMMENTS"];
                    vPrintsObject.Prints_Id = (string)row["PRINTS_ID"];
                    vPrintsObject.Batch_Quantity = Batch_Quantity;

                    // The start and end serial numbers are both the invoice number, so the range
                    // covers one form. For example, "0000123" trims and parses to 123, giving
                    // start 123 and end 123. A value of only spaces becomes 0. Text that is not an
                    // integer makes Convert.ToInt32 throw FormatException.
                    string TranNo = row["VAT_TRAN_NO"].ToString().Trim();
                    if (TranNo == string.Empty) TranNo = "0";

                    vPrintsObject.Seri_Start = Convert.ToInt32(TranNo);
                    vPrintsObject.Seri_End = Convert.ToInt32(TranNo);
                    vPrintsObject.Prints_Serie = (string)row["VAT_TRAN_SERIE"];
                    vPrintsObject.Batch_No = (string)row["VAT_TRAN_NO"];
                    // With start equal to end, this is always 123 - 123 + 1 = 1. Batch_No keeps
                    // the untrimmed VAT_TRAN_NO text.
                    vPrintsObject.Seri_Quantity = vPrintsObject.Seri_End - vPrintsObject.Seri_Start + 1;
                    vPrintsObject.Employee_Id = string.Empty;
                    // RECEIVE brings the form into the delete or loss warehouse.
                    // Create_Issue_Prints_Warehouse writes the ISSUE side with otherwise matching
                    // values.
                    vPrintsObject.Issue_Receive = IssueReceive.RECEIVE;
                    if (Tran_Type == PrintsDeleteType.DELETE)
                    {
                        vPrintsObject.Export_Type_Id = ExportType.XOA;
                    }
                    else if (Tran_Type == PrintsDeleteType.LOSS)
                    {
                        vPrintsObject.Export_Type_Id = ExportType.MAT;
                    }

                    vPrintsObject.Account_Id = string.Empty;
                    vPrintsObject.Account_Id_Contra = string.Empty;

                    vPrintsObject.Quantity = 1;
                    vPrintsObject.Unit_Id = string.Empty;
                    vPrintsObject.Unit_Price = 0;
                    vPrintsObject.Amount = 0;

                    // Looks up the receipt and validity dates for this print, series, warehouse
                    // and serial number as of the document date.
                    DataView dvReceiptTmp = mPrintsManager.GetReceiptDate(vPrintsObject.Prints_Id, vPrintsObject.Prints_Serie, vPrintsObject.Warehouse_Id, vPrintsObject.Seri_Start, vPrintsObject.Tran_Date);

                    if (dvReceiptTmp.Count > 0)
                    {
                        vPrintsObject.Receipt_Date = Convert.ToDateTime(dvReceiptTmp[0]["RECEIPT_DATE"]);
                        vPrintsObject.Valid_Date_Start = Convert.ToDateTime(dvReceiptTmp[0]["VALID_DATE_START"]);
                        vPrintsObject.Valid_Date_End = Convert.ToDateTime(dvReceiptTmp[0]["VALID_DATE_END"]);
                    }
                    else
                    {
                        // When no receipt is found, all three dates fall back to the document's
                        // TRAN_DATE.
                        vPrintsObject.Receipt_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                        vPrintsObject.Valid_Date_Start = Convert.ToDateTime(row["TRAN_DATE"]);
                        vPrintsObject.Valid_Date_End = Convert.ToDateTime(row["TRAN_DATE"]);
                    }
                    vPrintsObject.Seri_No_Old = 0;
                    vPrintsObject.Prints_Serie_Old = string.Empty;
                    vPrintsObject.Item_Id = row["PRINTS_ID"].ToString();
                    if (Tran_Type == PrintsDeleteType.DELETE)
                    {
                        vPrintsObject.Status_Prints = SalePrintStatus.XOA_HD;
                    }
                    else if (Tran_Type == PrintsDeleteType.LOSS)
                    {
                        vPrintsObject.Status_Prints = SalePrintStatus.MAT_HD;
                    }
                    vPrintsObject.Status_Mail = PrintMailStatus.DRAFT;
                    vPrintsObject.Status_SMS = PrintSMSStatus.DRAFT;
                    vPrintsObject.Status_Convert = PrintConvertStatus.DRAFT;
                    vPrintsObject.Batch_No_Old = string.Empty;
                    vPrintsObject.Prints_Id_Old = string.Empty;
                    vPrintsObject.Converter_Name = string.Empty;
                    vPrintsObject.Convert_Date = DateTime.Now.Date;
                    // The verification code is looked up from the print id, series and invoice
                    // number of the document.
                    vPrintsObject.VERIFICATION_CODE = mPrintsManager.GetverificationCode((string)row["PRINTS_ID"], (string)row["VAT_TRAN_SERIE"], (string)row["VAT_TRAN_NO"]);
                    vPrintsObject.Vat_Tran_Date = Convert.ToDateTime(row["VAT_TRAN_DATE"]);
                    // The list receives vPrintsObject.Copy(), not the instance built above.
                    mPrintsManager.Add(vPrintsObject.Copy());

                }

                #endregion
            }
            // RemoveAll is called again with the same transaction id and key, right before Update
            // sends the list.
            mPrintsManager.RemoveAll((string)row["Tran_ID"], (Guid)row["pr_key"]);
            mPrintsManager.Update();

            //update Status_Prints Prints
            string sql = string.Empty;
            DbCommand cmd = null;
            // The status change runs only when FR_KEY is not the empty Guid. DELETE matches
            // PR_KEY, PRINTS_ID and BATCH_NO. LOSS below matches PR_KEY and BATCH_NO only. Both
            // status values are joined into the SQL text, while PRINTS_ID and BATCH_NO are sent as
            // parameters.
            if (Tran_Type == PrintsDeleteType.DELETE && (Guid)row["FR_KEY"] != Guid.Empty)
            {
                sql = "UPDATE PRINTS SET STATUS_PRINTS  ='" + SalePrintStatus.XOA_HD + "' WHERE "
                        + "PR_KEY='" + row["FR_KEY"] + "' AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID")
                        + " AND BATCH_NO = " + GARRERIAMain.BuildParameterName("BATCH_NO");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PRINTS_ID", DbType.String, row["PRINTS_ID"].ToString());
                GARRERIAMain.DbMain.AddInParameter(cmd, "BATCH_NO", DbType.String, (string)row["VAT_TRAN_NO"]);
            }
            else if (Tran_Type == PrintsDeleteType.LOSS && (Guid)row["FR_KEY"] != Guid.Empty)
            {
                sql = "UPDATE PRINTS SET STATUS_PRINTS  ='" + SalePrintStatus.MAT_HD + "' WHERE "
                        + "PR_KEY='" + row["FR_KEY"] + "' AND BATCH_NO = " + GARRERIAMain.BuildParameterName("BATCH_NO");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "BATCH_NO", DbType.String, (string)row["VAT_TRAN_NO"]);
            }
            // cmd stays null for a CANCEL type or an empty FR_KEY, and then no statement runs.
            if (cmd != null)
            {
                GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            }
        }
        /// <summary>
        /// Writes the ISSUE half of the delete or loss movement, with the same warehouse, serial
        /// and dates as the RECEIVE built just before it in UpdateData. It calls no RemoveAll of
        /// its own and relies on the earlier method having done so for this document.
        /// </summary>
        public void Create_Issue_Prints_Warehouse()
        {
            if (mPrintsManager == null)
            {
                mPrintsManager = new PrintsManager(this.GARRERIAMain);
            }
            int Batch_Quantity;
            string DeleteWarehouse = string.Empty;
            string LossWarehouse = string.Empty;
            DataRow rowOrgMapping = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);

            if (rowOrgMapping != null)
            {
                DeleteWarehouse = rowOrgMapping["DELETE_WAREHOUSE_ID"].ToString();
                LossWarehouse = rowOrgMapping["LOSS_WAREHOUSE_ID"].ToString();
            }

            DataRow row = DataTable.Rows[0];
            if (row.RowState != DataRowState.Deleted)
            {
                #region CHECK SERI

                // Clears the RECEIVE entry left in the shared manager by Create_Prints_Warehouse,
                // so that entry is not sent a second time.
                mPrintsManager.PrintsObjectList.Clear();

                if (row["VAT_TRAN_NO"].ToString() != string.Empty)
                {
                    DataView dvPrintsBatch = new DataView(GetDm("DM_PRINTS_BATCH"), "PRINTS_ID = '" + row["PRINTS_ID"].ToString() + "'",
                        "VALID_DATE desc", DataViewRowState.CurrentRows);
                    if (dvPrintsBatch.Count > 0)
                    {
                        Batch_Quantity = (int)dvPrintsBatch[0]["BATCH_QUANTITY"];
                    }
                    else
                    {
                        Batch_Quantity = 1;
                    }
                    PrintsObject vPrintsObject = null;

                    vPrintsObject = new PrintsObject();

                    vPrintsObject.Pr_Key_Prints = Guid.NewGuid();
                    vPrintsObject.Pr_Key = (Guid)row["PR_KEY"];
                    vPrintsObject.Pr_Key_Detail = (Guid)row["pr_key"];
                    vPrintsObject.Tran_Id = (string)row["TRAN_ID"];
                    vPrintsObject.Tran_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                    vPrintsObject.Tran_No = (string)row["TRAN_NO"];

                    if (Tran_Type == PrintsDeleteType.DELETE)
                    {
                        vPrintsObject.Warehouse_Id = DeleteWarehouse;
                    }
                    else if (Tran_Type == PrintsDeleteType.LOSS)
                    {
                        vPrintsObject.Warehouse_Id = LossWarehouse;
                    }

                    vPrintsObject.Department_Id = mPrintsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), vPrintsObject.Warehouse_Id);

                    if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString()))
                    {
                        vPrintsObject.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString());
                    }
                    else
                    {
                        vPrintsObject.Organization_Id = (string)row["ORGANIZATION_ID"];
                    }
                    vPrintsObject.Dealer_Id = string.Empty;

                    vPrintsObject.Comments = (string)row["COMMENTS"];
                    vPrintsObject.Prints_Id = (string)row["PRINTS_ID"];
                    vPrintsObject.Batch_Quantity = Batch_Quantity;

                    string TranNo = row["VAT_TRAN_NO"].ToString().Trim();
                    if (TranNo == string.Empty) TranNo = "0";

                    vPrintsObject.Seri_Start = Convert.ToInt32(TranNo);
                    vPrintsObject.Seri_End = Convert.ToInt32(TranNo);
                    vPrintsObject.Prints_Serie = (string)row["VAT_TRAN_SERIE"];
                    vPrintsObject.Batch_No = (string)row["VAT_TRAN_NO"];
                    vPrintsObject.Seri_Quantity = vPrintsObject.Seri_End - vPrintsObject.Seri_Start + 1;
                    vPrintsObject.Employee_Id = string.Empty;
                    // ISSUE, unlike the RECEIVE side. The export type and status again follow
                    // Tran_Type: XOA with XOA_HD, or MAT with MAT_HD.
                    vPrintsObject.Issue_Receive = IssueReceive.ISSUE;
                    if (Tran_Type == PrintsDeleteType.DELETE)
                    {
                        vPrintsObject.Export_Type_Id = ExportType.XOA;
                    }
                    else if (Tran_Type == PrintsDeleteType.LOSS)
                    {
                        vPrintsObject.Export_Type_Id = ExportType.MAT;
                    }

                    vPrintsObject.Account_Id = string.Empty;
                    vPrintsObject.Account_Id_Contra = string.Empty;

                    vPrintsObject.Quantity = 1;
                    vPrintsObject.Unit_Id = string.Empty;
                    vPrintsObject.Unit_Price = 0;
                    vPrintsObject.Amount = 0;

                    DataView dvReceiptTmp = mPrintsManager.GetReceiptDate(vPrintsObject.Prints_Id, vPrintsObject.Prints_Serie, vPrintsObject.Warehouse_Id, vPrintsObject.Seri_Start, vPrintsObject.Tran_Date);

                    if (dvReceiptTmp.Count > 0)
                    {
                        vPrintsObject.Receipt_Date = Convert.ToDateTime(dvReceiptTmp[0]["RECEIPT_DATE"]);
                        vPrintsObject.Valid_Date_Start = Convert.ToDateTime(dvReceiptTmp[0]["VALID_DATE_START"]);
                        vPrintsObject.Valid_Date_End = Convert.ToDateTime(dvReceiptTmp[0]["VALID_DATE_END"]);
                    }
                    else
                    {
                        vPrintsObject.Receipt_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                        vPrintsObject.Valid_Date_Start = Convert.ToDateTime(row["TRAN_DATE"]);
                        vPrintsObject.Valid_Date_End = Convert.ToDateTime(row["TRAN_DATE"]);
                    }
                    vPrintsObject.Seri_No_Old = 0;
                    vPrintsObject.Prints_Serie_Old = string.Empty;
                    vPrintsObject.Item_Id = row["PRINTS_ID"].ToString();
                    if (Tran_Type == PrintsDeleteType.DELETE)
                    {
                        vPrintsObject.Status_Prints = SalePrintStatus.XOA_HD;
                    }
                    else if (Tran_Type == PrintsDeleteType.LOSS)
                    {
                        vPrintsObject.Status_Prints = SalePrintStatus.MAT_HD;
                    }
                    vPrintsObject.Status_Mail = PrintMailStatus.DRAFT;
                    vPrintsObject.Status_SMS = PrintSMSStatus.DRAFT;
                    vPrintsObject.Status_Convert = PrintConvertStatus.DRAFT;
                    vPrintsObject.Batch_No_Old = string.Empty;
                    vPrintsObject.Prints_Id_Old = string.Empty;
                    vPrintsObject.Converter_Name = string.Empty;
                    vPrintsObject.Convert_Date = DateTime.Now.Date;
                    vPrintsObject.VERIFICATION_CODE = mPrintsManager.GetverificationCode((string)row["PRINTS_ID"], (string)row["VAT_TRAN_SERIE"], (string)row["VAT_TRAN_NO"]);
                    vPrintsObject.Vat_Tran_Date = Convert.ToDateTime(row["VAT_TRAN_DATE"]);
                    mPrintsManager.Add(vPrintsObject.Copy());

                }

                #endregion
            }

            // Runs even for a deleted row or an empty VAT_TRAN_NO. In those cases the list is
            // empty.
            mPrintsManager.Update();
        }

        /// <summary>
        /// Handles the CANCEL path. It adds two movements for the same invoice number: an ISSUE out
        /// of the release warehouse with export type XACTHUC, then a RECEIVE into the cancel
        /// warehouse with export type HUY. Both carry status HUY_HD.
        /// </summary>
        public void Create_Cancel_Prints_Warehouse() //cancel
        {
            if (mPrintsManager == null)
            {
                mPrintsManager = new PrintsManager(this.GARRERIAMain);
            }
            int Batch_Quantity;
            string ReleaseWarehouse = string.Empty;
            string CancelWarehouse = string.Empty;
            DataRow rowOrgMapping = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);


            if (rowOrgMapping != null)
            {
                ReleaseWarehouse = rowOrgMapping["RELEASE_WAREHOUSE_ID"].ToString();
                CancelWarehouse = rowOrgMapping["CANCEL_WAREHOUSE_ID"].ToString();
            }
            DataRow row = DataTable.Rows[0];
            if (row.RowState != DataRowState.Deleted)
            {
                object[] PrintsStatus;
                // CheckExitsPrintsDelete is called with the source FR_KEY. Elements 0, 1 and 2 of
                // the result are later used as the old batch number, old series and old print id.
                PrintsStatus = mPrintsManager.CheckExitsPrintsDelete(row["FR_KEY"].ToString());
                #region CHECK SERI

                if (row.RowState != DataRowState.Added)
                {
                    mPrintsManager.RemoveAll((string)row["Tran_ID"], row["pr_key"]);
                }
                mPrintsManager.PrintsObjectList.Clear();

                if (row["VAT_TRAN_NO"].ToString() != string.Empty)
                {
                    DataView dvPrintsBatch = new DataView(GetDm("DM_PRINTS_BATCH"), "PRINTS_ID = '" + row["PRINTS_ID"].ToString() + "'",
                        "VALID_DATE desc", DataViewRowState.CurrentRows);
                    if (dvPrintsBatch.Count > 0)
                    {
                        Batch_Quantity = (int)dvPrintsBatch[0]["BATCH_QUANTITY"];
                    }
                    else
                    {
                        Batch_Quantity = 1;
                    }
                    PrintsObject vPrintsObject = null;
                    vPrintsObject = new PrintsObject();

                    vPrintsObject.Pr_Key_Prints = Guid.NewGuid();
                    vPrintsObject.Pr_Key = (Guid)row["PR_KEY"];
                    vPrintsObject.Pr_Key_Detail = (Guid)row["pr_key"];
                    vPrintsObject.Tran_Id = (string)row["TRAN_ID"];
                    vPrintsObject.Tran_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                    vPrintsObject.Tran_No = (string)row["TRAN_NO"];
                    // The first movement leaves from the release warehouse of the user's
                    // organization mapping.
                    vPrintsObject.Warehouse_Id = ReleaseWarehouse;
                    vPrintsObject.Department_Id = mPrintsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), vPrintsObject.Warehouse_Id);
                    if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString()))
                    {
                        vPrintsObject.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString());
                    }
                    else
                    {
                        vPrintsObject.Organization_Id = (string)row["ORGANIZATION_ID"];
                    }
                    vPrintsObject.Dealer_Id = string.Empty;

                    vPrintsObject.Comments = (string)row["COMMENTS"];
                    vPrintsObject.Prints_Id = (string)row["PRINTS_ID"];
                    vPrintsObject.Batch_Quantity = Batch_Quantity;

                    string TranNo = row["VAT_TRAN_NO"].ToString().Trim();
                    if (TranNo == string.Empty) TranNo = "0";

                    vPrintsObject.Seri_Start = Convert.ToInt32(TranNo);
                    vPrintsObject.Seri_End = Convert.ToInt32(TranNo);
                    vPrintsObject.Prints_Serie = (string)row["VAT_TRAN_SERIE"];
                    vPrintsObject.Batch_No = (string)row["VAT_TRAN_NO"];
                    vPrintsObject.Seri_Quantity = vPrintsObject.Seri_End - vPrintsObject.Seri_Start + 1;
                    vPrintsObject.Employee_Id = string.Empty;
                    vPrintsObject.Issue_Receive = IssueReceive.ISSUE;
                    // This export type is used only for this first movement of a cancel.
                    vPrintsObject.Export_Type_Id = ExportType.XACTHUC;
                    vPrintsObject.Account_Id = string.Empty;
                    vPrintsObject.Account_Id_Contra = string.Empty;

                    vPrintsObject.Quantity = 1;
                    vPrintsObject.Unit_Id = string.Empty;
                    vPrintsObject.Unit_Price = 0;
                    vPrintsObject.Amount = 0;

                    DataView dvReceiptTmp = mPrintsManager.GetReceiptDate(vPrintsObject.Prints_Id, vPrintsObject.Prints_Serie, vPrintsObject.Warehouse_Id, vPrintsObject.Seri_Start, vPrintsObject.Tran_Date);

                    if (dvReceiptTmp.Count > 0)
                    {
                        vPrintsObject.Receipt_Date = Convert.ToDateTime(dvReceiptTmp[0]["RECEIPT_DATE"]);
                        vPrintsObject.Valid_Date_Start = Convert.ToDateTime(dvReceiptTmp[0]["VALID_DATE_START"]);
                        vPrintsObject.Valid_Date_End = Convert.ToDateTime(dvReceiptTmp[0]["VALID_DATE_END"]);
                    }
                    else
                    {
                        vPrintsObject.Receipt_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                        vPrintsObject.Valid_Date_Start = Convert.ToDateTime(row["TRAN_DATE"]);
                        vPrintsObject.Valid_Date_End = Convert.ToDateTime(row["TRAN_DATE"]);
                    }
                    vPrintsObject.Seri_No_Old = 0;
                    vPrintsObject.Prints_Serie_Old = string.Empty;
                    vPrintsObject.Item_Id = row["PRINTS_ID"].ToString();

                    vPrintsObject.Status_Prints = SalePrintStatus.HUY_HD;

                    // Mail, SMS and convert statuses are left empty on cancel movements, where the
                    // delete and loss movements use the DRAFT values.
                    vPrintsObject.Status_Mail = string.Empty;
                    vPrintsObject.Status_SMS = string.Empty;
                    vPrintsObject.Status_Convert = string.Empty;
                    // The old batch, series and print id are filled only when both of the first
                    // two elements are present. This replaces the empty Prints_Serie_Old set a few
                    // lines earlier. Otherwise all three stay empty.
                    if (PrintsStatus[0] != null && PrintsStatus[1] != null)
                    {
                        vPrintsObject.Batch_No_Old = PrintsStatus[0].ToString();
                        vPrintsObject.Prints_Serie_Old = PrintsStatus[1].ToString();
                        vPrintsObject.Prints_Id_Old = PrintsStatus[2].ToString();
                    }
                    else
                    {
                        vPrintsObject.Batch_No_Old = string.Empty;
                        vPrintsObject.Prints_Serie_Old = string.Empty;
                        vPrintsObject.Prints_Id_Old = string.Empty;
                    }
                    vPrintsObject.Converter_Name = string.Empty;
                    vPrintsObject.Convert_Date = DateTime.Now.Date;
                    // Computed once and reused for the second movement, so both halves carry the
                    // same code.
                    string verificationCode = mPrintsManager.GetverificationCode((string)row["PRINTS_ID"], (string)row["VAT_TRAN_SERIE"], (string)row["VAT_TRAN_NO"]);
                    vPrintsObject.VERIFICATION_CODE = verificationCode;
                    vPrintsObject.Vat_Tran_Date = Convert.ToDateTime(row["VAT_TRAN_DATE"]);
                    mPrintsManager.Add(vPrintsObject.Copy());


                    // A new instance for the receiving half. Only the warehouse, department,
                    // direction and export type differ from the first object.
                    vPrintsObject = new PrintsObject();

                    vPrintsObject.Pr_Key_Prints = Guid.NewGuid();
                    vPrintsObject.Pr_Key = (Guid)row["PR_KEY"];
                    vPrintsObject.Pr_Key_Detail = (Guid)row["pr_key"];
                    vPrintsObject.Tran_Id = (string)row["TRAN_ID"];
                    vPrintsObject.Tran_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                    vPrintsObject.Tran_No = (string)row["TRAN_NO"];
                    // The second movement enters the cancel warehouse, the same warehouse
                    // Create_Issue_Cancel_Prints_Warehouse later issues from.
                    vPrintsObject.Warehouse_Id = CancelWarehouse;
                    vPrintsObject.Department_Id = mPrintsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), vPrintsObject.Warehouse_Id);
                    if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString()))
                    {
                        vPrintsObject.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString());
                    }
                    else
                    {
                        vPrintsObject.Organization_Id = (string)row["ORGANIZATION_ID"];
                    }
                    vPrintsObject.Dealer_Id = string.Empty;

                    vPrintsObject.Comments = (string)row["COMMENTS"];
                    vPrintsObject.Prints_Id = (string)row["PRINTS_ID"];
                    vPrintsObject.Batch_Quantity = Batch_Quantity;

                    TranNo = row["VAT_TRAN_NO"].ToString().Trim();
                    if (TranNo == string.Empty) TranNo = "0";

                    vPrintsObject.Seri_Start = Convert.ToInt32(TranNo);
                    vPrintsObject.Seri_End = Convert.ToInt32(TranNo);
                    vPrintsObject.Prints_Serie = (string)row["VAT_TRAN_SERIE"];
                    vPrintsObject.Batch_No = (string)row["VAT_TRAN_NO"];
                    vPrintsObject.Seri_Quantity = vPrintsObject.Seri_End - vPrintsObject.Seri_Start + 1;
                    vPrintsObject.Employee_Id = string.Empty;
                    // RECEIVE with HUY marks the form as arriving in the cancel warehouse.
                    vPrintsObject.Issue_Receive = IssueReceive.RECEIVE;
                    vPrintsObject.Export_Type_Id = ExportType.HUY;
                    vPrintsObject.Account_Id = string.Empty;
                    vPrintsObject.Account_Id_Contra = string.Empty;
                    vPrintsObject.Quantity = 1;
                    vPrintsObject.Unit_Id = string.Empty;
                    vPrintsObject.Unit_Price = 0;
                    vPrintsObject.Amount = 0;
                    dvReceiptTmp = mPrintsManager.GetReceiptDate(vPrintsObject.Prints_Id, vPrintsObject.Prints_Serie, vPrintsObject.Warehouse_Id, vPrintsObject.Seri_Start, vPrintsObject.Tran_Date);
                    if (dvReceiptTmp.Count > 0)
                    {
                        vPrintsObject.Receipt_Date = Convert.ToDateTime(dvReceiptTmp[0]["RECEIPT_DATE"]);
                        vPrintsObject.Valid_Date_Start = Convert.ToDateTime(dvReceiptTmp[0]["VALID_DATE_START"]);
                        vPrintsObject.Valid_Date_End = Convert.ToDateTime(dvReceiptTmp[0]["VALID_DATE_END"]);
                    }
                    else
                    {
                        vPrintsObject.Receipt_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                        vPrintsObject.Valid_Date_Start = Convert.ToDateTime(row["TRAN_DATE"]);
                        vPrintsObject.Valid_Date_End = Convert.ToDateTime(row["TRAN_DATE"]);
                    }
                    vPrintsObject.Seri_No_Old = 0;
                    vPrintsObject.Prints_Serie_Old = string.Empty;
                    vPrintsObject.Item_Id = row["PRINTS_ID"].ToString();
                    vPrintsObject.Status_Prints = SalePrintStatus.HUY_HD;
                    vPrintsObject.Status_Mail = string.Empty;
                    vPrintsObject.Status_SMS = string.Empty;
                    vPrintsObject.Status_Convert = string.Empty;
                    if (PrintsStatus[0] != null && PrintsStatus[1] != null)
                    {
                        vPrintsObject.Batch_No_Old = PrintsStatus[0].ToString();
                        vPrintsObject.Prints_Serie_Old = PrintsStatus[1].ToString();
                        vPrintsObject.Prints_Id_Old = PrintsStatus[2].ToString();
                    }
                    else
                    {
                        vPrintsObject.Batch_No_Old = string.Empty;
                        vPrintsObject.Prints_Serie_Old = string.Empty;
                        vPrintsObject.Prints_Id_Old = string.Empty;
                    }
                    vPrintsObject.Converter_Name = string.Empty;
                    vPrintsObject.Convert_Date = DateTime.Now.Date;
                    vPrintsObject.VERIFICATION_CODE = verificationCode;
                    vPrintsObject.Vat_Tran_Date = Convert.ToDateTime(row["VAT_TRAN_DATE"]);
                    mPrintsManager.Add(vPrintsObject.Copy());

                }

                #endregion
            }
            // As in the delete path, RemoveAll is called with the document's transaction id and
            // key just before Update sends both cancel movements.
            mPrintsManager.RemoveAll((string)row["Tran_ID"], (Guid)row["pr_key"]);
            mPrintsManager.Update();
        }
        /// <summary>
        /// Writes a single ISSUE out of the cancel warehouse for the same invoice number, with
        /// export type HUY and status HUY_HD. When FR_KEY is set, it also sets the source PRINTS
        /// row to HUY_HD. Nothing here runs for a deleted row.
        /// </summary>
        public void Create_Issue_Cancel_Prints_Warehouse() //issue_cancel
        {
            if (mPrintsManager == null)
            {
                mPrintsManager = new PrintsManager(this.GARRERIAMain);
            }
            int Batch_Quantity;

            string CancelWarehouse = string.Empty;
            DataRow rowOrgMapping = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);


            if (rowOrgMapping != null)
            {
                CancelWarehouse = rowOrgMapping["CANCEL_WAREHOUSE_ID"].ToString();
            }
            DataRow row = DataTable.Rows[0];
            if (row.RowState != DataRowState.Deleted)
            {
                // Clears the two entries left by Create_Cancel_Prints_Warehouse before building
                // this one.
                mPrintsManager.PrintsObjectList.Clear();
                object[] PrintsStatus;
                PrintsStatus = mPrintsManager.CheckExitsPrintsDelete(row["FR_KEY"].ToString());
                string sql;
                #region CHECK SERI

                if (row["VAT_TRAN_NO"].ToString() != string.Empty)
                {
                    DataView dvPrintsBatch = new DataView(GetDm("DM_PRINTS_BATCH"), "PRINTS_ID = '" + (string)row["PRINTS_ID"] + "'",
                         "VALID_DATE desc", DataViewRowState.CurrentRows);
                    if (dvPrintsBatch.Count > 0)
                    {
                        Batch_Quantity = (int)dvPrintsBatch[0]["BATCH_QUANTITY"];
                    }
                    else
                    {
                        Batch_Quantity = 1;
                    }
                    PrintsObject vPrintsObject = null;

                    vPrintsObject = new PrintsObject();

                    vPrintsObject.Pr_Key_Prints = Guid.NewGuid();
                    vPrintsObject.Pr_Key = (Guid)row["PR_KEY"];
                    vPrintsObject.Pr_Key_Detail = (Guid)row["pr_key"];
                    vPrintsObject.Tran_Id = (string)row["TRAN_ID"];
                    vPrintsObject.Tran_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                    vPrintsObject.Tran_No = (string)row["TRAN_NO"];
                    // Only CANCEL_WAREHOUSE_ID is read from the mapping. With no mapping row the
                    // warehouse id is empty.
                    vPrintsObject.Warehouse_Id = CancelWarehouse;
                    vPrintsObject.Department_Id = mPrintsManager.GetDepartmentFromWarehouse(GetDm("DM_WAREHOUSE"), vPrintsObject.Warehouse_Id);
                    if (Dm_Organization.IsSubOrganization(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString()))
                    {
                        vPrintsObject.Organization_Id = Dm_Organization.GetParentOrganizationID(GARRERIAMain, GetDm("DM_ORGANIZATION"), row["ORGANIZATION_ID"].ToString());
                    }
                    else
                    {
                        vPrintsObject.Organization_Id = (string)row["ORGANIZATION_ID"];
                    }
                    vPrintsObject.Dealer_Id = string.Empty;

                    vPrintsObject.Comments = (string)row["COMMENTS"];
                    vPrintsObject.Prints_Id = (string)row["PRINTS_ID"];
                    vPrintsObject.Batch_Quantity = Batch_Quantity;

                    string TranNo = row["VAT_TRAN_NO"].ToString().Trim();
                    if (TranNo == string.Empty) TranNo = "0";

                    vPrintsObject.Seri_Start = Convert.ToInt32(TranNo);
                    vPrintsObject.Seri_End = Convert.ToInt32(TranNo);
                    vPrintsObject.Prints_Serie = (string)row["VAT_TRAN_SERIE"];
                    vPrintsObject.Batch_No = (string)row["VAT_TRAN_NO"];
                    vPrintsObject.Seri_Quantity = vPrintsObject.Seri_End - vPrintsObject.Seri_Start + 1;
                    vPrintsObject.Employee_Id = string.Empty;
                    vPrintsObject.Issue_Receive = IssueReceive.ISSUE;
                    vPrintsObject.Export_Type_Id = ExportType.HUY;
                    vPrintsObject.Account_Id = string.Empty;
                    vPrintsObject.Account_Id_Contra = string.Empty;
                    vPrintsObject.Quantity = 1;
                    vPrintsObject.Unit_Id = string.Empty;
                    vPrintsObject.Unit_Price = 0;
                    vPrintsObject.Amount = 0;

                    DataView dvReceiptTmp = mPrintsManager.GetReceiptDate(vPrintsObject.Prints_Id, vPrintsObject.Prints_Serie, vPrintsObject.Warehouse_Id, vPrintsObject.Seri_Start, vPrintsObject.Tran_Date);

                    if (dvReceiptTmp.Count > 0)
                    {
                        vPrintsObject.Receipt_Date = Convert.ToDateTime(dvReceiptTmp[0]["RECEIPT_DATE"]);
                        vPrintsObject.Valid_Date_Start = Convert.ToDateTime(dvReceiptTmp[0]["VALID_DATE_START"]);
                        vPrintsObject.Valid_Date_End = Convert.ToDateTime(dvReceiptTmp[0]["VALID_DATE_END"]);
                    }
                    else
                    {
                        vPrintsObject.Receipt_Date = Convert.ToDateTime(row["TRAN_DATE"]);
                        vPrintsObject.Valid_Date_Start = Convert.ToDateTime(row["TRAN_DATE"]);
                        vPrintsObject.Valid_Date_End = Convert.ToDateTime(row["TRAN_DATE"]);
                    }
                    vPrintsObject.Seri_No_Old = 0;
                    vPrintsObject.Prints_Serie_Old = string.Empty;
                    vPrintsObject.Item_Id = row["PRINTS_ID"].ToString();
                    vPrintsObject.Status_Prints = SalePrintStatus.HUY_HD;
                    vPrintsObject.Status_Mail = string.Empty;
                    vPrintsObject.Status_SMS = string.Empty;
                    vPrintsObject.Status_Convert = string.Empty;
                    if (PrintsStatus[0] != null && PrintsStatus[1] != null)
                    {
                        vPrintsObject.Batch_No_Old = PrintsStatus[0].ToString();
                        vPrintsObject.Prints_Serie_Old = PrintsStatus[1].ToString();
                        vPrintsObject.Prints_Id_Old = PrintsStatus[2].ToString();
                    }
                    else
                    {
                        vPrintsObject.Batch_No_Old = string.Empty;
                        vPrintsObject.Prints_Serie_Old = string.Empty;
                        vPrintsObject.Prints_Id_Old = string.Empty;
                    }
                    vPrintsObject.Converter_Name = string.Empty;
                    vPrintsObject.Convert_Date = DateTime.Now.Date;
                    // This movement gets an empty verification code. The two cancel movements
                    // reuse the looked-up code.
                    vPrintsObject.VERIFICATION_CODE = string.Empty;
                    vPrintsObject.Vat_Tran_Date = Convert.ToDateTime(row["VAT_TRAN_DATE"]);
                    mPrintsManager.Add(vPrintsObject.Copy());

                }

                #endregion
                // Sent even when VAT_TRAN_NO is empty, in which case the list has no entries.
                mPrintsManager.Update();
                sql = string.Empty;
                // The PRINTS status is changed only when the document points to a source row. The
                // match is on PR_KEY, PRINTS_ID and BATCH_NO, the same as the DELETE case of
                // Create_Prints_Warehouse.
                if ((Guid)row["FR_KEY"] != Guid.Empty)
                {
                    sql = "UPDATE PRINTS SET STATUS_PRINTS  ='" + SalePrintStatus.HUY_HD + "' WHERE "
                            + "PR_KEY='" + row["FR_KEY"] + "' AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID")
                            + " AND BATCH_NO = " + GARRERIAMain.BuildParameterName("BATCH_NO");
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PRINTS_ID", DbType.String, row["PRINTS_ID"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(cmd, "BATCH_NO", DbType.String, (string)row["VAT_TRAN_NO"]);
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
            }
        }

        /// <summary>
        /// The in-place path used when the print definition's XML_TYPE matches. Instead of writing
        /// movements, it sets EXPORT_TYPE_ID and STATUS_PRINTS on the PRINTS row whose
        /// PR_KEY_EINVOICE equals FR_KEY. At most one UPDATE runs. Nothing happens for a deleted
        /// row, an empty FR_KEY or a Tran_Type outside DELETE, LOSS and CANCEL.
        /// </summary>
        public void UpdatePrints()
        {
            string sql = string.Empty;
            DataRow row = DataTable.Rows[0];
            if (row.RowState != DataRowState.Deleted)
            {
                // The three branches differ only in the export type and status pair: XOA with
                // XOA_HD, MAT with MAT_HD, HUY with HUY_HD.
                if (Tran_Type == PrintsDeleteType.DELETE && (Guid)row["FR_KEY"] != Guid.Empty)
                {
                    // SERI_START is compared as a number. A VAT_TRAN_NO of "0000123" becomes 123,
                    // and an empty or non-numeric value throws before any SQL runs. The status
                    // values and FR_KEY are part of the SQL text, and only PRINTS_ID is sent as a
                    // parameter.
                    sql = "UPDATE PRINTS SET EXPORT_TYPE_ID = '" + ExportType.XOA + "',STATUS_PRINTS  ='" + SalePrintStatus.XOA_HD + "' WHERE "
                            + " PR_KEY_EINVOICE = '" + row["FR_KEY"] + "' AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID")
                            + " AND SERI_START = " + Convert.ToInt32(row["VAT_TRAN_NO"]) + "";
                }
                else if (Tran_Type == PrintsDeleteType.LOSS && (Guid)row["FR_KEY"] != Guid.Empty)
                {
                    sql = "UPDATE PRINTS SET EXPORT_TYPE_ID = '" + ExportType.MAT + "',STATUS_PRINTS  ='" + SalePrintStatus.MAT_HD + "' WHERE "
                          + "PR_KEY_EINVOICE = '" + row["FR_KEY"] + "' AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID")
                          + " AND SERI_START = " + Convert.ToInt32(row["VAT_TRAN_NO"]) + "";
                }
                else if (Tran_Type == PrintsDeleteType.CANCEL && (Guid)row["FR_KEY"] != Guid.Empty)
                {
                    sql = "UPDATE PRINTS SET EXPORT_TYPE_ID = '" + ExportType.HUY + "',STATUS_PRINTS  ='" + SalePrintStatus.HUY_HD + "' WHERE "
                          + "PR_KEY_EINVOICE = '" + row["FR_KEY"] + "' AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID")
                          + " AND SERI_START = " + Convert.ToInt32(row["VAT_TRAN_NO"]) + "";
                }
                // sql is still empty when no branch matched, and then no command is created.
                if (sql != string.Empty)
                {
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PRINTS_ID", DbType.String, row["PRINTS_ID"].ToString());
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
            }
        }

        /// <summary>
        /// Returns the FILE_NAME that SYS_TRAN_UPLOAD holds for the given key. ExecuteScalar reads
        /// the first column of the first row, so if several uploads share the key, only one name is
        /// returned.
        /// </summary>
        public string GetFile(Guid pr_key)
        {
            string sql = "select FILE_NAME from SYS_TRAN_UPLOAD WHERE "
                     + "FR_KEY='" + pr_key + "' ";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            object val = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // No matching row gives null and a NULL column gives DBNull. Both cases return an
            // empty string instead of throwing.
            if (val != null && val != DBNull.Value)
                return (val.ToString());
            return string.Empty;
        }        

    }
}
