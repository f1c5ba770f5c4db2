/*
 * Rebuilds FieldCollection by asking the FieldManager of GARRERIAMain for one FieldInfo per name,
 * passing TableName, the name, a DbType and false each time. A fixed sequence of 291 names comes
 * first, in exactly the order written, with Int32, String, DateTime and Double types mixed. The
 * names held in ARR_LIST_COLUMN_TMP follow, and each gets Double or String only by whether it
 * starts with FIELD_P08NUMBER. Nothing is returned; the result is the new list left in
 * FieldCollection, which holds 291 plus ARR_LIST_COLUMN_TMP.Count entries when no call throws.
 */
using System.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New_Day : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Nothing is cached between calls, so every call repeats all 291 fixed lookups plus one
        /// more per name in ARR_LIST_COLUMN_TMP. TableName is read again on every Add, so all
        /// entries carry the same table only if TableName does not change while this method runs.
        /// GARRERIAMain, TableName and ARR_LIST_COLUMN_TMP are read on every run. FIELD_P08NUMBER
        /// is read only when ARR_LIST_COLUMN_TMP has at least one element.
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces the old one instead of clearing it, so a second call does not
            // stack a second set of entries on the first. Code that kept a reference to the
            // earlier list still sees the earlier contents. List.Add accepts null, so if
            // GetFieldInfo returned null for some name, a null entry would sit at that position
            // rather than being skipped.
            FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // Every call casts GARRERIAMain to GARRERIAMainBase. If it is some other type, the cast
            // throws InvalidCastException. If it is null, reading FieldManager throws
            // NullReferenceException. Either failure here leaves FieldCollection as the empty list
            // just assigned. A failure on a later line leaves only the entries added before it.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_Pr_Employee_Salary_New_DayID, DbType.Int32, false));
            // Each entry's index is its position in this sequence. The Add above is index 0, this
            // one is 1, OrganizationTreeId is 2 and SalaryEASId is 3. Code that reads
            // FieldCollection by position depends on this order, so inserting a line here shifts
            // every later index by one, while appending after the last fixed line shifts none of
            // them.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_CompanyID, DbType.Int32, false));
            // All ten names from fld_Pr_Employee_Salary_New_DayID through fld_EmpCopyID pass
            // DbType.Int32. Changing a type on one line changes only the argument handed to
            // GetFieldInfo. What that argument controls is decided inside GetFieldInfo, not here.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_OrganizationTreeId, DbType.Int32, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_SalaryEASId, DbType.Int32, false));
            // SalaryYear, SalaryMonth and SalaryNum are each described as Int32. This method
            // checks no ranges or values for them or for any other name, because it only collects
            // FieldInfo objects.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_SalaryYear, DbType.Int32, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_SalaryMonth, DbType.Int32, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_SalaryNum, DbType.Int32, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_PayPeriodId, DbType.Int32, false));
            // EmployeeId at index 8 and EmpCopyID at index 9 end the leading block of ten Int32
            // entries. The next line is the first to pass a different DbType.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_EmployeeId, DbType.Int32, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_EmpCopyID, DbType.Int32, false));
            // InsNO, at index 10, is the first String entry. Nine fixed names pass DbType.String
            // in all: InsNO, BankNumber, IDCard, DepartmentName, AcNo, BankAccountNo,
            // BankAccountName, EmployeeCode and FullName.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_InsNO, DbType.String, false));
            // This is the first of 198 fixed P08 names, each passed as DbType.Double. This run
            // covers P08050 to P08065, 16 entries at indexes 11 to 26. The fixed P08 names are not
            // added in numeric order: P08000 to P08049 come much later, after BankNumber and
            // IDCard.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08050, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08051, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08052, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08053, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08054, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08055, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08056, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08057, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08058, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08059, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08060, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08061, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08062, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08063, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08064, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08065, DbType.Double, false));
            // The numbers jump from P08065 to P08070. A name such as P08066 gets no fixed entry
            // and appears only if ARR_LIST_COLUMN_TMP supplies it. This run, P08070 to P08078,
            // adds 9 entries at indexes 27 to 35.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08070, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08071, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08072, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08073, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08074, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08075, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08076, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08077, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08078, DbType.Double, false));
            // P08090 to P08102 adds 13 Double entries at indexes 36 to 48. The numbers between
            // P08078 and P08090 get no fixed entry.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08090, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08091, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08092, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08093, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08094, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08095, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08096, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08097, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08098, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08099, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08100, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08101, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08102, DbType.Double, false));
            // P08110 to P08125 adds 16 entries at indexes 49 to 64. Every line repeats the same
            // cast and the same TableName, so only the name and the DbType differ from line to
            // line. Each Add therefore stands on its own and can be moved without changing its
            // neighbours, though moving it changes indexes.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08110, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08111, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08112, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08113, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08114, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08115, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08116, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08117, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08118, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08119, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08120, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08121, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08122, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08123, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08124, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08125, DbType.Double, false));
            // SalaryStatus breaks the Double run as an Int32 at index 65. The seven entries from
            // here to ModifiedOn mix two types. SalaryStatus, CreatedBy and ModifiedBy are Int32,
            // and SalarySDate, SalaryEDate, CreatedOn and ModifiedOn are DateTime.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_SalaryStatus, DbType.Int32, false));
            // No entry here is related to another. The method never compares SalarySDate with
            // SalaryEDate, because it handles FieldInfo objects and not the values they describe.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_SalarySDate, DbType.DateTime, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_SalaryEDate, DbType.DateTime, false));
            // CreatedBy, CreatedOn, ModifiedBy and ModifiedOn sit in the middle of the sequence,
            // at indexes 68 to 71, not at its end. Their position comes only from the order of
            // these lines.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_CreatedBy, DbType.Int32, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_CreatedOn, DbType.DateTime, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_ModifiedBy, DbType.Int32, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_ModifiedOn, DbType.DateTime, false));
            // The P08 numbers resume at P08130 after the audit names. P08130 to P08132 are three
            // entries at indexes 72 to 74, and P08133 and P08134 are skipped.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08130, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08131, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08132, DbType.Double, false));
            // P08135 to P08155 is an unbroken run of 21 Double entries at indexes 75 to 95.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08135, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08136, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08137, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08138, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08139, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08140, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08141, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08142, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08143, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08144, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08145, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08146, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08147, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08148, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08149, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08150, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08151, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08152, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08153, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08154, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08155, DbType.Double, false));
            // P08160 to P08162 are three entries at indexes 96 to 98, after a skip from P08155.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08160, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08161, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08162, DbType.Double, false));
            // P08170 to P08202 adds 33 Double entries at indexes 99 to 131. Among the fixed P08
            // runs, only P08012 to P08049 is longer.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08170, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08171, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08172, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08173, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08174, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08175, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08176, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08177, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08178, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08179, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08180, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08181, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08182, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08183, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08184, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08185, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08186, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08187, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08188, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08189, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08190, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08191, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08192, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08193, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08194, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08195, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08196, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08197, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08198, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08199, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08200, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08201, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08202, DbType.Double, false));
            // After P08202 the run jumps to P08206. P08203 to P08205 are still added, but further
            // down, after RowStatus. This run, P08206 to P08236, holds 31 entries at indexes 132
            // to 162.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08206, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08207, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08208, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08209, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08210, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08211, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08212, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08213, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08214, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08215, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08216, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08217, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08218, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08219, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08220, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08221, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08222, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08223, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08224, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08225, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08226, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08227, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08228, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08229, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08230, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08231, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08232, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08233, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08234, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08235, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08236, DbType.Double, false));
            // RowStatus is an Int32 at index 163, between two groups of Double P08 entries.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_RowStatus, DbType.Int32, false));
            // P08203, P08204 and P08205 land at indexes 164 to 166. A scan of FieldCollection that
            // expects P08 names in numeric order would meet them only after P08236.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08203, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08204, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08205, DbType.Double, false));
            // BankNumber is a String at index 167 and separates P08205 from P08000.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_BankNumber, DbType.String, false));
            // P08000 to P08011 adds 12 Double entries at indexes 168 to 179. These are the
            // lowest-numbered fixed P08 names, yet they come well past the middle of the sequence.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08000, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08001, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08002, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08003, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08004, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08005, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08006, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08007, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08008, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08009, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08010, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08011, DbType.Double, false));
            // IDCard is a String at index 180 and splits the P08000 block from the run that starts
            // at P08012.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_IDCard, DbType.String, false));
            // P08012 to P08049 adds 38 Double entries at indexes 181 to 218. With this run, every
            // number from P08000 to P08065 has an entry. They sit in three places in the list:
            // indexes 168 to 179, 181 to 218 and 11 to 26.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08012, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08013, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08014, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08015, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08016, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08017, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08018, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08019, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08020, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08021, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08022, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08023, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08024, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08025, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08026, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08027, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08028, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08029, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08030, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08031, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08032, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08033, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08034, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08035, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08036, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08037, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08038, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08039, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08040, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08041, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08042, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08043, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08044, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08045, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08046, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08047, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08048, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_P08049, DbType.Double, false));
            // DepartmentName, AcNo, BankAccountNo and BankAccountName are four consecutive String
            // entries at indexes 219 to 222.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_DepartmentName, DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AcNo, DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_BankAccountNo, DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_BankAccountName, DbType.String, false));
            // AccountBankID is Int32 at index 223, though the names on either side are String.
            // Each entry's DbType is set on its own line and is never taken from its neighbours.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AccountBankID, DbType.Int32, false));
            // EmployeeCode and FullName, at indexes 224 and 225, are the last String entries of
            // the fixed sequence. After them, a String entry can come only from the final loop.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_EmployeeCode, DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_FullName, DbType.String, false));
            // BirthDate at index 226 is DateTime. With SalarySDate, SalaryEDate, CreatedOn,
            // ModifiedOn, JoinDate and AppointingDate it makes seven DateTime entries in all.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_BirthDate, DbType.DateTime, false));
            // Gender through ContractTypeID are six Int32 entries at indexes 227 to 232. Add the
            // ten leading IDs, SalaryStatus, CreatedBy, ModifiedBy, RowStatus and AccountBankID,
            // and the fixed sequence has 21 Int32 entries.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_Gender, DbType.Int32, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_EmployeeType, DbType.Int32, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_EmployeeState, DbType.Int32, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_EmployeeTreeID, DbType.Int32, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_JobTitleID, DbType.Int32, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_ContractTypeID, DbType.Int32, false));
            // JoinDate and AppointingDate, at indexes 233 and 234, are the last DateTime entries.
            // Everything after them in the fixed sequence is Double.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_JoinDate, DbType.DateTime, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AppointingDate, DbType.DateTime, false));
            // From here to the end of the fixed sequence, every name starts with Att and every
            // entry is Double: 56 entries at indexes 235 to 290. With the 198 P08 names, that
            // makes 254 Double entries among the 291 fixed ones, next to 21 Int32, 9 String and 7
            // DateTime.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttTiness, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeave, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttMaternity, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttUnpaidLeave, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttTrip, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttWork, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttBasicSalaryCoefficient, DbType.Double, false));
            // AttTinessType and the Att names that follow are passed as Double like the rest. No
            // Att name in this method gets any other DbType.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttTinessType, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveTypeA, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPregnancyLabor, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAnd10, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttCrossBorderBusinesstrip, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPregnancyLaborType, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttChildNeedsCareLaborType, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveTypeB, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttUnPaidLeave2Day, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttTinessTypeA, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttTinessTypeB, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttTinessTypeAA, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttTinessTypeAB, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttTinessTypeBA, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttTinessTypeBB, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttTinessTypeStan, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttTinessTypeDeath, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttTrainType, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveTypeC, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveTypeD, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveTypeE, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveDoNotHaveMonth, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAnd10Month, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttChildNeedsCareLaborTypeA, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPregnancyLaborTypeA, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveLongTerm, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveTypeF, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveTypeLate, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveTypeLateSalary, DbType.Double, false));
            // AttHalf and the names ending in Haft below are written exactly as the fld_ members
            // are spelled. Each line refers to a member by name, so renaming one here without
            // renaming the member it refers to will not compile.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttHalf, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttUnpaidLeaveHaft, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttTinessHaft, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAndHaft, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveHaft, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeave10Haft, DbType.Double, false));
            // AttPaidLeaveAA to AttPaidLeaveAL are 12 entries at indexes 277 to 288, added in
            // letter order.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAA, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAB, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAC, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAD, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAE, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAF, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAG, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAH, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAI, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAJ, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAK, DbType.Double, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveAL, DbType.Double, false));
            // AttPaidLeaveBA and AttPaidLeaveBB take indexes 289 and 290.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveBA, DbType.Double, false));
            // This is the 291st and last fixed entry. Everything after it comes from
            // ARR_LIST_COLUMN_TMP, so the loop's first addition lands at index 291.
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, fld_AttPaidLeaveBB, DbType.Double, false));
            // The loop walks ARR_LIST_COLUMN_TMP by index and reads Count before each pass. An
            // empty list adds nothing and leaves FieldCollection at 291 entries. If
            // ARR_LIST_COLUMN_TMP is null, reading Count throws NullReferenceException after all
            // 291 fixed entries are already in place. Names are added in list order, and none is
            // compared with the fixed names above. A name equal to one of them therefore gets a
            // second entry rather than being skipped.
            for (int i = 0; i < ARR_LIST_COLUMN_TMP.Count; i++)
            {
                // StartsWith with a single string argument compares with the current culture and
                // is case-sensitive. A name whose opening differs from FIELD_P08NUMBER only in
                // letter case therefore falls to the String branch. A null element throws
                // NullReferenceException, and a null FIELD_P08NUMBER throws ArgumentNullException.
                // For example, with three names of which the first two start with the prefix, the
                // loop adds Double, Double, String at indexes 291, 292 and 293, leaving 294
                // entries.
                if (ARR_LIST_COLUMN_TMP[i].StartsWith(FIELD_P08NUMBER))
                {
                    // The prefix is the only test. Whatever follows it in the name is not
                    // examined, so any name that begins with FIELD_P08NUMBER becomes a Double
                    // entry.
                    FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, ARR_LIST_COLUMN_TMP[i], DbType.Double, false));
                }
                else
                {
                    // Every name without the prefix becomes a String entry. The loop can produce
                    // only Double and String, so a name from ARR_LIST_COLUMN_TMP is never given
                    // Int32 or DateTime here.
                    FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, ARR_LIST_COLUMN_TMP[i], DbType.String, false));
                }
            }
        }
    }
}
