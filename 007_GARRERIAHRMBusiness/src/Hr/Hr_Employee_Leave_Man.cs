/*
 * Describes a leave transaction header record for the HR module. The constructors store the
 * transaction id, and LoadFields registers the header's columns with the field manager against
 * TableName. One constructor binds to a DataSet supplied by the caller. The other lets the base
 * set up its own storage and, unless isempty is true, calls LoadData after the fields are
 * registered. LoadOtherDm fills the DataSet with lookup tables for leave types, employees, leave
 * groups, leave rules and check statuses, each loaded only when no table of that name is present
 * yet.
 */
namespace GARRERIA.HRMBusiness.HR
{
    using GARRERIA.Base.Systems;
    using System;
    using System.Data;
    using GARRERIA.Tools;
    using GARRERIA.Global;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using GARRERIA.Base.Classes;

    /// <summary>
    /// Inherits from ObjectBase and uses its FieldCollection, TableName, DataSet and GARRERIAMain
    /// members; this class supplies the field list and the lookup tables.
    /// </summary>
    public class Hr_Employee_Leave_Man : GARRERIA.Base.Classes.ObjectBase
    {
        //locals
        private string tranid = string.Empty;
        /// <summary>
        /// Set only by the four-argument constructor; the DataSet constructor leaves it empty.
        /// </summary>
        private string type = string.Empty;

        /// <summary>
        /// Used when a caller shares one DataSet among several objects: it passes the literal table
        /// name and a flag that evaluates to true (1 != 0) to the base, then registers fields. It
        /// does not call LoadData, so row contents come from whatever fills the shared DataSet.
        /// </summary>
        public Hr_Employee_Leave_Man(GARRERIAMain ftsmain, DataSet ds, string tranid) :
            base(ftsmain, ds, "Hr_Employee_Leave_Man", (System.Convert.ToInt32("1")) != (System.Convert.ToInt32("0")))
        {
            this.tranid = tranid;

            LoadFields();
        }

        /// <summary>
        /// The base receives only the table name here. Passing isempty as true skips LoadData, so
        /// this constructor leaves the object with its field list registered but loads nothing.
        /// </summary>
        public Hr_Employee_Leave_Man(GARRERIAMain ftsmain, string tranid, string type, bool isempty) :
            base(ftsmain, "Hr_Employee_Leave_Man")
        {
            this.tranid = tranid;
            this.type = type;

            LoadFields();

            if (!isempty)
            {
                LoadData();
            }
        }

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            // TranId is the only field whose last argument evaluates to true (1 != 0). Each of the
            // other 24 fields passes 0 != 0, which is false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TranId", DbType.String, (System.Convert.ToInt32("1")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TranNo", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TranDate", DbType.DateTime, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TranType", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BranchId", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserId", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OrganizationId", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VnNvName", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VnNvTime", DbType.Int32, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VnNvPrice", DbType.Double, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VnNvPercent", DbType.Double, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LeaveId", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TuNgay", DbType.DateTime, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DenNgay", DbType.DateTime, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            // NgayCong is registered as Double, so it can hold fractional values such as 0.5,
            // while IsPhep and Status below are Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NgayCong", DbType.Double, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StatusId", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeeId", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CaId", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TranObjectId", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsPhep", DbType.Int32, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HoTen", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.Int32, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StatusName", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StatusShow", DbType.String, (System.Convert.ToInt32("0")) != (System.Convert.ToInt32("0"))));
        }

        /// <summary>
        /// Each block tests DataSet.Tables.IndexOf(name) &lt; 0, and IndexOf returns -1 for a
        /// missing table. A lookup table is therefore loaded once per DataSet and reused on later
        /// calls.
        /// </summary>
        public override void LoadOtherDm()
        {
            //Load tất cả hình thức nghỉ phếp
            if (DataSet.Tables.IndexOf("Hr_Leave_Temp") < (System.Convert.ToInt32("0")))
            {
                // Reads all rows of Hr_Leave, sorted by Lv_Type and then Lv_Description, and
                // stores them as Hr_Leave_Temp.
                string sql1 = "select * from Hr_Leave order by Lv_Type,Lv_Description";
                DataTable tb = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Leave_Temp", "LeaveId", "", sql1);
            }

            if (DataSet.Tables.IndexOf("Hr_Employee_Temp") < (System.Convert.ToInt32("0")))
            {
                // Unlike the other lookups, this one goes through LoadLocalizedTable and passes a
                // column-and-source fragment instead of a full SELECT statement.
                DataTable tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Employee_Temp", "Code, HoTen FROM Hr_Employee", "");
            }

            if (DataSet.Tables.IndexOf("Hr_Employee_Leave_Group_Temp") < (System.Convert.ToInt32("0")))
            {
                // Selects the leave groups of the logged-in user: UserInfo.EmployeeId is wrapped
                // by QuotedStr and the rows are ordered by GroupId.
                string sql1 = GARRERIATextUtils.ConcatStrArgs("SELECT * FROM Hr_Employee_Leave_Group WHERE EmployeeId = ", GARRERIAMain.QuotedStr(GARRERIAMain.UserInfo.EmployeeId), " ORDER BY GroupId;");
                DataTable tb = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Employee_Leave_Group_Temp", "GroupId", "", sql1);
                // This second query depends on the first. It reads TranObjectId from row 0 of the
                // group table just loaded and loads that employee's groups as
                // Hr_Employee_Leave_Group_Approve_Temp. Only the first table's name is checked, so
                // the approve table is loaded together with it and never on its own.
                string sql2 = GARRERIATextUtils.ConcatStrArgs("SELECT * FROM Hr_Employee_Leave_Group WHERE EmployeeId = ", GARRERIAMain.QuotedStr(DataSet.Tables["Hr_Employee_Leave_Group_Temp"].Rows[(System.Convert.ToInt32("0"))]["TranObjectId"].ToString()), " ORDER BY GroupId;");
                DataTable tbApprove = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Employee_Leave_Group_Approve_Temp", "GroupId", "", sql2);
            }

            if (DataSet.Tables.IndexOf("Hr_Rule_Leave_Temp") < (System.Convert.ToInt32("0")))
            {
                // Matches Hr_Rule_Leave rows whose SecCode equals the user's EmployeeId, reading
                // only the NghiPhepAddField and NghiPhepFormEntry columns.
                string sql1 = GARRERIATextUtils.ConcatStrArgs("SELECT NghiPhepAddField, NghiPhepFormEntry FROM Hr_Rule_Leave WHERE SecCode = ", GARRERIAMain.QuotedStr(GARRERIAMain.UserInfo.EmployeeId), " ORDER BY SecCode;");
                DataTable tb = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Hr_Rule_Leave_Temp", "SecCode", "", sql1);
            }

            if (DataSet.Tables.IndexOf("CheckStatus_Temp") < (System.Convert.ToInt32("0")))
            {
                // The added table comes from Status_TS.GetCheckStatus, and the guard above tests
                // for the name CheckStatus_Temp before it is added.
                DataSet.Tables.Add(GARRERIA.HRMBusiness.TR.Status_TS.GetCheckStatus());
            }
        }

    }
}
