/*
 * Describes a five-column table whose name comes from the string table, built on ObjectBase. The
 * constructors set IsCheckId first, then build the field list and load rows in the same order as
 * the sibling classes. LoadData runs one fixed query from the string table, binds no parameters,
 * and so returns the same row set on every call.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
  public class Asm_Dm_Assets_Status : ObjectBase
  {
    public Asm_Dm_Assets_Status(GARRERIAMain ftsmain)
      : base(ftsmain, GStrings.StringTable.Get(7251533))
    {
      // Each constructor reads a different number-table entry for IsCheckId, so the three creation
      // paths can set the flag differently.
      this.IsCheckId = GStrings.NumberTable.Get(588836) != 0;
      this.LoadFields();
      this.LoadData();
    }

    public Asm_Dm_Assets_Status(GARRERIAMain ftsmain, bool isEmpty)
      : base(ftsmain, GStrings.StringTable.Get(7251533))
    {
      this.IsCheckId = GStrings.NumberTable.Get(588840) != 0;
      // With isEmpty true no query runs and the object holds only its field list.
      if (!isEmpty)
        this.LoadData();
      this.LoadFields();
    }

    public Asm_Dm_Assets_Status(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
      : base(ftsmain, GStrings.StringTable.Get(7251533), NoDanhmuc)
    {
      this.IsCheckId = GStrings.NumberTable.Get(588844) != 0;
      if (!isEmpty)
        this.LoadData();
      this.LoadFields();
    }

    public override void LoadFields()
    {
      this.FieldCollection = new List<FieldInfo>();
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(440034), (System.Data.DbType) GStrings.NumberTable.Get(588796), GStrings.NumberTable.Get(588800) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(440074), (System.Data.DbType) GStrings.NumberTable.Get(588804), GStrings.NumberTable.Get(588808) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(12435), (System.Data.DbType) GStrings.NumberTable.Get(588812), GStrings.NumberTable.Get(588816) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(11982), (System.Data.DbType) GStrings.NumberTable.Get(588820), GStrings.NumberTable.Get(588824) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(427536), (System.Data.DbType) GStrings.NumberTable.Get(588828), GStrings.NumberTable.Get(588832) != 0));
    }

    /// <summary>
    /// Refills this object's table from a fixed query that binds no parameters, so every call loads
    /// the same row set.
    /// </summary>
    public override void LoadData()
    {
      string socCmd = GStrings.StringTable.Get(7291245);
      DbCommand sqlStringCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(socCmd);
      // The table is looked up in the DataSet rather than through the DataTable field, so stale
      // rows are cleared even before that field is assigned. The name indexer returns null when
      // the table does not exist yet.
      if (this.DataSet.Tables[this.TableName] != null)
        this.DataSet.Tables[this.TableName].Clear();
      this.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.DataSet, this.TableName);
      // DataTable is reassigned after each fill. Unlike the task class's LoadData, no
      // AcceptChanges call follows.
      this.DataTable = this.DataSet.Tables[this.TableName];
    }
  }
}
