/*
 * Wraps one database table in a DataSet-backed business object: it reads rows for a date window,
 * describes each column with a database type, checks rows that carry pending changes, and pulls in
 * two organization lookup tables. The inherited DataSet, DataTable, TableName and FieldCollection
 * are the shared state; LoadData and LoadEmptyData fill DataTable from the DataSet, LoadFields
 * builds the column list for the same TableName, and CheckBusinessRules walks DataTable's rows.
 * The constructors run LoadData (skipped when isempty is true) before LoadFields, and that first
 * read uses today for both ends of the window because Start_day and End_day still hold their
 * defaults. To read another window, set both fields and call LoadData again. Reads can be narrowed
 * to the organizations listed for the current user.
 */
namespace GARRERIA.HRMBusiness.HR
{
  using System;
  using System.Data;
  using System.Data.Common;
  using GARRERIA.Base.Systems;
  using GARRERIA.Base;
  using System.Collections.Generic;
  using GARRERIA.Base.Security;
  using GARRERIA.Base.Classes;
  using GARRERIA.Global.Security;
using MIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunction;
using MIRORIAFunctionCollection = GARRERIA.Base.Security.MIRORIAFunctionCollection;

  /// <summary>
  /// Derives from ObjectBase, which supplies the members this class fills and reads: TableName,
  /// DataSet, DataTable, FieldCollection, IdField and the GARRERIAMain context handed to the base
  /// constructor together with the key string.
  /// </summary>
  public class Hr_Employee_Maternity_Profile: ObjectBase
  {
	/// <summary>
	/// Lower bound of the window, bound to the Start_day SQL parameter in LoadData as
	/// DbType.DateTime. DateTime.Today is midnight of the current day, so the default carries no
	/// time part.
	/// </summary>
	public DateTime Start_day = DateTime.Today;
	/// <summary>
	/// Upper bound, bound to End_day. Nothing in this class checks that End_day is not before
	/// Start_day; the pair is passed to the query as it stands. With both left at their defaults
	/// the window is the single instant of today at midnight.
	/// </summary>
	public DateTime End_day = DateTime.Today;
	

        /// <summary>
        /// Builds a loaded object with data first, then fields. The date fields can only be set
        /// after construction, so this first read always uses today for both bounds.
        /// </summary>
        public Hr_Employee_Maternity_Profile(GARRERIAMain ftsmain)
            : base(ftsmain, "CRUD_HR_EMPLOYEE_MATERNITY_PROFILE")
        {
            LoadData();
            LoadFields();
        }
        
        /// <summary>
        /// With isempty true the database read is skipped and DataTable stays as the base class
        /// left it, while the field list is still built. LoadEmptyData is not called here, so the
        /// lookup tables from LoadOtherDm are not loaded on either path.
        /// </summary>
        public Hr_Employee_Maternity_Profile(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "CRUD_HR_EMPLOYEE_MATERNITY_PROFILE")
        {
            if (isempty == false)
            {
                LoadData();
            }
            // LoadFields runs on both paths because it needs only TableName and the field manager,
            // not any loaded rows.
            LoadFields();
        }

