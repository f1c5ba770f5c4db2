/*
 * Loads and saves rows of Pr_Item_Output_In_Out on top of ObjectBase, reading lists from
 * Pr_Item_Output_In_Out_Detail_View and single or empty rows from Pr_Item_Output_In_Out_Master.
 * Each constructor may call LoadData and then always calls LoadFields. LoadData filters the view
 * by the Day_Start and Day_End fields and the user's organizations. LoadEmptyData and LoadDataByID
 * fill the same DataSet table and then call LoadOtherDm to add lookup tables for organizations,
 * items and process steps. The static CheckAddNewQRCode reports whether an employee already has a
 * record today for an item, step and machine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Output_In_Out_Detail : ObjectBase
    {
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        public string Pr_Organization_Id = string.Empty;

        /// <summary>
        /// Loads the date-filtered list first and then builds the field list, so the object starts
        /// filled for the current day.
        /// </summary>
        public Pr_Item_Output_In_Out_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Pr_Item_Output_In_Out")
        {
            LoadData();
            LoadFields();
        }

        public Pr_Item_Output_In_Out_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Item_Output_In_Out")
        {
            // With isempty true the DataSet is left unfilled; only the field descriptions are
            // built.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the two-flag constructor, except that NoDanhMuc is also handed to the base
        /// constructor with the table name.
        /// </summary>
        public Pr_Item_Output_In_Out_Detail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, "Pr_Item_Output_In_Out", NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch on every call, so repeated calls do not add
        /// duplicate entries. Each entry names a column of TableName with its DbType, and the list
        /// includes columns such as Item, Item_Name and the three Quantity_ columns that the master
        /// queries below do not select.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Organization_Id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Item_Id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Item_Process_Step_Id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Wm_Warehouse_Id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Quantity", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Start", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_End", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Item_Machines_Id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_User", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Status_Date", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Time_Record_Id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Time_Record_Date", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Time_Record_Year", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Time_Record_Month", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Time_Record_Day", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Time_Record_Time", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Record_Status", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Record_User", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Record_Date", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Delete_Status", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Delete_User", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Delete_Date", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Configuration_Status", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Configuration_User", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Configuration_Date", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Partner_Id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Detail", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Approve_Id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Sys_Approve_Status", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Item_Output_In_Out_Type_Id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Item", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Item_Name", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Quantity_Input", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Quantity_Output", System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Quantity_Sell", System.Data.DbType.Int32, true));
            // The list starts and ends with a comma, so every name in it is enclosed by commas on
            // both sides.
            ExcludedFieldList = ",Day_Start,Day_End,Pr_Item_Output_In_Out_Type_Id,Pr_Item_Id,Quantity,";
        }

        /// <summary>
        /// Adds lookup tables only when NoDanhmuc is false. Each table is added only if the DataSet
        /// lacks one with that name, because DataSet.Tables.Add throws on a duplicate table name
        /// and this method runs after every LoadEmptyData and LoadDataByID.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Copy gives this DataSet its own table, since a DataTable that already belongs to
                // one DataSet cannot be added to another.
                if (this.DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
                    this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());

                // Items are limited to the allowed organizations. The organization filter text is
                // rewritten from Sys_Organization_Id to Pr_Organization_Id because Pr_Item stores
                // the organization under that column name, and only Id, Pr_Organization_Id, Item
                // and Item_Name are loaded.
                if (this.DataSet.Tables.IndexOf("Pr_Item") < 0)
                {
                    DataTable tab1 = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Pr_Item", "Id",
                        this.GARRERIAMain.CommonBusiness.GetStringFilterByIDIn(this.GetOrganizationFilter(), "Pr_Organization_Id",
                        this.GetPrOrganizationFilter().Replace("Sys_Organization_Id", "Pr_Organization_Id")), "Id,Pr_Organization_Id,Item,Item_Name,");
                }

                // Process steps are loaded through the localized loader with their level, code and
                // name.
                if (this.DataSet.Tables.IndexOf("Pr_Item_Process_Step") < 0)
                {
                    DataTable tab1 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Item_Process_Step", "Id", "Step_Level,Step,Step_Name,");
                }

            }
        }

        /// <summary>
        /// Reads from the view rather than the master table, which adds item and step text (Item,
        /// Item_Name, Step_Level, Step, Step_Name) to each row. Only the date part of the stored
        /// Day_Start is compared with the two parameters, and the range is inclusive at both ends.
        /// </summary>
        public override void LoadData()
        {
            string query = @"
                         SELECT   DISTINCT Pr_Organization_Id, Pr_Item_Id, Pr_Item_Process_Step_Id, 
                Wm_Warehouse_Id, Quantity_Input, Quantity_Output, Quantity_Sell,
                Item, Item_Name, Step_Level, Step, Step_Name, 
                Pr_Item_Output_In_Out_Type_Id, Id  
				From Pr_Item_Output_In_Out_Detail_View
                WHERE 1 = 1
                AND CONVERT(date, Day_Start) BETWEEN @Day_Start AND @Day_End
                ";
            // The permission step runs on the base query before the organization condition is
            // appended.
            query = CheckPermission(query);
            // When CheckNull returns true for the user's organization list, a condition on
            // Pr_Organization_Id built from that list is appended to the query.
            if (GARRERIA.Base.Utilities.Functions.CheckNull(this.GARRERIAMain.UserInfo.ListPrOrganizationID, string.Empty))
            {
                query = GARRERIA.Base.Utilities.String.AppWhere(query, "Pr_Organization_Id", GARRERIA.Base.Utilities.Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID));
            }
            // Clearing first keeps rows from an earlier date range from staying in the table next
            // to the new result.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Day_End", DbType.DateTime, Day_End);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // Keeps DataTable pointing at the table that LoadDataSet filled under TableName.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// WHERE 1 = 0 matches no row, so this returns only the column schema of the master table,
        /// giving an empty table ready for new rows.
        /// </summary>
        public override void LoadEmptyData()
        {
            string query = @"
                        SELECT   Pr_Organization_Id, Pr_Item_Id, Pr_Item_Process_Step_Id, Employee_Id, Wm_Warehouse_Id, Quantity, Day_Start, Day_End, Pr_Item_Machines_Id, Status, Status_User, Status_Date, Sys_Time_Record_Id, Sys_Time_Record_Date, Sys_Time_Record_Year, Sys_Time_Record_Month, Sys_Time_Record_Day, Sys_Time_Record_Time, Sys_Record_Status, Sys_Record_User, Sys_Record_Date, Sys_Delete_Status, Sys_Delete_User, Sys_Delete_Date, Sys_Configuration_Status, Sys_Configuration_User, Sys_Configuration_Date, Partner_Id, Description, Detail, Sys_Approve_Id, Sys_Approve_Status, Pr_Item_Output_In_Out_Type_Id, "
                        + IdField + " FROM  Pr_Item_Output_In_Out_Master "
                        + "WHERE 1 = 0 ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// Loads the master row whose Id equals idvalue into the same table and then adds the
        /// lookup tables. idvalue must not be null, because ToString is called on it.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string query = @"
                        SELECT   Pr_Organization_Id, Pr_Item_Id, Pr_Item_Process_Step_Id, Employee_Id, Wm_Warehouse_Id, Quantity, Day_Start, Day_End, Pr_Item_Machines_Id, Status, Status_User, Status_Date, Sys_Time_Record_Id, Sys_Time_Record_Date, Sys_Time_Record_Year, Sys_Time_Record_Month, Sys_Time_Record_Day, Sys_Time_Record_Time, Sys_Record_Status, Sys_Record_User, Sys_Record_Date, Sys_Delete_Status, Sys_Delete_User, Sys_Delete_Date, Sys_Configuration_Status, Sys_Configuration_User, Sys_Configuration_Date, Partner_Id, Description, Detail, Sys_Approve_Id, Sys_Approve_Status, Pr_Item_Output_In_Out_Type_Id, "
                         + IdField + " FROM  Pr_Item_Output_In_Out_Master "
                         + " WHERE Id = @Id";

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Id", DbType.String, idvalue.ToString());
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// Returns true when no view row matches the employee, item, step and machine with
        /// Day_Start from midnight today through midnight tomorrow, both ends included.
        /// ExecuteScalar returns the first column of the first row, Pr_Organization_Id, or null
        /// when no row exists. For example, a scan at 09:00 matches a record stamped 08:15 the same
        /// day, so the method returns false. A matching row whose Pr_Organization_Id is NULL yields
        /// DBNull.Value, which is not null, so that case also returns false.
        /// </summary>
        public static bool CheckAddNewQRCode(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string employeeId, string itemId, string productionStepId, string machinesId)
        {
            string query = @"SELECT DISTINCT TOP (1) Pr_Organization_Id, Pr_Item_Id, Employee_Id, Pr_Item_Process_Step_Id 
							FROM Pr_Item_Output_In_Out_Detail_View WHERE Employee_Id = @Employee_Id AND Pr_Item_Id = @Pr_Item_Id AND Pr_Item_Process_Step_Id = @Pr_Item_Process_Step_Id AND Pr_Item_Machines_Id = @Pr_Item_Machines_Id
							AND Day_Start BETWEEN CONVERT(date, getDate()) AND DATEADD(day, 1, CONVERT(date, getDate()))";
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(dbCommand, "Employee_Id", DbType.String, employeeId);
            garreriaMain.DbMain.AddInParameter(dbCommand, "Pr_Item_Id", DbType.String, itemId);
            garreriaMain.DbMain.AddInParameter(dbCommand, "Pr_Item_Process_Step_Id", DbType.String, productionStepId);
            garreriaMain.DbMain.AddInParameter(dbCommand, "Pr_Item_Machines_Id", DbType.String, machinesId);
            return garreriaMain.DbMain.ExecuteScalar(dbCommand) == null;
        }

        /// <summary>
        /// Ties this object to the CRUD_PR_ITEM_OUTPUT_IN_OUT entry of MIRORIAFunctionCollection.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_OUTPUT_IN_OUT;
        }

        /// <summary>
        /// Runs CheckSysFormCalculation on the current DataTable before the base save. The order
        /// matters because the check sees the rows as they are before base.UpdateData writes them.
        /// </summary>
        public override void UpdateData()
        {
            string sqlQuery = string.Empty;
            bool allowAppl = CheckSysFormCalculation(this.DataTable, ref sqlQuery);
            base.UpdateData();
        }

        /// <summary>
        /// Adds no rules of its own and keeps only the checks of ObjectBase.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
    }
}
