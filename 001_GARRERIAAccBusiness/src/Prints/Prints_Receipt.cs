/*
 * Holds PRINTS_RECEIPT rows for one transaction id passed in at construction, together with the
 * manager whose configuration values drive the defaults for new rows. LoadFields declares the
 * columns. AddNew fills a fresh row with the transaction id, a fixed declaration title, the
 * current POS shift, a status chosen from configuration and, when configured, the organization's
 * default warehouse. CheckBusinessRules then checks warehouse and organization ids against
 * DM_WAREHOUSE and DM_ORGANIZATION, which must already be tables in the same DataSet.
 */
using System;
using System.Data;
using System.Collections.Generic;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccBusiness.Prints
{
    [Serializable]
    public class Prints_Receipt : ObjectBase
    {
        /// <summary>
        /// Source of the TRAN_ID_PRINTS_RELEASED and IS_DEFAULT_WAREHOUSE settings read in AddNew.
        /// </summary>
        private Prints_ReceiptManager mPrints_ReceiptManager;
        /// <summary>
        /// Copied into TRAN_ID of each row that AddNew creates, and matched against the
        /// released-transactions setting to choose that row's STATUS.
        /// </summary>
        private string mTranId = string.Empty;

        public Prints_Receipt(GARRERIAMain ftsmain, DataSet dataset, string tran_id, Prints_ReceiptManager printsReceiptManager)
            : base(ftsmain, dataset, "PRINTS_RECEIPT", true)
        {
            mPrints_ReceiptManager = printsReceiptManager;
            TranId = tran_id;
            LoadFields();
        }

        public string TranId
        {
            get { return mTranId; }
            set { mTranId = value; }
        }


        #region Overrides functions

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISSUE_PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POS_SHIFT_PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_OP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEALER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_FILE_NUMBER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_PERSON", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLACES", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TK_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TK_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TK_FORM", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANSFER_FORM", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "METHOD_FORM", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MA_GDICH", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_LEGAL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_LEGAL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE_LEGAL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_NO_LEGAL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PASSPORT_NO_LEGAL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DBO_LEGAL", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEX_LEGAL", DbType.String, false));
        }

        public override DataRow AddNew()
        {
            // base.AddNew supplies the row. The assignments below overwrite its values for these
            // columns, and the EndEdit call at the end closes the row's edit.
            DataRow dr = base.AddNew();
            dr["tran_ID"] = TranId;
            // A fixed declaration title is stored in TK_NAME. DataRow column lookup ignores case
            // when names are otherwise unique, so tran_ID and TK_Name reach the TRAN_ID and
            // TK_NAME columns.
            dr["TK_Name"] = "Tờ khai đăng ký/thay đổi thông tin sử dụng hóa đơn điện tử";
            dr["POS_SHIFT_PR_KEY"] = GARRERIAMain.UserInfo.POSShiftKey;
            // The TRAN_ID_PRINTS_RELEASED setting is turned into text and checked with
            // InListAbsolute. A TranId found there makes the new row DRAFT; any other TranId makes
            // it POSTED. For example, if the setting lists the current transaction id, the row
            // starts as DRAFT.
            if (Functions.InListAbsolute(TranId, mPrints_ReceiptManager.GetConfigValue("TRAN_ID_PRINTS_RELEASED").ToString()))
            {
                dr["STATUS"] = PrintsReceiptStatus.DRAFT;
            }
            else
            {
                dr["STATUS"] = PrintsReceiptStatus.POSTED;
            }
            // The setting is cast straight to bool, so it must hold a boolean. When it is true,
            // the warehouse comes from the DM_ORGANIZATION_MAPPING row whose primary key matches
            // the user's organization. If no such row exists, WAREHOUSE_ID keeps whatever
            // base.AddNew gave it.
            if ((bool)mPrints_ReceiptManager.GetConfigValue("IS_DEFAULT_WAREHOUSE"))
            {
                DataRow rOrganizationMapping = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
                if (rOrganizationMapping != null)
                    dr["WAREHOUSE_ID"] = rOrganizationMapping["REGISTRY_WAREHOUSE_ID"];
            }
            dr.EndEdit();
            return dr;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Deleted rows are skipped because reading their fields throws
            // DeletedRowInaccessibleException.
            foreach (DataRow rData in DataTable.Rows)
                if (rData.RowState != DataRowState.Deleted)
                {
                    // A blank warehouse is allowed, but a non-blank one must be a key in
                    // DM_WAREHOUSE. Both checks report row index 0 whichever row failed.
                    if (rData["WAREHOUSE_ID"].ToString().Trim() != string.Empty && DataSet.Tables["DM_WAREHOUSE"].Rows.Find(rData["WAREHOUSE_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", TableName, "WAREHOUSE_ID", 0);

                    // The DM_ORGANIZATION lookup runs before IsMultiOrganization is tested, so
                    // that table must exist even in single-organization mode. A missing
                    // organization raises an error only when multiple organizations are enabled.
                    if (DataSet.Tables["DM_ORGANIZATION"].Rows.Find(rData["ORGANIZATION_ID"]) == null && GARRERIAMain.IsMultiOrganization)
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", 0);
                }
        }

        #endregion Overrides functions
    }
}
