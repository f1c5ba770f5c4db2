using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.CUS.JALMETEC
{
    /// <summary>
    /// Business object for JALMETEC_Meeting_Room_Register. Day_Start, Day_End and Employee_Id must be
    /// set before LoadData, because they feed its query parameters.
    /// </summary>
    public class JALMETEC_Meeting_Room_Register : ObjectBase
    {
        public DateTime Day_Start;
        public DateTime Day_End;
        public string Pr_Key = String.Empty;
        public string Employee_Id = String.Empty;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="garreriaMain">Thuộc tính kết nối tới CSDL của chương trình</param>
        /// <param name="nodanhmuc">Không cần lấy result set danh mục. True: không lấy, ngược lại lấy</param>
        public JALMETEC_Meeting_Room_Register(GARRERIAMain garreriaMain, bool isEmpty, bool nodanhmuc)
            : base(garreriaMain, "JALMETEC_Meeting_Room_Register", nodanhmuc)
        {           
            // When isEmpty is true no rows are loaded, but LoadFields still runs so the field list
            // exists either way.
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int64, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Room_Id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "From_Time", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "To_Time", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Day", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Stop_Day", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Subject", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fr_Key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOW", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Approved", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Recursive_Time", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Recursive_Day", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Register_Key", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Register_Week", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Register_Month", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Title", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Register_Day_Time", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Signature", DbType.String, true));

            // These columns are listed as excluded and are not registered as fields above.
            ExcludedFieldList = "Point_Time_In,Point_Time_Out,Point_Total_Hour,Point_Record_Time_In,Point_Record_Time_Out,Point_Time_In_Real,Point_Time_Out_Real";
        }

        /// <summary>
        /// Adds the lookup tables for rooms, departments and booking statuses to the shared
        /// DataSet. When NoDanhmuc is true, nothing is added.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Each lookup table is created only if the DataSet does not already hold one by
                // that name, so repeated calls add no duplicates.
                if (DataSet.Tables.IndexOf("Log_Meeting_Room") < 0)
                {
                    DataTable dtCategory = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Log_Meeting_Room", "Category", "Description");
                }

                if (DataSet.Tables.IndexOf("Log_Meeting_Department") < 0)
                {
                    DataTable dtCategory = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Log_Meeting_Department", "Category", "Status");
                }

                // The status list comes from JALMETEC_Static.GetStatus and is copied into an in-memory
                // table with Id and Name columns. An empty list gives an empty table.
                if (DataSet.Tables.IndexOf("Status_Meeting") < 0)
                {
                    List<ItemCombobox> lstData = JALMETEC_Static.GetStatus(GARRERIAMain);
                    DataTable statusTable = new DataTable("Status_Meeting");
                    DataColumn colId = statusTable.Columns.Add("Id");
                    DataColumn colName = statusTable.Columns.Add("Name");
                    foreach (ItemCombobox item in lstData)
                    {
                        DataRow dr = statusTable.NewRow();
                        dr["Id"] = item.Id;
                        dr["Name"] = item.Name;
                        statusTable.Rows.Add(dr);
                    }
                    this.DataSet.Tables.Add(statusTable);
                }
            }
        }

        public override void LoadEmptyData()
        {
            // The condition 1 = 2 matches no rows. The table is filled with the column schema
            // only, ready for a new booking.
            string sCommand = string.Format("Select * from {0} where 1 = 2", TableName);
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Loads approved bookings for one employee in the date range. A booking matches when its
        /// Start_Day or its Stop_Day falls within Day_Start..Day_End, both ends inclusive, or when it
        /// spans the whole range. Example:
        /// with a range of the 1st to the 7th, a booking from the 6th to the 10th matches on
        /// Start_Day.
        /// </summary>
        public override void LoadData()
        {
            string sCommand = string.Format("Select * from {0} where 1 = 1", TableName);
            // The date, employee and approval filters are appended only when Condittion is empty.
            // Otherwise the bare "where 1 = 1" query runs, and the parameters below are added but
            // not referenced.
            if (Condittion == string.Empty)
            {
                // Only bookings linked to Employee_Id through JALMETEC_Employee_Meeting are returned.
                // An empty Employee_Id matches rows stored with an empty id.
                string[] strArray = new string[]
                {
                    sCommand,
                    " and ((@d_Day_Start <= Start_Day and Start_Day <= @d_Day_End) or (@d_Day_Start <= Stop_Day and Stop_Day <= @d_Day_End) or (Start_Day <= @d_Day_Start and @d_Day_End <= Stop_Day)) and",
                    " (",  "ID in (Select Meeting_Id from JALMETEC_Employee_Meeting where Employee_Id = @Employee_Id)",  " ) and",  " Is_Approved = @s_Is_Approved"
                };
                sCommand = String.Concat(strArray);
            }
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sCommand);
            // Parameter names must match the @ names in the SQL text above.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Id", DbType.String, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "d_Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "d_Day_End", DbType.DateTime, Day_End);
            // Only rows with Is_Approved = "Y" pass the filter.
            GARRERIAMain.DbMain.AddInParameter(cmd, "s_Is_Approved", DbType.String, "Y");
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_JALMETEC_MEETING_ROOM_REGISTER;
        }
    }

}
