/*
 * Loads asset items from the in/out view and works out a running balance for each one from the
 * movement rows of that same view, along with a text summary of those movements. LoadData builds
 * the item query from two inputs: DateAmount and the stored condition. It then reloads the whole
 * view into a separate DataSet as the movement list and folds each matching movement into the
 * item's Balance and Cost columns. DateAmount therefore has to be set before LoadData runs. To use
 * it, construct with isempty true, set DateAmount, then call LoadData. The other load methods read
 * HRM_EMPLOYEE_OTHER, and LoadOtherDm adds an employee lookup table to the same DataSet.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.ASM
{
    public class As_Asset_Amount_Manage : ObjectBase
    {
        /// <summary>
        /// An empty value means no date filter. Otherwise it is bound as a string parameter and
        /// compared against DateManage in the item query.
        /// </summary>
        public string DateAmount = "";
        /// <summary>
        /// These strings are matched exactly, case included, against the Type column of each
        /// movement row in LoadData.
        /// </summary>
        private string vIn = "IN";
        private string vTransImport = "TransImport";
        private string vOut = "OUT";
        private string vTransferOut = "TransferOut";
        private string vNewInOutBalence = "NewInOutBalence";
        private string vUsed = "Used";
        private string vTransferIn = "TransferIn";
        private string vReceived= "Received";
        private string vCallBack = "CallBack";
        private string vCancel = "Cancel";
        /// <summary>
        /// Passing isempty as true skips the database query but still builds the field list, which
        /// leaves the object ready for DateAmount to be set before an explicit LoadData.
        /// </summary>
        public As_Asset_Amount_Manage(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "As_Asset_Amount_Manage")
        {
            if (!isempty) { LoadData(); }
            LoadFields();
        }
        /// <summary>
        /// The condition is stored before LoadData runs, so it filters the items of the first
        /// load.
        /// </summary>
        public As_Asset_Amount_Manage(GARRERIAMain ftsmain, string condittion) : base(ftsmain, "As_Asset_Amount_Manage")
        {
            this.Condittion = condittion;
            this.LoadData();
            this.LoadFields();
        }
        //load du lieu rong
        public override void LoadEmptyData()
        {
            // With TOP 0, the query returns the table's columns but no rows, which gives an empty
            // table with the right schema.
            string _sql = "";
            _sql = "Select top 0 *  from [HRM_EMPLOYEE_OTHER]";
            DbCommand _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);

            //fill data to data set
            if (this.DataTable != null) { this.DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            //add other relative tables
            LoadOtherDm();
        }
        //load du lieu theo ID
        public override void LoadDataByID(object idvalue)
        {
            string _sql = "";
            // BuildParameterName supplies the placeholder for the id, and AddInParameter below
            // binds a parameter under the same IdField name, so the value is never spliced into
            // the SQL text.
            _sql = "Select *  from [HRM_EMPLOYEE_OTHER] where " + this.IdField + " = " + GARRERIAMain.BuildParameterName(this.IdField);

            //clear before load
            if (this.DataTable != null) { this.DataTable.Clear(); }
            DbCommand _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            GARRERIAMain.DbMain.AddInParameter(_dbCommand, this.IdField, this.IdFieldType, idvalue);

            //fill data to data set
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // The employee lookup is added after the main table so both share this.DataSet.
            this.LoadOtherDm();
        }
        public override void LoadFields()
        {
            // A new list is built on each call, so calling LoadFields again replaces the field set
            // rather than adding to it. Every field is registered with the same flag value, true.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Unit", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Balance", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TransImport", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TransferOut", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NewInOutBalence", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Used", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TransferIn", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Received", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CallBack", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Cancel", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeId", DbType.String, true));
            // An empty list means no field is excluded.
            this.ExcludedFieldList = "";
        }


        public override void LoadData()
        {
            string _sql = string.Empty;
            DbCommand _dbCommand = default(DbCommand);
            DbCommand _dbCommand2 = default(DbCommand);
            _sql = "SELECT * FROM V_AS_ASSET_INOUT_TYPE";
            // Setting DateAmount before loading limits the item query to movements dated on or
            // before it. Rows with no DateManage are always included. The stored condition
            // filters the items further.
            if (!string.IsNullOrEmpty(DateAmount))
            {
                _sql = _sql + " WHERE ([DateManage] <= @Date OR [DateManage] IS NULL)";
            }
            // The condition is appended verbatim as SQL. The choice of WHERE or AND depends only
            // on whether the date clause was added: with no DateAmount the query ends "WHERE
            // <condition>", and with both set the condition follows the date clause after AND.
            if (this.Condittion.Length > 0)
            {
                _sql = _sql + (string.IsNullOrEmpty(DateAmount) ? " WHERE " : " AND ") + this.Condittion;
            }
            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            if (!string.IsNullOrEmpty(DateAmount))
            {
                GARRERIAMain.DbMain.AddInParameter(_dbCommand, "Date", DbType.String, DateAmount);
            }
            // Clearing first means a repeated LoadData replaces the previous rows in the shared
            // table instead of adding to them.
            if (this.DataTable != null) { this.DataTable.Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The movement rows go into their own DataSet, so they never appear as rows of this
            // object's table.
            var V_AS_ASSET_INOUT_TYPE = new DataSet();
            var str = "SELECT * FROM V_AS_ASSET_INOUT_TYPE";
            // This second query has no WHERE clause, so every row of the view is a candidate
            // movement for every item.
            _dbCommand2 = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            if (!string.IsNullOrEmpty(DateAmount))
            {
                GARRERIAMain.DbMain.AddInParameter(_dbCommand2, "Date", DbType.String, DateAmount);

            }
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand2, V_AS_ASSET_INOUT_TYPE, "V_AS_ASSET_INOUT_TYPE");
            var vAssetInOutType = V_AS_ASSET_INOUT_TYPE.Tables["V_AS_ASSET_INOUT_TYPE"];
            // For each item, every movement row is scanned, which costs items × movements
            // comparisons. The text summary is reset for each item, so it only gathers that item's
            // movements.
            foreach (DataRow row in this.DataTable.Rows)
            {
                var res = "";
                foreach (DataRow s in vAssetInOutType.Rows)
                {
                    // A movement belongs to an item only when both Code and Unit match exactly as
                    // strings. A DBNull converts to an empty string, so two empty codes also
                    // match.
                    if (row["Code"].ToString() == s["Code"].ToString())
                    {
                        if (row["Unit"].ToString() == s["Unit"].ToString())
                        {
                            // Convert.ToInt32 throws on DBNull, so Balance and Quantity must be
                            // non-null in every matching row. Example: an item with Balance 10, an
                            // In movement of 5 and then a TransferOut of 3 ends with Balance 12
                            // and Cost "In: 5; Transfer out: 3; ".
                            if (s["Type"].ToString() == vIn)
                            {
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) + System.Convert.ToInt32(s["Quantity"]);
                                res = res + "In: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }
                            if (s["Type"].ToString() == vTransImport)
                            {
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) + System.Convert.ToInt32(s["Quantity"]);
                                res = res + "Import: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }
                            // This starts a separate if/else-if chain from the In and TransImport
                            // checks above. At most one branch of this chain runs for a given
                            // movement. NewInOutBalence, Used and TransferIn add to the balance,
                            // while Out and TransferOut subtract from it.
                            if (s["Type"].ToString() == vOut)
                            {
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) - System.Convert.ToInt32(s["Quantity"]);
                                res = res + "Import: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }
                            else if (s["Type"].ToString() == vTransferOut)
                            {
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) - System.Convert.ToInt32(s["Quantity"]);
                                res = res + "Transfer out: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }
                            else if (s["Type"].ToString() == vNewInOutBalence)
                            {
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) + System.Convert.ToInt32(s["Quantity"]);
                                res = res + "Opening balance: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }
                            else if (s["Type"].ToString() == vUsed)
                            {
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) + System.Convert.ToInt32(s["Quantity"]);
                                res = res + "Used: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }
                            else if (s["Type"].ToString() == vTransferIn)
                            {
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) + System.Convert.ToInt32(s["Quantity"]);
                                res = res + "Transfer in: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }
                            
                            // Cost is overwritten with the summary built so far on every matching
                            // movement, so after the scan it holds the whole list for that item in
                            // movement order.
                            row["Cost"] = res;
                            // This moves straight on to the next movement row and skips the rest
                            // of the loop body for this one.
                            continue;

                        }

                    }
                    if (row["Code"].ToString() == s["Code"].ToString())
                    {
                        if (row["Unit"].ToString() == s["Unit"].ToString())
                        {
                            if (s["Type"].ToString() == vIn)
                            {
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) - System.Convert.ToInt32(s["Quantity"]);
                                res = res + "In: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }
                            if (s["Type"].ToString() == vTransImport)
                            {
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) - System.Convert.ToInt32(s["Quantity"]);
                                res = res + "Import: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }
                            if (s["Type"].ToString() == vOut)
                            {
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) + System.Convert.ToInt32(s["Quantity"]);
                                res = res + "Import: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }
                            else if (s["Type"].ToString() == vTransferOut)
                            {
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) - System.Convert.ToInt32(s["Quantity"]);
                                res = res + "Transfer out: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }
                            else if (s["Type"].ToString() == vNewInOutBalence)
                            {
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) - System.Convert.ToInt32(s["Quantity"]);
                                res = res + "Opening balance: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }
                            else if (s["Type"].ToString() == vUsed)
                            {
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) - System.Convert.ToInt32(s["Quantity"]);
                                res = res + "Used: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }
                            else if (s["Type"].ToString() == vTransferIn)
                            {                        
                                row["Balance"] = System.Convert.ToInt32(row["Balance"]) - System.Convert.ToInt32(s["Quantity"]);
                                res = res + "Transfer in: " + System.Convert.ToInt32(s["Quantity"]).ToString() + "; ";
                            }

                            row["Cost"] = res;
                        }  
                    } 
                }
            }
        }
        public override void LoadOtherDm()
        {
            // The IndexOf guard means the employee table is loaded into this DataSet only once, so
            // later loads by id or empty loads reuse it.
            if (this.DataSet.Tables.IndexOf("V_HRM_EMPLOYEE") < 0)
            {
                // The lookup is keyed on EmployeeId and brings in the code, names and
                // org-structure id. It is stored under "V_HRM_EMPLOYEE" in this object's DataSet.
                DataTable _dataTable = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "V_HRM_EMPLOYEE", "EmployeeId", "Code,LastName,FirstName,OrgStructureID");
            }
        }
    }
}