      /// <summary>
      /// Rebuilds FieldCollection from scratch on each call, so repeated calls replace the list
      /// rather than extend it. Each entry comes from the shared field manager, looked up by
      /// TableName, column name and the DbType given beside it. The order of the Add calls is the
      /// order of the list, and each column's type is stated only here in this class.
      /// </summary>
      public override void LoadFields()
      {
          FieldCollection = new List<FieldInfo>();
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_DATE", DbType.Date));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_DATE", DbType.Date));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_MONTH", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_MONTH", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String));
          // EMPLOYEE_ID is the column CheckBusinessRules requires to be non-empty on changed rows.
          // It is declared as a string, and EMPLOYEE_CODE near the end of the list is a separate
          // column.
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_BAND", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.Int32));
          // The LASTUPDATE and CREATED columns, with their matching BY, IP and HOSTNAME columns,
          // are listed like any other field; nothing in this class fills them.
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTUPDATE", DbType.DateTime));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTUPDATE_BY", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_IP", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_HOSTNAME", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTUPDATE_IP", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LASTUPDATE_HOSTNAME", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BIOMETRIC_ID", DbType.String));
          // END_MONTH_MATERNITY is the only DbType.Boolean column in the list.
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_MONTH_MATERNITY", DbType.Boolean));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Double));
          // The POL_ columns follow with numeric suffixes grouped by their first two digits. Types
          // vary even inside a group: POL_2001 is a String beside POL_2002 as a Double, and
          // POL_2004 through POL_2012 are Int32. Read each type from its own line rather than
          // assuming it from its neighbours.
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1101", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1102", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1103", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1104", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1105", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1106", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1107", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1108", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1109", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1110", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1111", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1112", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1201", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1202", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1203", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1204", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1205", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1206", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1207", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1208", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1209", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1210", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1211", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1212", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1301", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1302", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1303", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1304", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1305", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1306", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1307", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1308", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1309", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1310", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1311", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1312", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1401", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1402", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1403", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1501", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1502", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1503", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1504", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1505", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1506", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1601", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1602", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1603", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1604", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1605", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1701", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1702", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1703", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1704", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1801", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1802", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1803", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1804", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1805", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1806", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1807", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1808", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1809", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1810", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1811", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1812", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1901", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1902", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1903", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_1904", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2001", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2002", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2003", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2004", DbType.Int32));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2005", DbType.Int32));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2006", DbType.Int32));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2007", DbType.Int32));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2008", DbType.Int32));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2009", DbType.Int32));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2010", DbType.Int32));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2011", DbType.Int32));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2012", DbType.Int32));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2101", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2102", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2103", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2104", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2105", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2106", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2107", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2108", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2109", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2110", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2111", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2112", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2201", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2202", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2203", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2204", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2205", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2206", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2207", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2208", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2209", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2210", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2211", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2212", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2301", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2302", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2303", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2304", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2305", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2306", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2307", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2308", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2309", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2310", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2311", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2312", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2401", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2402", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2403", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2404", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2405", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2406", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2407", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2408", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2409", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2501", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2502", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2503", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2504", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2505", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2506", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2507", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2508", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2509", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2510", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2511", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2512", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2601", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2602", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2603", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2604", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2605", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2606", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2607", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2608", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2609", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2610", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2611", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2612", DbType.Double));
          // ORGANIZATION_ID is placed between POL_2612 and POL_2613, so the list order does not
          // strictly follow the column names.
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2613", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2614", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2615", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2616", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2617", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2618", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2619", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2620", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2621", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2622", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2623", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2624", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2701", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2702", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2703", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2704", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2705", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2706", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2707", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2708", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2709", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2710", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2711", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2712", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2713", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2714", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2715", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2716", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2717", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2718", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2719", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2720", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2801", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2802", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2803", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2804", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2805", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2806", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2807", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2808", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2809", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2810", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2811", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2812", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2901", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2902", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2903", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2904", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2905", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2906", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2907", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2908", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2909", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2910", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2911", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_2912", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_3001", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_3002", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_3003", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_3004", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_3005", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_3006", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_3007", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_3008", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_3009", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_3010", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_3011", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POL_3012", DbType.Double));
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_CODE", DbType.String));
          // ID is the only Int64 column, and it closes the list.
          FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Int64));
          ExcludedFieldList = TableName;
      }
      /// <summary>
      /// Reads rows for the Start_day to End_day window into the DataSet under TableName and points
      /// DataTable at that table. The query text comes from a shared constant; this method only
      /// edits its placeholder and binds two parameters, so how the window is applied is decided in
      /// the SQL. This method does not load the lookup tables; of the methods here, only
      /// LoadEmptyData calls LoadOtherDm.
      /// </summary>
      public override void LoadData()
      {
          string sqlstring = _Constants.CRUD_HR_EMPLOYEE_MATERNITY_PROFILE_LOAD_DATA;
          // The organization filter is applied only when the user's ListPrOrganizationID is
          // non-empty. When it is null or empty, this method leaves the WHEREEXTEND placeholder in
          // the text unchanged and does not narrow the read.
          if (!string.IsNullOrEmpty(GARRERIAMain.UserInfo.ListPrOrganizationID))
          {
              // The text from GetPrOrganizationFilter is prefixed with AND, so the placeholder
              // must sit where one more condition can follow. Every occurrence of the exact text
              // ORGANIZATION_ID is renamed to Organization_Root_ID. Because string.Replace is
              // case-sensitive, lower- or mixed-case spellings stay as they are, while a longer
              // name containing ORGANIZATION_ID is changed too. For example, a filter text of
              // ORGANIZATION_ID = 'X' becomes AND Organization_Root_ID = 'X'.
              sqlstring = sqlstring.Replace(_Constants.WHEREEXTEND, " AND " + GetPrOrganizationFilter().Replace("ORGANIZATION_ID", "Organization_Root_ID"));
          }
          var Dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
          // The parameter names Start_day and End_day must match the names used in the SQL
          // constant. The values are read from the public fields at the moment of this call, so
          // later changes to the fields need another LoadData.
          GARRERIAMain.DbMain.AddInParameter(Dbcommand, "Start_day", DbType.DateTime, Start_day);
          GARRERIAMain.DbMain.AddInParameter(Dbcommand, "End_day", DbType.DateTime, End_day);
          // DataTable can be null when no load has run yet, hence the check. Clearing empties the
          // rows of the earlier read, so the fill below starts from an empty table of the same
          // name instead of adding to the old rows.
          if (DataTable != null)
          {
              DataTable.Clear();
          }
          // The fill writes into DataSet.Tables[TableName]. DataTable is then re-read from the
          // DataSet so it refers to the table the fill used, whether that table existed before or
          // was created by the fill.
          GARRERIAMain.DbMain.LoadDataSet(Dbcommand, DataSet, TableName);
          DataTable = DataSet.Tables[TableName];
      }
      /// <summary>
      /// Loads the table through a second SQL constant with no parameters and no organization
      /// filter, then attaches the lookup tables. Unlike LoadData, it does not clear existing rows
      /// in DataTable before the fill.
      /// </summary>
      public override void LoadEmptyData()
	  {
          String sqlstring = _Constants.CRUD_HR_EMPLOYEE_MATERNITY_PROFILE_LOAD_EMPTY_DATA;
		  var Dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
          GARRERIAMain.DbMain.LoadDataSet(Dbcommand, DataSet, TableName);
          DataTable = DataSet.Tables[TableName];
          // LoadOtherDm runs last so the lookup tables join the same DataSet the main table was
          // just filled into.
          LoadOtherDm();
      }

      /// <summary>
      /// Runs the base rules, then walks every row of DataTable in order and throws on the first
      /// changed row whose EMPLOYEE_ID is empty. Later rows are not examined once one fails, and an
      /// empty table passes with only the base rules applied.
      /// </summary>
      public override void CheckBusinessRules()
      {
          base.CheckBusinessRules();
          // nCount tracks the row's position in DataTable.Rows. It starts at _Constants.ONE and
          // advances for every row, unchanged ones included, so it still matches the row's
          // position when earlier rows were passed over by the switch. For example, with rows
          // unchanged, unchanged, then added without an employee, the error carries the start
          // value advanced twice.
          int nCount = _Constants.ONE;
          foreach (DataRow dr in DataTable.Rows)
          {
              // Added, Modified and Deleted rows share one check. Unchanged and Detached rows fall
              // to the default case and are passed over.
              switch (dr.RowState)
              {
                  case DataRowState.Added:
                  case DataRowState.Modified:
                  case DataRowState.Deleted:
                      {
                          // A DBNull value turns into an empty string through ToString, so a
                          // missing EMPLOYEE_ID fails the check the same way as an empty one. A
                          // value made only of spaces is not empty and passes.
                          if (string.IsNullOrEmpty(dr["EMPLOYEE_ID"].ToString()))
                          {
                              // The exception carries a localized title and message looked up by
                              // resource key, plus TableName, IdField and nCount, so the failure
                              // can be tied to that row of that table.
                              throw new GARRERIA.Base.Systems.GARRERIAException(null, this.GARRERIAMain.ResourceManager.GetLocalizedText("${CORE_GB_TITLE_INFORMATION}", "${CRUD_HR_EMPLOYEE_ADDRESS_EMPLOYEE_BE_EMPTY}"),
                                  this.TableName, this.IdField, nCount); 
                          }
                      }
                      break;
                  default:
                      break;
              }
              // The counter advances after the switch, outside every case, so rows that skip the
              // check still move it forward.
              nCount = nCount + _Constants.ONE_STEP;
          }
      }

      /// <summary>
      /// Adds two organization lookup tables to this object's DataSet, each only when no table of
      /// that name is already there, so repeated calls do not add them twice.
      /// DataTableCollection.IndexOf returns -1 for a name that is absent, and the guard treats any
      /// index below _Constants.ZEROS as absent.
      /// </summary>
      public override void LoadOtherDm()
      {
          if (DataSet.Tables.IndexOf("Pr_Organization") < _Constants.ZEROS)
          {
              // A copy of the shared TablePr_Hr_Organization is added rather than the table
              // itself, because a DataTable can belong to only one DataSet. The copy also keeps
              // changes made here out of the shared table. The guard above only sees the copy on
              // later calls if the copy is named Pr_Organization.
              DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
          }
          if (DataSet.Tables.IndexOf("HrOrganization") < _Constants.ZEROS)
          {
              // HrOrganization is read into the DataSet through the table manager, with a filter
              // that joins the organization filter and the Pr organization filter with AND. Here
              // ORGANIZATION_ID is renamed to the upper-case ORGANIZATION_ROOT_ID, whereas
              // LoadData uses Organization_Root_ID. Unlike LoadData, this filter is built whether
              // or not ListPrOrganizationID is empty.
              DataTable organisationTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HrOrganization", _Constants.CRUD_HR_ORGANIZATION, this.GetOrganizationFilter() + " AND " +
                      this.GetPrOrganizationFilter().Replace("ORGANIZATION_ID", "ORGANIZATION_ROOT_ID"), _Constants.NOCHECK);
          }
      }

      /// <summary>
      /// Stores in the inherited mMIRORIAFunction field a function object built from the
      /// MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_ADDRESS_NEW entry, used as it is named. Each
      /// call replaces the previous object.
      /// </summary>
      public override void SetRole()
      {
          this.mMIRORIAFunction = new MIRORIAFunction(MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_ADDRESS_NEW);
      }

 	
  }
}
