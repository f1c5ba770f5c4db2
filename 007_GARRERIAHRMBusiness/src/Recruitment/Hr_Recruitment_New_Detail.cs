/*
 * Keeps the rows of the Hr_Recruitment_New_Detail table in memory and loads them from the
 * database, for one recruitment entry at a time. It also loads them for one parent and user, or
 * for a print list of Ids. Every constructor ends in LoadFields, which declares the column
 * metadata used by the ObjectBase base class. Each loader keeps the rows in base.DataSet under
 * base.TableName and then points base.DataTable at that table, so later calls act on the newly
 * loaded rows. AddNew and EndEdit put the current user, the server time and the local network on
 * the audit columns. AddNew does this when a row is created, and EndEdit does it when a row is
 * modified.
 */
namespace GARRERIA.HRMBusiness.Recruitment
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Linq;

    public class Hr_Recruitment_New_Detail : ObjectBase
    {
        /// <summary>
        /// Wraps a DataSet the caller already holds. It only declares the fields and sends no
        /// query.
        /// </summary>
        public Hr_Recruitment_New_Detail(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Hr_Recruitment_New_Detail", "", false)
        {
            this.LoadFields();
        }

        /// <summary>
        /// Loads data at once through LoadData and then declares the fields.
        /// </summary>
        public Hr_Recruitment_New_Detail(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Recruitment_New_Detail")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// When isempty is true, the database load is skipped and only the field list is built, so
        /// the object starts with no rows read from the database.
        /// </summary>
        public Hr_Recruitment_New_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Recruitment_New_Detail")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Binds to a named table inside the caller's DataSet. The tablename value can differ from
        /// the entity name passed as the last base argument.
        /// </summary>
        public Hr_Recruitment_New_Detail(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Hr_Recruitment_New_Detail")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from nothing on each call, so calling it twice does not add the
        /// fields twice. The name and DbType given here must match the database columns, because
        /// the other methods read and write these names directly, for example Create_By and
        /// Update_Date.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            // Id is the only field passed the extra true argument. It is also the column that
            // LoadEmptyData makes the primary key.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Id", DbType.Int32, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Fr_Key", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hr_Recruitment_Id", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Description", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Cost_Per_Unit", DbType.Decimal));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Labour", DbType.Decimal));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hr_Recruitment_Category_Id", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Hr_Recruitment_Tool_Measure_Id", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Currency_Id", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Total_Cost", DbType.Decimal));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Qty_Standard", DbType.Decimal));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Qty", DbType.Decimal));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Qty_Other", DbType.Decimal));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Qty_Remain", DbType.Decimal));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Qty_Purchase", DbType.Decimal));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Defective_Min", DbType.Decimal));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Defective_Max", DbType.Decimal));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Product_Standard", DbType.Decimal));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Labour_Standard", DbType.Decimal));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Full_Name", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Position", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Department", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Quantity_Experience", DbType.Double));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Star_App", DbType.Double));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Desired_Salary", DbType.Double));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Offered_Salary", DbType.Double));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Desired_Vehicle", DbType.Boolean));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Desired_Amount", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Day_From", DbType.DateTime));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Day_To", DbType.DateTime));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Choose_Day", DbType.Int32));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Reason_Order", DbType.Int32));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Requite_Qty", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Requite_Ratio", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Requite_Location", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Requite_Sex", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Requite_Age", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Requite_Title", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Requite_Material", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Requite_English", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Requite_Experience", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Requite_Health", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Interview_Time", DbType.DateTime));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Test", DbType.Int32));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Score_Skill", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Score_Attitude", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Score_Experience", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Score_Foreign_Language", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Create_By", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Update_By", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Create_Date", DbType.DateTime));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Update_Date", DbType.DateTime));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Create_Location", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Update_Location", DbType.String));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Ts", DbType.Binary));
            // Lists Id and Fr_Key, comma-separated, as excluded fields for the base class.
            this.ExcludedFieldList = "Id,Fr_Key";
        }

        /// <summary>
        /// Drops new rows whose Fr_Key is empty. A DBNull value also counts as empty, because
        /// DBNull.ToString() returns an empty string.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            foreach (DataRow item in (InternalDataCollectionBase) base.DataTable.Rows)
            {
                if ((item.RowState == DataRowState.Added) && string.Empty.Equals(item["Fr_Key"].ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    // RejectChanges on an Added row takes it out of the Rows collection, and that
                    // breaks the running foreach. So the method breaks out and starts a fresh pass
                    // by calling itself. For example, three blank new rows lead to three nested
                    // calls and then one last pass that finds nothing to remove. Rows that were
                    // loaded or modified are never touched.
                    item.RejectChanges();
                    this.RemoveEmptyRows();
                    break;
                }
            }
        }

        /// <summary>
        /// Adds the ECO23200S_tblInvTranTran_SUB table to the shared DataSet only if it is not
        /// there yet, so repeated calls do not fetch it again.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (base.DataSet.Tables.IndexOf("ECO23200S_tblInvTranTran_SUB") == -1)
            {
                DataTable table = base.GARRERIAMain.TableManager.GetTable(base.DataSet, "ECO23200S_tblInvTranTran_SUB", "Nh_xt_d_trn_all2_sub", true);
            }
        }

        /// <summary>
        /// Clears the current rows and reloads the table's shape through the Xt_Load_Empty_All
        /// command.
        /// </summary>
        public override void LoadEmptyData()
        {
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            string cmdText = base.GARRERIAMain.DbMain.MakeNameCommand(null, base.TableNameOrig, "Xt_Load_Empty_All");
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            // Setting Id as the primary key lets DataRowCollection.Find work on this table, and it
            // rejects rows with the same Id twice.
            base.DataTable.PrimaryKey = new DataColumn[] { base.DataTable.Columns["Id"] };
        }

        /// <summary>
        /// Reloads the rows that belong to one parent key.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            string orderId = null;
            if (base.DataTable != null)
            {
                // The Order_ID value is read from the first row before Clear deletes that row.
                // This keeps the same order type from one reload to the next. If the column is
                // missing or the table has no rows, orderId stays null and no Order_ID filter is
                // added. If the first row holds DBNull, orderId becomes an empty string, and that
                // is not null, so the filter is still added with the value "".
                if ((base.DataTable.Columns.IndexOf("Order_ID") > -1) && (base.DataTable.Rows.Count > 0))
                {
                    orderId = base.DataTable.Rows[0]["Order_ID"].ToString();
                }
                base.DataTable.Clear();
            }
            // The Fr_Key parameter name is added straight after the text that MakeNameCommand
            // returns. The extra condition below is then added with " and ".
            string str = base.GARRERIAMain.DbMain.MakeNameCommand(null, base.TableNameOrig, "Xt_Get_By_Fr_Key") + base.GARRERIAMain.BuildParameterName("Fr_Key");
            if (orderId != null)
            {
                str = str + " and Order_id = " + base.GARRERIAMain.BuildParameterName("Order_ID");
            }
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
            // The type of the Fr_Key parameter comes from base.IdFieldType, not from a fixed
            // DbType.
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Fr_Key", base.IdFieldType, fr_key);
            if (orderId != null)
            {
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Order_ID", DbType.String, orderId);
            }
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }

        /// <summary>
        /// Loads the rows whose Parent_ID matches the given value, whose Order_ID is 'PD', and
        /// which the current user created.
        /// </summary>
        public void LoadDataByID(string fr_key)
        {
            string orderId = null;
            if (base.DataTable != null)
            {
                if ((base.DataTable.Columns.IndexOf("Order_ID") > -1) && (base.DataTable.Rows.Count > 0))
                {
                    // Just as in LoadDataByFrkey, the Order_ID of the first row is saved before
                    // Clear so it can be reused.
                    orderId = base.DataTable.Rows[0]["Order_ID"].ToString();
                }
                base.DataTable.Clear();
            }
            // The conditions are added to the text from Xt_Get_By_Idisparent1 as a where clause.
            // The 'PD' value is written into the SQL text itself, while the Id and the user are
            // passed as parameters.
            string str = base.GARRERIAMain.DbMain.MakeNameCommand(null, base.TableNameOrig, "Xt_Get_By_Idisparent1") + " where Parent_ID = " + base.GARRERIAMain.BuildParameterName("Id") + " and Order_ID = 'PD' and Create_By = " + base.GARRERIAMain.BuildParameterName("Create_By");
            if (orderId != null)
            {
                // When an Order_ID was saved, this condition is added with AND next to the fixed
                // 'PD' condition. A row must pass both.
                str = str + " and Order_id = " + base.GARRERIAMain.BuildParameterName("Order_ID");
            }
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
            // The value is passed as an Int32 parameter, even though the method takes fr_key as a
            // string.
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Id", DbType.Int32, fr_key);
            // Rows are limited to base.GARRERIAMain.UserInfo.UserID, so a user only sees the rows
            // they created.
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Create_By", DbType.String, base.GARRERIAMain.UserInfo.UserID);
            if (orderId != null)
            {
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Order_ID", DbType.String, orderId);
            }
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }

        /// <summary>
        /// Adds no rules of its own. It only calls the base class checks.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Sets the audit columns on each new row. The create and update fields get the same user,
        /// the same server time and the same network location.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            string userID = base.GARRERIAMain.UserInfo.UserID;
            // The time comes from Functions.GetDateTimeServer and not from the local clock.
            DateTime dateTimeServer = Functions.GetDateTimeServer(base.GARRERIAMain);
            string localNetwork = base.GARRERIAMain.UserInfo.Local_network;
            row["Create_By"] = userID;
            row["Update_By"] = userID;
            row["Create_Date"] = dateTimeServer;
            row["Update_Date"] = dateTimeServer;
            row["Create_Location"] = localNetwork;
            row["Update_Location"] = localNetwork;
            return row;
        }

        /// <summary>
        /// Runs through all rows and adds update stamps to the rows that were modified. For each
        /// row that passes IsValidRow, it then calls EndEdit.
        /// </summary>
        public override void EndEdit()
        {
            // rowIndex counts rows next to the foreach loop. It goes up for every row, invalid
            // ones included, so Rows[rowIndex] is always the same row as item.
            int rowIndex = 0;
            DateTime dateTimeServer = Functions.GetDateTimeServer(base.GARRERIAMain);
            string localNetwork = base.GARRERIAMain.UserInfo.Local_network;
            foreach (DataRow item in (InternalDataCollectionBase) base.DataTable.Rows)
            {
                if (base.IsValidRow(item))
                {
                    switch (item.RowState)
                    {
                        // Only Modified rows get new update stamps. Added rows keep the stamps
                        // that AddNew gave them. Rows in any other state are left as they are.
                        case DataRowState.Modified:
                            base.DataTable.Rows[rowIndex]["Update_By"] = base.GARRERIAMain.UserInfo.UserID;
                            base.DataTable.Rows[rowIndex]["Update_Date"] = dateTimeServer;
                            base.DataTable.Rows[rowIndex]["Update_Location"] = localNetwork;
                            break;
                    }
                    item.EndEdit();
                }
                rowIndex++;
            }
        }

        /// <summary>
        /// Links this object to the CRUD_HR_RECRUITMENT_NEW_DETAIL permission entry.
        /// </summary>
        public override void SetRole()
        {
            base.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_RECRUITMENT_NEW_DETAIL;
        }

        /// <summary>
        /// Loads the print rows for each Id in dt. The Ids are joined with commas into one string
        /// parameter. For example, two rows give "guid1,guid2", and an empty dt gives an empty
        /// string.
        /// </summary>
        public void LoadDataByDt(DataTable dt)
        {
            string param = string.Empty;
            // Field<Guid> needs the Id column of dt to hold Guid values. A DBNull in that column
            // throws an exception, because Guid cannot hold null.
            param = string.Join(",", dt.AsEnumerable().Select<DataRow, string>(r => r.Field<Guid>("Id").ToString()).ToArray<string>());
            string cmdText = base.GARRERIAMain.DbMain.MakeNameCommand(null, base.TableNameOrig, "Hr_Recruitment_New_Detail_Print");
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            // The whole list of Ids goes into the one parameter named UserControl.
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "UserControl", DbType.String, param);
            if (base.DataTable != null)
            {
                // The current rows are cleared so that the print rows take their place and are not
                // added after them.
                base.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
    }
}
