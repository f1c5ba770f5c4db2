/*
 * Manages posting definitions in the dm_posting table that belong to one transaction id, working
 * on a DataSet supplied by the caller. The object stores that id and stamps it, along with
 * IssueReceive.ISSUE, on every row that AddNew creates. SetTranId changes the id used for rows
 * added afterwards; rows that already exist keep the id they were given.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Ledger
{
    public class Dm_Posting : ObjectBase
    {
        /// <summary>
        /// The transaction id written into each new row; it can be changed through SetTranId.
        /// </summary>
        private String Tran_Id;
        /// <summary>
        /// Works on the caller's DataSet and loads no rows itself; the id is stored before
        /// LoadFields runs.
        /// </summary>
        public Dm_Posting(GARRERIAMain ftsmain, DataSet dataset, String tran_id) : base(ftsmain, dataset, "dm_posting", true)
        {
            Tran_Id = tran_id;
            LoadFields();
        }

        public void SetTranId(string tranid)
        {
            Tran_Id = tranid;
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>{
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.Date, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SOURCE_ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_OP_ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOT_ITEM_ID", DbType.Boolean, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_CLASS_ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_CLASS_ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_CLASS_ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ISSUE_RECEIVE", DbType.String, false) 
            };

        }

        /// <summary>
        /// The base row is filled with the current Tran_Id and the ISSUE direction, and EndEdit
        /// then commits the pending edit before the row is returned.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();

            row["tran_id"] = Tran_Id;
            row["ISSUE_RECEIVE"] = IssueReceive.ISSUE;
            row.EndEdit();

            return row;
        }

        /// <summary>
        /// Adds no rules of its own beyond those of the base class.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}
