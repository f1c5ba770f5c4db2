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
        /// Rebuilds the field layout from scratch on every call. The fixed columns come first, then
        /// one String field for each row in the NewFieldInfo table of DataSet. The extra names are
        /// collected so they can be kept out of the saved columns. DataSet must already hold a
        /// table named NewFieldInfo before this runs. The table indexer returns null for an unknown
        /// name, so reading Rows would then throw.
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any previous one, so calling LoadFields twice does not pile up
            // duplicate entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "ShiftPlanCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "PlanDate", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Status", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "ApproveStatus", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Note", DbType.String, false));
            // Creator and CreatedDate are registered with the flag true, like the approver,
            // reviewer and confirmation fields further down. Keep that flag as it is when moving
            // or copying these entries.
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Creator", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "CreatedDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OwnerType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OwnerCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OwnerName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OwnerPosCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OwnerPosName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "LocationType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "LocationCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "LocationName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "ShiftCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "ShiftName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "ShiftType", DbType.Int32, false));
            // StartTime, EndTime, BreakTime, BreakStart and BreakEnd are kept as Decimal, as are
            // the overtime start, end and sum fields. Keep the same type when adding related time
            // values.
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "StartTime", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "EndTime", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "BreakTime", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Workday", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Approver", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "CloseDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Director", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "BreakStart", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "BreakEnd", DbType.Decimal, false));
            // Day, Month, Year and Quarter are stored as separate Int32 columns next to PlanDate.
            // Anything that writes PlanDate has to keep these in step.
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Day", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Month", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Year", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Quarter", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Approve1", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Approve2", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Approve3", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Reviewer", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Oticonfirm", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Ottimetimes", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Otttyperate", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtemwarningDesc", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Otnote", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Otstart", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Otended", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Otsum", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Otday", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Otmonth", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Otyear", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Oconfirmby", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Oconfirmdate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "ConfirmDate", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Otovs", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "SalaryType", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Otinstructionno", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Ottypecode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtttypeName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Approve4", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Approve5", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Approve6", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Approve7", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "RelevantEmpcode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "RelevantEmpName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtEmp", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtapproverCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtapproverName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Ottotalhour", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Ottypeallow", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtapproveStatus", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtstartEmp", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtendEmp", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtSumEmp", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtstartApprove", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "ConfirmNote", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Otendapprove", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Otsumapprove", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtownerType", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "Otowner", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtownerName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtownerPosCode", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtownerposName", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtlocationType", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtlocationCode", DbType.String, false));
            // The fixed fields end here. Everything added after this point comes from the database
            // configuration, so new fixed columns belong above this line.
            FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, "OtlocationName", DbType.String, false));

            string excluedFields = string.Empty;
            // Each row supplies one extra field by its FieldName value. An empty table adds no
            // extra fields, and the layout is then only the fixed list above. Duplicate names in
            // the table are not filtered here, so each row adds its own entry.
            foreach (System.Data.DataRow r in DataSet.Tables["NewFieldInfo"].Rows)
            {
                // Extra fields are always registered as DbType.String with the flag false,
                // whatever type the underlying column has. Code reading them should convert the
                // value itself rather than expect a number or date.
                FieldCollection.Add(GARRERIAMain.FieldManager.NewFieldInfo(TableName, r["FieldName"].ToString(), DbType.String, false));
                // Builds the comma-separated list of extra field names, one entry per row. For
                // rows "A" and "B" the list gains "A" and "B", joined by a comma.
                excluedFields = GARRERIAValue.NewString(excluedFields, r["FieldName"].ToString(), ",");
            }
            // The excluded list is the extra field names plus "Note" and "Rcode". Note is also
            // registered as a fixed field above, so it is part of the layout but listed as
            // excluded. Any new field that is loaded but must not be saved needs to be added to
            // this list too.
            ExcludedFieldList = GARRERIAValue.NewString(excluedFields, "Note,Rcode");
        }
    }
}
