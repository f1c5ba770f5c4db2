/*
 * Holds one serial-numbered print movement (PrintsObject) and the header business object of a
 * prints issue transaction (Prints_Issue). Prints_Issue works on the PRINTS_ISSUE table of a
 * shared DataSet. It declares that table's fields and stamps each new row with the transaction id
 * and the user's open POS shift key. It also checks warehouse and organization codes against
 * DM_WAREHOUSE and DM_ORGANIZATION, which must already be loaded into the same DataSet.
 * Prints_IssueManager fills PrintsObject values when saving and hands them to its prints manager.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.POSBusiness.Prints;
namespace GARRERIA.POSBusiness.Prints
{
    /// <summary>
    /// A plain property bag for one movement. Strings start empty, GUIDs start as Guid.Empty, ints
    /// start at zero and Tran_Date starts at the day the object is created.
    /// </summary>
    public class PrintsObject
    {
        private string mBatch_No = string.Empty;
        private string mComments = string.Empty;
        private string mEmployee_Id = string.Empty;
        private string mExport_Type_Id = string.Empty;
        private string mIssue_Receive = string.Empty;
        private string mOrganization_Id = string.Empty;
        private Guid mPr_Key;
        private Guid mPr_Key_Detail;
        private Guid mPr_Key_Prints;
        private string mPrints_Id = string.Empty;        
        /// <summary>
        /// Seri_Start and Seri_End form an inclusive serial range. Seri_Quantity is not derived
        /// here; the caller sets it to End - Start + 1, so start 105 and end 105 give 1.
        /// </summary>
        private int mSeri_End;
        private int mSeri_Quantity;
        private int mSeri_Start;
        private string mSerie_No = string.Empty;
        private DateTime mTran_Date = DateTime.Today;
        private string mTran_Id = string.Empty;
        private string mTran_No = string.Empty;
        private string mWarehouse_Id = string.Empty;
        public string Batch_No
        {
            get { return mBatch_No; }
            set { mBatch_No = value; }
        }

        public string Comments
        {
            get { return mComments; }
            set { mComments = value; }
        }

        public string Employee_Id
        {
            get { return mEmployee_Id; }
            set { mEmployee_Id = value; }
        }

        public string Export_Type_Id
        {
            get { return mExport_Type_Id; }
            set { mExport_Type_Id = value; }
        }

        public string Issue_Receive
        {
            get { return mIssue_Receive; }
            set { mIssue_Receive = value; }
        }

        public string Organization_Id
        {
            get { return mOrganization_Id; }
            set { mOrganization_Id = value; }
        }

        public Guid Pr_Key
        {
            get { return mPr_Key; }
            set { mPr_Key = value; }
        }

        public Guid Pr_Key_Detail
        {
            get { return mPr_Key_Detail; }
            set { mPr_Key_Detail = value; }
        }

        public Guid Pr_Key_Prints
        {
            get { return mPr_Key_Prints; }
            set { mPr_Key_Prints = value; }
        }

        public string Prints_Id
        {
            get { return mPrints_Id; }
            set { mPrints_Id = value; }
        }

        public int Seri_End
        {
            get { return mSeri_End; }
            set { mSeri_End = value; }
        }

        public int Seri_Quantity
        {
            get { return mSeri_Quantity; }
            set { mSeri_Quantity = value; }
        }

        public int Seri_Start
        {
            get { return mSeri_Start; }
            set { mSeri_Start = value; }
        }

        public string Serie_No
        {
            get { return mSerie_No; }
            set { mSerie_No = value; }
        }

        public DateTime Tran_Date
        {
            get { return mTran_Date; }
            set { mTran_Date = value; }
        }

        public string Tran_Id
        {
            get { return mTran_Id; }
            set { mTran_Id = value; }
        }

        public string Tran_No
        {
            get { return mTran_No; }
            set { mTran_No = value; }
        }

        public string Warehouse_Id
        {
            get { return mWarehouse_Id; }
            set { mWarehouse_Id = value; }
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy. Every field is a string, Guid, int or DateTime, so
        /// changing the copy's properties leaves this object unchanged.
        /// </summary>
        public PrintsObject Copy()
        {
            return (PrintsObject)this.MemberwiseClone();
        }
    }
    public class Prints_Issue : ObjectBase
    {
        private string mTranId = string.Empty;
        /// <summary>
        /// TranId is stored first so that AddNew can stamp it on rows. The field list is then built
        /// for the PRINTS_ISSUE table.
        /// </summary>
        public Prints_Issue(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            : base(ftsmain, dataset, "PRINTS_ISSUE", true)
        {
            TranId = tran_id;
            LoadFields();
        }
        public string TranId
        {
            get
            {
                return mTranId;
            }
            set
            {
                mTranId = value;
            }
        }
        /// <summary>
        /// Replaces FieldCollection with a fresh list on each call, so repeated calls do not pile
        /// up entries. Each FieldInfo comes from the field manager by table name and column name.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVE_WAREHOUSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POS_SHIFT_PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));            
        }
        /// <summary>
        /// Refuses to create a row while no POS shift is open, so no half-filled row is added to
        /// the table. Otherwise it stamps the transaction id and the current shift key onto the
        /// base row and commits the edit with EndEdit.
        /// </summary>
        public override DataRow AddNew()
        {
            if (GARRERIAMain.UserInfo.POSShiftKey==Guid.Empty)
            {
                throw new GARRERIA.Base.Systems.GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }
            DataRow row = base.AddNew();            
            row["tran_ID"] = TranId;
            row["POS_SHIFT_PR_KEY"] = GARRERIAMain.UserInfo.POSShiftKey;
            row.EndEdit();
            return row;
        }        
        /// <summary>
        /// Runs the base checks first, then checks each row that is not deleted. Deleted rows are
        /// skipped because reading their current values would throw.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow iRow in DataTable.Rows)
            {
                if (iRow.RowState != DataRowState.Deleted)
                {
                    // A blank warehouse is allowed, but a non-blank one must be a key in
                    // DM_WAREHOUSE. Rows.Find needs that table to have a primary key.
                    if (iRow["WAREHOUSE_ID"].ToString().Trim() != string.Empty && DataSet.Tables["DM_WAREHOUSE"].Rows.Find(iRow["WAREHOUSE_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", TableName, "WAREHOUSE_ID");
                    }
                    // Same rule as the issuing warehouse, applied to the receiving warehouse, with
                    // its own message key.
                    if (iRow["RECEIVE_WAREHOUSE_ID"].ToString().Trim() != string.Empty && DataSet.Tables["DM_WAREHOUSE"].Rows.Find(iRow["RECEIVE_WAREHOUSE_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID_RECEIVE", TableName, "RECEIVE_WAREHOUSE_ID");
                    }
                    // Checked only in multi-organization mode. Unlike the warehouse checks, a
                    // blank value is not exempt, so an empty ORGANIZATION_ID fails unless
                    // DM_ORGANIZATION has such a key.
                    if (DataSet.Tables["DM_ORGANIZATION"].Rows.Find(iRow["ORGANIZATION_ID"]) == null && GARRERIAMain.IsMultiOrganization)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID");
                    }
                }
            }
        }
    }
}
