/*
 * Represents the print-receipt header: it declares the columns and creates new header rows stamped
 * with the transaction id and the user's current POS shift. It also checks warehouse and
 * organization codes against lookup tables that Prints_ReceiptManager loads into the shared
 * DataSet.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using System.Data.SqlTypes;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.POS;
using System.Collections.Generic;


namespace GARRERIA.POSBusiness.Prints
{
    public class Prints_Receipt : ObjectBase
    {

        private string mTranId = string.Empty;

        public Prints_Receipt(GARRERIAMain ftsmain, DataSet dataset, String tran_id)
            : base(ftsmain, dataset, "PRINTS_RECEIPT", true)
        {
            // TranId is set before LoadFields and is the value AddNew writes into each new row.
            TranId = tran_id;
            LoadFields();
        }

        public string TranId
        {
            get { return mTranId; }
            set { mTranId = value; }
        }


        #region Overrides ObjectBase
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            //PK
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));

            //Others
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POS_SHIFT_PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
        }


        public override DataRow AddNew()
        {
            // A new receipt needs an open POS shift; with an empty shift key the exception is
            // thrown before any row is created.
            if (GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty)
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            DataRow row = base.AddNew();
            row["tran_id"] = TranId;
            row["POS_SHIFT_PR_KEY"] = GARRERIAMain.UserInfo.POSShiftKey;
            // EndEdit commits the two stamped values so the row leaves edit mode before it is
            // returned.
            row.EndEdit();
            return row;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            foreach (DataRow row in DataTable.Rows)
                if (row.RowState != DataRowState.Deleted)
                {
                    // A blank WAREHOUSE_ID is allowed; a filled one must be a key that Rows.Find
                    // locates in DM_WAREHOUSE.
                    if (row["WAREHOUSE_ID"].ToString().Trim() != string.Empty)
                        if (DataSet.Tables["DM_WAREHOUSE"].Rows.Find(row["WAREHOUSE_ID"]) == null)
                            throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", TableName, "WAREHOUSE_ID", 0);

                    // An organization missing from DM_ORGANIZATION is rejected only when
                    // IsMultiOrganization is set. Errors from both checks point at row index 0.
                    if (DataSet.Tables["DM_ORGANIZATION"].Rows.Find(row["ORGANIZATION_ID"]) == null && GARRERIAMain.IsMultiOrganization)
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", 0);
                }

        }

        #endregion

    }
}
