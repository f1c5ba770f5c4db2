/*
 * Loads job collection view rows whose deal date falls between mDay_Start and mDay_End into the
 * DataSet inherited from ObjectBase, and builds the list of FieldInfo that describes their
 * columns. The constructors decide whether to query at once. LoadData reads the two date fields
 * when it runs, so after the date-range constructor the caller must call LoadData. LoadFields
 * builds the column list without depending on any loaded rows.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.TR
{
 public class Job_Collection_View_New : ObjectBase
 {
  /// <summary>
  /// Lower bound of the deal-date filter. Both fields default to DateTime.Now, so the one-argument
  /// constructor queries with both bounds set to almost the same moment of creation.
  /// </summary>
  public DateTime mDay_Start = System.DateTime.Now;

  /// <summary>
  /// Upper bound, added as a parameter after mDay_Start in LoadData.
  /// </summary>
  public DateTime mDay_End = System.DateTime.Now;

  /// <summary>
  /// Queries at once with the default bounds from the field initializers, then builds the field
  /// list.
  /// </summary>
  public Job_Collection_View_New(GARRERIAMain ftsmain)
   : base(ftsmain, ObjectTables.forJobCollection_view_new)
  {
   LoadData();
   LoadFields();
  }

  /// <summary>
  /// Only stores the range and builds fields. No rows are read until the caller invokes LoadData,
  /// which then filters from fromdate to todate.
  /// </summary>
  public Job_Collection_View_New(GARRERIAMain ftsmain, DateTime fromdate, DateTime todate)
   : base(ftsmain, ObjectTables.forJobCollection_view_new)
  {
   mDay_Start = fromdate;
   mDay_End = todate;
   LoadFields();
  }

  /// <summary>
  /// With isempty true, no query runs and the object holds only its field list. With false, it
  /// loads using the default bounds, as the one-argument constructor does.
  /// </summary>
  public Job_Collection_View_New(GARRERIAMain ftsmain, bool isempty)
   : base(ftsmain, ObjectTables.forJobCollection_view_new)
  {
   if (!isempty)
   {
    LoadData();
   }
   LoadFields();
  }

  public Job_Collection_View_New(GARRERIAMain ftsmain, bool isempty, string servicelineid)
   : base(ftsmain, ObjectTables.forJobCollection_view_new)
  {
   if (!isempty)
   {
    LoadData();
   }

   LoadFields();
  }

  #region overrides
  /// <summary>
  /// Replaces any earlier list rather than appending to it, so a second call still leaves 22
  /// entries. ID is the only field passed false as the last argument. The first eleven entries
  /// match Job_Colllection_New's list, and the rest add TR, mark, threshold, remarks and credit
  /// columns.
  /// </summary>
  public override void LoadFields()
  {
   FieldCollection = new List<FieldInfo>();
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forID, DbType.String, false));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forRanked, DbType.Int32, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forSalesPersonal, DbType.String, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forNetRevenue, DbType.Double, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forBilledRevenue, DbType.Double, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forCollection, DbType.Double, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forClosingBalance, DbType.Double, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forCollectionTarget, DbType.Double, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forDueBalanceHeadCount, DbType.Int32, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forDueBalance, DbType.Int32, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forCollectionPercentage, DbType.Int32, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forTRToTR, DbType.Boolean, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forLastTRToTR, DbType.Boolean, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forThreeDaysCollectionPercentage, DbType.Double, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forIsMagic80, DbType.Boolean, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forMarkmagic80, DbType.Int32, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forIsNDGRThreashhold, DbType.Boolean, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forMarkndgrthreshhold, DbType.Int32, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forTotalMark, DbType.Int32, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forRemarks, DbType.String, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forCreditOverDue, DbType.Int32, true));
   FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FieldsName.forCreditLimit, DbType.Int32, true));
   
  }

  public override void LoadData()
  {
   string sql = string.Empty;

   // The two operators pair with the two parameters added below in the same order: the start date
   // goes with >= and the end date with <=.
   sql = Do_Create_SQL(TableNames.forJobCollection_view_new, FieldsName.forDealDate, ">=", FieldsName.forDealDate, "<=");

   DbCommand c = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

   // Both parameters share the name FieldsName.forDealDate, so the order in which they are added
   // is the only thing that tells the start bound from the end bound.
   GARRERIAMain.DbMain.AddInParameter(c, FieldsName.forDealDate, DbType.Date, mDay_Start);

   GARRERIAMain.DbMain.AddInParameter(c, FieldsName.forDealDate, DbType.Date, mDay_End);

   // Fills DataSet under TableName. The table is then fetched by the ObjectTables name that the
   // base constructor received.
   GARRERIAMain.DbMain.LoadDataSet(c, DataSet, TableName);

   DataTable = DataSet.Tables[ObjectTables.forJobCollection_view_new];
  }
  #endregion overrides
 }
}
