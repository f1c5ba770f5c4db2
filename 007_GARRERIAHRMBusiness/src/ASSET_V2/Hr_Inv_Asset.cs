/*
 * Manages a DataSet table of asset records tied to one transaction id, on top of ObjectBase's row
 * handling. The constructor stores the transaction id and then builds the field list. AddNew
 * stamps each new row with that id and the current user's organization and employee id.
 * CheckBusinessRules requires every non-blank asset id to match a row in the Hr_Inv_Asset table of
 * the same DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using HtmlAgilityPack;
using GARRERIA.HRMBusiness;

namespace GARRERIA.HRMBusiness.ASSET_V2 
{
public class Hr_Inv_Asset : ObjectBase
{
        private string _TranId;
		//constructor

		public Hr_Inv_Asset(GARRERIAMain ftsmain, DataSet dataset,string tran_id) : base(ftsmain,dataset,TableNames.Ln_loan_DESCRIPTION,dataset.Tables[TableNames.Ln_loan_DESCRIPTION ].Columns.Count > 0)
		{
           
            this.TranId = tran_id;
            this.LoadFields();
		}

        /// <summary>
        /// Value copied into TRAN_ID of each row created by AddNew. Changing it affects only rows
        /// added afterwards.
        /// </summary>
        public string TranId
        {
            get
            {
                return _TranId;
            }
            set
            {
                _TranId = value;
            }
        }

        /// <summary>
        /// Rebuilds the field metadata from scratch, so calling it again replaces the list instead
        /// of adding to it. Each entry pairs a column of the bound table with its DbType.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.CODE, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.TRAN_ID, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.NOTE, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.DATE_RECEIVED, DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.DATE_RETURNED, DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.PRICE, DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.AMOUNT, DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.IS_CHARGEABLE, DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.DATE_APPROVED, DbType.DateTime, true));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.EMPLOYEE_CODE, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.EMPLOYEE_NAME, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.DEPARTMENT_CODE, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.DEPARTMENT_NAME, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.POSITION_CODE, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.POSITION_NAME, DbType.String, true));


            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.ASSETS_ID, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.ASSETS_NAME, DbType.String, true));

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.ORGANIZATION_ID, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.IS_APPROVED, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.APPROVED_BY, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.CREATED_BY, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.MODIFIED_BY, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.MEMO_EXPENSE, DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumNames.EXPENSE_CODE, DbType.String, true));
        }

        public override DataRow AddNew()
        {
            // The base class creates the row. The defaults below overwrite whatever it put in
            // these four columns.
            DataRow oDataRow = base.AddNew();
            oDataRow[ColumNames.TRAN_ID] = this.TranId;
            oDataRow[ColumNames.ORGANIZATION_ID] = this.GARRERIAMain.UserInfo.OrganizationID;
            oDataRow[ColumNames.CREATED_BY] = this.GARRERIAMain.UserInfo.EmployeeId;
            oDataRow[ColumNames.MODIFIED_BY] = this.GARRERIAMain.UserInfo.EmployeeId;
            // Ends the edit on this one row so the stamped values are committed to it before it is
            // returned.
            oDataRow.EndEdit();
            return oDataRow;
        }

        /// <summary>
        /// Only delegates to the base class; nothing extra happens here.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
        }

        public override void CheckBusinessRules()
        {
            // Base rules run first, so their exceptions take priority over the asset check.
            base.CheckBusinessRules();
            foreach (DataRow oDataRow in DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current values throws
                // DeletedRowInaccessibleException.
                if (oDataRow.RowState != DataRowState.Deleted)
                {
                 
                    // An asset id that is empty or only whitespace is allowed and not checked, so
                    // "  " passes while "A01" must be found.
                    if (oDataRow[ColumNames.ASSETS_ID].ToString().Trim() != "")
                    {
                        // Rows.Find searches by the primary key of the Hr_Inv_Asset table, so that
                        // table needs a primary key set. The first row that fails throws, and
                        // later rows are not checked.
                        if (DataSet.Tables[TableNames.Hr_Inv_Asset].Rows.Find(oDataRow[ColumNames.ASSETS_ID]) == null)
                        {
                            throw new GARRERIAException(null, GARRERIAException.MESSAGE_CANNOT_FIND_VALUE, TableName, ColumNames.ASSETS_ID, GARRERIAException.MESSAGE_MISSING);
                        }
                    }
                }
            }
        }
    }
}
