/*
 * Loads and validates rows of the Ofm_Equipment_Provide_List table through the ObjectBase data
 * layer. The constructor stores a type string, optionally fills the object with active 'HRM' rows,
 * and then always registers column metadata. LoadEmptyData gives the same table shape with no
 * rows, for entering new records. Before saving, CheckBusinessRules walks the loaded DataTable and
 * rejects any added or modified row that has no Amount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public class Ofm_Equipment_Provide_List : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Holds the type string passed to the constructor, and starts as an empty string.
        /// </summary>
        private string _TypeView = string.Empty;
        public Ofm_Equipment_Provide_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, Boolean isempty, string type)
            : base(ftsmain, "Ofm_Equipment_Provide_List")
        {
            this._TypeView = type;
            // When isempty is true, no rows are read at construction. LoadFields still runs in
            // both cases, so the field metadata exists even for an empty object.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each column is registered through FieldManager.GetFieldInfo with the table name,
            // column name and DbType. The same false flag is passed for all twenty columns.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Equipment_Provide_List_ID", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_ID", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Joined_Date", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Equipment_Provide_ID", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Amount", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Resign_Return_Amount", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company_Provide_Equipment", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company_Provide_Equip_Reason", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Received_Fund_Amount", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Return_Amount", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Actived", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Comment", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Assigned_Department", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Joined_Comp_Date", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_By", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_Date", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_By", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_Date", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Created_By_Proxy", DbType.Decimal, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modified_By_Proxy", DbType.Decimal, false));
            // This is a comma-separated list naming every column registered above, ending with a
            // trailing comma.
            ExcludedFieldList = "Equipment_Provide_List_ID,Employee_ID,Joined_Date,Equipment_Provide_ID,Amount,Resign_Return_Amount,Company_Provide_Equipment,Company_Provide_Equip_Reason,Received_Fund_Amount,Return_Amount,Is_Actived,Comment,Assigned_Department,Joined_Comp_Date,Created_By,Created_Date,Modified_By,Modified_Date,Created_By_Proxy,Modified_By_Proxy,";
            
        }

        public override void LoadEmptyData()
        {
            string strSql = string.Empty;
            // The condition 1 = 2 is never true, so the query returns the table's columns with no
            // rows. The result is an empty DataTable with the right schema.
            strSql = " SELECT * FROM Ofm_Equipment_Provide_List WHERE 1= 2";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.LoadDataByCommand(cmd);
        }

        
        public override void LoadData()
        {
            string strSql = string.Empty;
            // Only rows with Is_Actived equal to 1 and Type_View equal to the literal 'HRM' are
            // loaded. The filter is fixed SQL text with no parameters.
            strSql = "SELECT * FROM Ofm_Equipment_Provide_List WHERE Is_Actived = 1  and Type_View = 'HRM' ";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.LoadDataByCommand(cmd);
            // LoadOtherDm is called only after the main rows have been loaded by the command
            // above.
            LoadOtherDm();
        }
        

        public override void CheckBusinessRules()
        {
            #region "Validation standard"

            //lay du lieu update
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Unchanged)
                {
                    // Deleted rows do not pass this check, which matters because reading a column
                    // from a deleted DataRow's current version throws an exception.
                    if (row.RowState == DataRowState.Modified || row.RowState == DataRowState.Added)
                    {
                        // A DBNull Amount becomes an empty string through ToString before it
                        // reaches SQLString.isNullOrEmty. The first failing row throws with the
                        // code below, so later rows are not checked.
                        if (SQLString.isNullOrEmty(row["Amount"].ToString(), string.Empty))
                        {
                            throw new GARRERIA.Base.Systems.GARRERIAException("LHDOFMHR000001");
                        }
                    }
                }
            }
            #endregion

        }
    }
}
