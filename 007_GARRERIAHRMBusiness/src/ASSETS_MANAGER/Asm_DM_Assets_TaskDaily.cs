/*
 * Holds field metadata and loaded rows for one database table, whose name comes from the string
 * table, for a daily-task record set built on ObjectBase. LoadData builds its SELECT from a fixed
 * prefix, the table name and a suffix, then appends optional clauses when the public Assets_group
 * or Task_ID filters are non-empty. LoadDatabyID instead runs a fixed query keyed by one task id.
 * LoadOtherDm adds two localized lookup tables to the same DataSet. All loaders share the
 * inherited DataSet, DataTable and TableName, so each reload replaces the rows the others left in
 * the table.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
  public class Asm_DM_Assets_TaskDaily : ObjectBase
  {
    public string Assets_no = string.Empty;
    /// <summary>
    /// An empty value means LoadData appends no group clause, but the group parameter is still
    /// bound, carrying the empty string.
    /// </summary>
    public string Assets_group = string.Empty;
    /// <summary>
    /// As with Assets_group, an empty value skips the extra clause while the parameter is still
    /// bound.
    /// </summary>
    public string Task_ID = string.Empty;

    /// <summary>
    /// The field list is built before the first load. The filter fields are still empty at this
    /// point, so this load runs only the base select with no optional clauses.
    /// </summary>
    public Asm_DM_Assets_TaskDaily(GARRERIAMain ftsmain)
      : base(ftsmain, GStrings.StringTable.Get(7251238))
    {
      this.LoadFields();
      this.LoadData();
    }

    /// <summary>
    /// Passing isempty as true skips the query entirely. When it is false, the rows are loaded
    /// before LoadFields runs, which works because LoadData here never reads FieldCollection.
    /// </summary>
    public Asm_DM_Assets_TaskDaily(GARRERIAMain ftsmain, bool isempty)
      : base(ftsmain, GStrings.StringTable.Get(7251238))
    {
      if (!isempty)
        this.LoadData();
      this.LoadFields();
    }

    /// <summary>
    /// Same load order as the two-argument constructor; NoDanhmuc is only forwarded to the base
    /// constructor.
    /// </summary>
    public Asm_DM_Assets_TaskDaily(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
      : base(ftsmain, GStrings.StringTable.Get(7251238), NoDanhmuc)
    {
      if (!isEmpty)
        this.LoadData();
      this.LoadFields();
    }

    /// <summary>
    /// A new list replaces FieldCollection on every call, so calling it again does not duplicate
    /// entries. Each entry pairs a column name with a DbType cast from the number table and a flag
    /// that is true when its number-table value is non-zero.
    /// </summary>
    public override void LoadFields()
    {
      this.FieldCollection = new List<FieldInfo>();
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(174966), (System.Data.DbType) GStrings.NumberTable.Get(588848), GStrings.NumberTable.Get(588852) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(174981), (System.Data.DbType) GStrings.NumberTable.Get(588856), GStrings.NumberTable.Get(588860) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(7199003), (System.Data.DbType) GStrings.NumberTable.Get(588864), GStrings.NumberTable.Get(588868) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(7291338), (System.Data.DbType) GStrings.NumberTable.Get(588872), GStrings.NumberTable.Get(588876) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(7291373), (System.Data.DbType) GStrings.NumberTable.Get(588880), GStrings.NumberTable.Get(588884) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(7291390), (System.Data.DbType) GStrings.NumberTable.Get(588888), GStrings.NumberTable.Get(588892) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(7291415), (System.Data.DbType) GStrings.NumberTable.Get(588896), GStrings.NumberTable.Get(588900) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(7291440), (System.Data.DbType) GStrings.NumberTable.Get(588904), GStrings.NumberTable.Get(588908) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(3385154), (System.Data.DbType) GStrings.NumberTable.Get(588912), GStrings.NumberTable.Get(588916) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(3385173), (System.Data.DbType) GStrings.NumberTable.Get(588920), GStrings.NumberTable.Get(588924) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(7291469), (System.Data.DbType) GStrings.NumberTable.Get(588928), GStrings.NumberTable.Get(588932) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(7291490), (System.Data.DbType) GStrings.NumberTable.Get(588936), GStrings.NumberTable.Get(588940) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(1692001), (System.Data.DbType) GStrings.NumberTable.Get(588944), GStrings.NumberTable.Get(588948) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(4339745), (System.Data.DbType) GStrings.NumberTable.Get(588952), GStrings.NumberTable.Get(588956) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(11982), (System.Data.DbType) GStrings.NumberTable.Get(588960), GStrings.NumberTable.Get(588964) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(12435), (System.Data.DbType) GStrings.NumberTable.Get(588968), GStrings.NumberTable.Get(588972) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(427536), (System.Data.DbType) GStrings.NumberTable.Get(588976), GStrings.NumberTable.Get(588980) != 0));
      // The exclusion list is assigned after all field entries and is read from the string table
      // as a single value.
      this.ExcludedFieldList = GStrings.StringTable.Get(7291517);
    }

    /// <summary>
    /// DataTableCollection.IndexOf returns -1 for a missing name, so each comparison decides
    /// whether that lookup table still needs loading. The two tables are checked independently: the
    /// first load does not return early, so the second is still checked.
    /// </summary>
    public override void LoadOtherDm()
    {
      if (this.DataSet.Tables.IndexOf(GStrings.StringTable.Get(3865487)) < GStrings.NumberTable.Get(588984))
        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GStrings.StringTable.Get(3865487), GStrings.StringTable.Get(5553), GStrings.StringTable.Get(37454));
      // Returning here skips a second load when this lookup table is already present in the
      // DataSet.
      if (this.DataSet.Tables.IndexOf(GStrings.StringTable.Get(7291596)) >= GStrings.NumberTable.Get(588988))
        return;
      this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GStrings.StringTable.Get(7291596), GStrings.StringTable.Get(5553), GStrings.StringTable.Get(37454));
    }

    public override void LoadData()
    {
      // The table name is spliced between the fixed prefix and suffix, so the query always targets
      // this object's own table.
      string select = GStrings.Concat3.Call(GStrings.StringTable.Get(199629), this.TableName, GStrings.StringTable.Get(7291645));
      if (!string.IsNullOrEmpty(this.Assets_group))
        select = GStrings.Concat2.Call(select, GStrings.StringTable.Get(7291690));
      if (!string.IsNullOrEmpty(this.Task_ID))
        select = GStrings.Concat2.Call(select, GStrings.StringTable.Get(7291793));
      // Both parameters are added below whether or not their clauses were appended, so the command
      // always carries the group and task values.
      DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(select);
      this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, GStrings.StringTable.Get(7199003), (System.Data.DbType) GStrings.NumberTable.Get(588992), (object) this.Assets_group);
      this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, GStrings.StringTable.Get(7291864), (System.Data.DbType) GStrings.NumberTable.Get(588996), (object) this.Task_ID);
      // Existing rows are cleared first so the table starts empty before it is refilled.
      if (this.DataTable != null)
        this.DataTable.Clear();
      this.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.DataSet, this.TableName);
      // The table is fetched again by name because the fill may have created it, leaving the
      // DataTable field null until now.
      this.DataTable = this.DataSet.Tables[this.TableName];
      // AcceptChanges marks the loaded rows as unchanged, so later change tracking sees only edits
      // made after this load.
      this.DataTable.AcceptChanges();
    }

    /// <summary>
    /// Ignores the Assets_group and Task_ID fields and binds only the task_id argument to a fixed
    /// query from the string table. Unlike LoadData, it does not call AcceptChanges after the fill.
    /// </summary>
    public void LoadDatabyID(string task_id)
    {
      string socCmd = GStrings.StringTable.Get(7291879);
      if (this.DataTable != null)
        this.DataTable.Clear();
      DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(socCmd);
      this.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, GStrings.StringTable.Get(7292061), (System.Data.DbType) GStrings.NumberTable.Get(589000), task_id);
      this.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.DataSet, this.TableName);
      this.DataTable = this.DataSet.Tables[this.TableName];
    }
  }
}
