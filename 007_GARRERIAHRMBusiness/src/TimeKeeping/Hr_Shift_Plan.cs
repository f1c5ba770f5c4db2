/*
 * Builds the column list for Hr_Shift_Plan, an ObjectBase subclass. LoadFields replaces
 * FieldCollection with a fixed series of FieldInfo entries obtained from GARRERIAMain.FieldManager
 * for TableName. It then appends one string-typed entry for each row of the DataSet table
 * NewFieldInfo. The names of those appended columns are gathered into one string and, together
 * with Note and Rcode, assigned to ExcludedFieldList. The DataSet must already hold NewFieldInfo
 * before LoadFields runs, because the loop reads it directly.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;
#endregion

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan : ObjectBase
    {
        /// <summary>
        /// Each GetFieldInfo call receives the table name, the column name, its DbType and a flag.
        /// Entries are appended in the order written, so FieldCollection holds these fixed columns
        /// in declaration order, followed by the dynamic columns in row order.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created on every call, so running LoadFields twice rebuilds the
            // collection instead of stacking duplicates on the earlier entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftPlanCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PlanDate", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApproveStatus", DbType.Int32, false));
            // Note is registered here and is also named in ExcludedFieldList at the end of the
            // method, so it appears in both lists.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
            // Creator and CreatedDate are the first entries passed true as the last argument.
            // Among the fixed columns, true recurs only for Approver, CloseDate, Director,
            // Approve1 to Approve7, Reviewer, Oconfirmby, Oconfirmdate and ConfirmDate, and every
            // other fixed column passes false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creator", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OwnerType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OwnerCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OwnerName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OwnerPosCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OwnerPosName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LocationType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LocationCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LocationName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ShiftType", DbType.Int32, false));
            // StartTime, EndTime, BreakTime and Workday are declared as DbType.Decimal rather than
            // as a date or time type, and BreakStart and BreakEnd below are typed the same way.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "StartTime", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EndTime", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BreakTime", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Workday", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approver", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CloseDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Director", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BreakStart", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BreakEnd", DbType.Decimal, false));
            // Day, Month, Year and Quarter are separate Int32 columns alongside PlanDate, and
            // nothing in this method derives them from PlanDate.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Month", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Year", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quarter", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve3", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reviewer", DbType.String, true));
            // The Ot-prefixed columns start here. Names such as Ottimetimes, Otttyperate and
            // OtttypeName are passed as literal strings exactly as written, so any change in
            // spelling changes which column is requested.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Oticonfirm", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ottimetimes", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Otttyperate", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtemwarningDesc", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Otnote", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Otstart", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Otended", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Otsum", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Otday", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Otmonth", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Otyear", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Oconfirmby", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Oconfirmdate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ConfirmDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Otovs", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SalaryType", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Otinstructionno", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ottypecode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtttypeName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve4", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve5", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve6", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Approve7", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RelevantEmpcode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RelevantEmpName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtEmp", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtapproverCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtapproverName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ottotalhour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ottypeallow", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtapproveStatus", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtstartEmp", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtendEmp", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtSumEmp", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtstartApprove", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ConfirmNote", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Otendapprove", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Otsumapprove", DbType.Decimal, false));
            // OtownerType is declared as String, while the similar OwnerType column above and
            // OtlocationType below are Int32.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtownerType", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Otowner", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtownerName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtownerPosCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtownerposName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtlocationType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtlocationCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OtlocationName", DbType.String, false));

            // Collects the names of the dynamic columns. It starts empty, so if NewFieldInfo has
            // no rows, the final NewString call receives an empty string as its first argument.
            string excluedFields = string.Empty;
            // DataSet.Tables returns null for a table name it does not contain, so a DataSet
            // without NewFieldInfo makes this loop throw a NullReferenceException. Each row must
            // also have a FieldName column, or the indexer below throws.
            foreach (System.Data.DataRow r in DataSet.Tables["NewFieldInfo"].Rows)
            {
                // Every dynamic column is registered as DbType.String with false, whatever its
                // type in the table. No check is made against the fixed names, so a row that
                // repeats one of them adds a second entry. A DBNull FieldName becomes an empty
                // string through ToString.
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, r["FieldName"].ToString(), DbType.String, false));
                // The same name is passed to GARRERIAValue.NewString with a comma as the third
                // argument. The result replaces excluedFields, so the names accumulate in row
                // order.
                excluedFields = GARRERIAValue.NewString(excluedFields, r["FieldName"].ToString(), ",");
            }
            // Combines the collected names with Note,Rcode to set ExcludedFieldList, so every
            // dynamically added column is both in FieldCollection and named in the exclusion list.
            // Rcode is not among the fixed entries registered above.
            ExcludedFieldList = GARRERIAValue.NewString(excluedFields, "Note,Rcode");
        }
    }
}
