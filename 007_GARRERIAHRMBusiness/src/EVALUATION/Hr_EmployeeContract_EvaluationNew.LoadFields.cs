/*
 * Declares, for one evaluation record type, the list of columns it maps to and each column's
 * database type, by asking the shared field manager for a FieldInfo per column name under this
 * object's TableName. LoadFields is the only member and overrides the ObjectBase hook, so
 * ObjectBase decides when it runs. On each run it replaces FieldCollection with a new list of 87
 * entries, in source order, and then sets ExcludedFieldList. Both FieldCollection and
 * ExcludedFieldList are inherited members that this method fills in for the rest of the partial
 * class and the base to read.
 */
using System.Data;
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_EmployeeContract_EvaluationNew : ObjectBase
    {
        /// <summary>
        /// Builds the field list from scratch and does not read any earlier contents. The order of
        /// the Add calls is the order of the resulting list, so Id is entry 0 and Ar is entry 86.
        /// </summary>
        public override void LoadFields()
        {
            // Assigning a new list, rather than clearing the old one, means a second call cannot
            // leave duplicate entries. Any reference taken to the previous list still points at
            // the old object.
            FieldCollection = new List<FieldInfo>();

            // Every registration passes the same TableName and the same trailing false argument.
            // Only the column name and DbType vary from line to line, so a new column is added by
            // copying one of these lines and changing those two values.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Code", DbType.String, false));
            // Year, Month and Session are the only Int32 columns in the list. Identifiers and
            // foreign keys use Decimal, and scores use Double.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Year", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Month", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Session", DbType.Int32, false));
            // FromDate and ToDate are both registered as DateTime. Nothing in this method checks
            // that FromDate comes before ToDate.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, false));
            // The FK_ columns from here on are all registered as Decimal, the same type as Id, so
            // each key value uses the same numeric type as the primary key.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_Company", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_Department", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_Team", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_Position", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_Level", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_Worktype", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_Employee", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_ContractKind", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_Contract_Apply", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_ApplyType", DbType.Decimal, false));
            // TotalPointCriteria is a Double, like the per-item score columns further down, so
            // fractional values such as 7.5 keep their decimal part instead of being truncated.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TotalPointCriteria", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_Shift", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_Manager", DbType.Decimal, false));
            // The submit, approve and reject steps each follow the same pattern of three columns.
            // A Boolean flag is followed by a Decimal "By" column and a DateTime "Date" column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsSubmit", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SubmittedBy", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SubmittedDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsApprove", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApprovedBy", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApprovedDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsReject", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RejectedBy", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RejectedDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_Period", DbType.Decimal, false));
            // PeriodDays is registered as Decimal, not Int32 like Year and Month. Whatever type a
            // caller reads or writes for it must match this registration.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PeriodDays", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApproveLevel", DbType.Decimal, false));
            // IsVoid and IsReject_A are separate Boolean columns from IsReject above. Each is
            // registered under its own exact name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsVoid", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_CompanyLocation", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IsReject_A", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FK_WorkplacePosition", DbType.Decimal, false));
            // Point is a separate Double column from TotalPointCriteria. Both are registered
            // independently and nothing here derives one from the other.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Point", DbType.Double, false));
            // HrId and DrId are registered like any other column, and they are also named in
            // ExcludedFieldList at the end. Keeping them in the collection while also listing them
            // as excluded is what lets the two lists refer to the same names.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HrId", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DrId", DbType.Decimal, false));
            // From here to the end, every column is a Double. The names are used exactly as
            // written here, including short or mixed-case ones like Or, Rr and OqecInstallation.
            // Changing the spelling or case of a name here changes which column is requested.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Planfactor", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Analysisfactor", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Taktandflow", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Dispatching", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assemblylean", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fivess", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kaizen", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tps", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Value", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Isncr", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ebr", DbType.Double, false));
            // The name "Or" is passed as an ordinary string argument, so it is registered like any
            // other column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Or", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rr", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mosr", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Pssr", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Vdisr", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cdcr", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Cbmr", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Eco", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Del", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ho", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Inv", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lineeco", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lgr", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hor", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Por", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Maktlevel", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Eng", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Firstpassyield", DbType.Double, false));
            // Each of these remaining score columns is a separate entry with its own name. None is
            // computed from another inside this method.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Stworking", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fourmtool", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Improved", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Tirs", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Btnreview", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Lineknowledge", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Individualchecklist", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Iqcprocess", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assemblysample", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Oqecstructure", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OqecInstallation", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Safetypractice", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Systemverr", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ohqri", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ohqrii", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Smedr", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Etmpm", DbType.Double, false));
            // Ar is the last Add call, so it ends up at index 86 of the 87-entry list. Adding a
            // column after this line appends it at index 87 and leaves the earlier positions
            // unchanged.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ar", DbType.Double, false));
            // The list is a single comma-separated string with no spaces. Its two names must match
            // the registered names HrId and DrId exactly. If either column is renamed in its Add
            // call and not here, the two lists no longer refer to the same column.
            ExcludedFieldList = "HrId,DrId";
        }

    }

}
