/*
 * Holds the rows of the PRINTS_ISSUE table as a business object on top of ObjectBase. The
 * constructor stores the issue manager and transaction id, then calls LoadFields to register the
 * column metadata. AddNew stamps each new row with that id, the current POS shift key and an
 * initial STATUS chosen from the user's sub-organization flag and two configuration values read
 * through the manager. CheckBusinessRules checks rows that are not deleted against the
 * DM_WAREHOUSE and DM_ORGANIZATION tables of the same DataSet, and rejects one export type,
 * throwing on the first failure.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;

namespace GARRERIA.AccBusiness.Prints
{
    [Serializable()]
    public class Prints_Issue : GARRERIA.Base.Classes.ObjectBase
    {
        #region Variable
        /// <summary>
        /// Source of the configuration flags read in AddNew; assigned once by the constructor.
        /// </summary>
        private Prints_IssueManager mPrints_IssueManager;
        /// <summary>
        /// Transaction id that AddNew writes into the TRAN_ID column of every row it creates.
        /// </summary>
        private string mTranId = String.Empty;
        #endregion      
        #region Constructor
        /// <summary>
        /// The manager and TranId are assigned before LoadFields runs, so both are set once
        /// construction finishes.
        /// </summary>
        public Prints_Issue(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet dataset, string tran_id, Prints_IssueManager printsIssueManager)
            : base(ftsmain, dataset, "PRINTS_ISSUE", true)
        {
            mPrints_IssueManager = printsIssueManager;
            this.TranId = tran_id;
            this.LoadFields();
        }

        #endregion
        #region Properties
        public string TranId
        {
            set
            {
                this.mTranId = value;
            }
            get
            {
                return this.mTranId;
            }
        }
        #endregion
        #region Method
        public override void LoadFields()
        {
            // A new list is built on every call, so calling LoadFields again replaces the field
            // set rather than appending to it. PR_KEY is the only field registered with true as
            // the last argument; every other field passes false.
            base.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true)); 
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String, false)); 
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String, false)); 
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.Date, false)); 
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_ID", DbType.String, false)); 
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECEIVE_WAREHOUSE_ID", DbType.String, false)); 
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String, false)); 
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POS_SHIFT_PR_KEY", DbType.Guid, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXPORT_TYPE_ID", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_OP_ID", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEALER_ID", DbType.String, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_CHANGE_VEHICLE", DbType.Boolean, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_CHANGE_NAME", DbType.Boolean, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_CHANGE_FEE", DbType.Boolean, false));
            base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.String, false));
        }

        /// <summary>
        /// Initial STATUS comes from up to two flags. A sub-organization user whose
        /// SUB_ORG_APPROVE_ON_CREATED is false gets DRAFT. Otherwise IS_PROCESS_CANCEL_TT32
        /// decides: true gives DRAFT, false gives POSTED. A sub-organization user with
        /// SUB_ORG_APPROVE_ON_CREATED true therefore also lands in the IS_PROCESS_CANCEL_TT32
        /// branch.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["tran_ID"] = this.TranId;
            dr["POS_SHIFT_PR_KEY"] = this.GARRERIAMain.UserInfo.POSShiftKey;
            if (GARRERIAMain.UserInfo.IsSubOrg && !(bool)mPrints_IssueManager.GetConfigValue("SUB_ORG_APPROVE_ON_CREATED"))
            {
                dr["STATUS"] = "DRAFT";
            }
            else
            {
                //Nếu config hủy phiếu đề nghị phát hành cần duyệt thì trạng thái ghi 
                //chờ nhập kết quả duyệt
                if ((bool)mPrints_IssueManager.GetConfigValue("IS_PROCESS_CANCEL_TT32"))
                {
                    dr["STATUS"] = "DRAFT";
                }
                else
                {
                    dr["STATUS"] = "POSTED";
                }
            }
            // Ends the edit on the row after the TRAN_ID, POS_SHIFT_PR_KEY and STATUS assignments.
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Base checks run first. Rows are then checked in order, and the first failing check
        /// throws, so later rows are not examined.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // A blank or whitespace-only warehouse id passes. A non-blank one must be
                    // found by Rows.Find, which looks it up by the primary key of DM_WAREHOUSE.
                    if (dr["WAREHOUSE_ID"].ToString().Trim() != String.Empty &&
                        this.DataSet.Tables["DM_WAREHOUSE"].Rows.Find(dr["WAREHOUSE_ID"]) == null)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", this.TableName, "WAREHOUSE_ID", 0);
                    }
                    // Same rule as the issuing warehouse, applied to the receiving warehouse with
                    // its own message key.
                    if (dr["RECEIVE_WAREHOUSE_ID"].ToString().Trim() != String.Empty &&
                        this.DataSet.Tables["DM_WAREHOUSE"].Rows.Find(dr["RECEIVE_WAREHOUSE_ID"]) == null)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID_RECEIVE", this.TableName, "RECEIVE_WAREHOUSE_ID", 0);
                    }
                    // Enforced only in multi-organization mode. Unlike the warehouse checks, a
                    // blank ORGANIZATION_ID is not exempt, so it fails unless DM_ORGANIZATION has
                    // a matching key.
                    if (this.DataSet.Tables["DM_ORGANIZATION"].Rows.Find(dr["ORGANIZATION_ID"]) == null && this.GARRERIAMain.IsMultiOrganization)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", this.TableName, "ORGANIZATION_ID", 0);
                    }
                    // Rows whose export type equals HUYDOI are always rejected, whatever their
                    // other values.
                    if (dr["EXPORT_TYPE_ID"].ToString() == GARRERIA.ShareBusiness.Prints.ExportType.HUYDOI)
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_EXPORT_TYPE_ID", this.TableName, "EXPORT_TYPE_ID", 0);
                    }                    
                }                
            }           
        }     
        #endregion       
    }
}
